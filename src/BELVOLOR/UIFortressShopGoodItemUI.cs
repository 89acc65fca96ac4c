/*
 * Shows one fortress shop good and sends its purchase request. RefreshUI stores the good that the
 * buy click later reads, switches between the sold-out icon and the buy bar by IsAvailable, and
 * fills the icon, name, description and type label from relic or item info depending on GoodType.
 * The buy click checks the player's coins locally and shows a message instead of sending when they
 * fall short.
 */
using MMLib.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class UIFortressShopGoodItemUI : DecorateMono
    {
        private Image _icon;
        private Text _nameLabel;
        private Text _desLabel;
        private Text _priceLabel;
        private GameObject _buyButton;
        private GameObject _soldOutIcon;
        private GameObject _avaliableBar;
        private UIFortressShopGoodData _goodItemData;
        private Text _typeLabel;

        protected override void Initialize()
        {
            _icon = transform.FindComponent<Image>("icon");
            _nameLabel = transform.FindComponent<Text>("nameLabel");
            _desLabel = transform.FindComponent<Text>("desLabel");
            _priceLabel = transform.FindComponent<Text>("avaliable/coinBg/coinLabel");
            _typeLabel = transform.FindComponent<Text>("typeLabel");
            _buyButton = transform.FindComponent<Transform>("avaliable/buyButton").gameObject;
            _soldOutIcon = transform.FindComponent<Image>("soldIcon").gameObject;
            _avaliableBar = transform.FindComponent<Transform>("avaliable").gameObject;


            _buyButton.gameObject.Get().OnClick = (a, b) =>
            {
                // Checks against the price of the good from the most recent RefreshUI.
                if (UISingletonBaseData<UIFortressWindowData>.Instance.UserData.IsCoinEnough(_goodItemData.Price))
                {
                    CS2GSHandler_Fortress.ReqFortressBuyGood(_goodItemData.GoodUId);
                }
                else
                {
                    UIUtil.ShowFortressShortMessage(LocalizationHelper.FormatString("Local_CS_Hypnus_70"));
                }
                
            };
        }

        public void RefreshUI(UIFortressShopGoodData goodData)
        {
            _goodItemData = goodData;
            _soldOutIcon.SetActive(!_goodItemData.IsAvailable);
            _avaliableBar.SetActive(_goodItemData.IsAvailable);
            // A GoodType other than these two leaves the icon, name, description and type label as
            // the previous refresh set them; only price and availability update.
            if (_goodItemData.GoodType == FortressRewardType.神器)
            {
                var relicInfo = HUSingleton<FortressManager>.Instance.GetFortressRelicInfoByID(_goodItemData.GoodDetailId);
                _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(relicInfo.RelicIconName);
                _nameLabel.text = relicInfo.LocalName;
                _desLabel.text = relicInfo.LocalDes;
                _typeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_254");
            }
            else if(_goodItemData.GoodType == FortressRewardType.道具)
            {
                var itemInfo = HUSingleton<FortressManager>.Instance.GetFortressItemInfoByID(_goodItemData.GoodDetailId);
                _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(itemInfo.ItemIconName);
                _nameLabel.text = itemInfo.LocalName;
                _desLabel.text = itemInfo.LocalDes;
                _typeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_253");
            }

            // The price is shown even when the good is sold out, though its bar is hidden then.
            _priceLabel.text = _goodItemData.Price.ToString();
            _buyButton.SetActive(_goodItemData.IsAvailable);
        }
    }

    /// <summary>
    /// Plain data for one shop good; IsAvailable false shows it as sold out.
    /// </summary>
    public class UIFortressShopGoodData
    {
        public int GoodUId;
        public FortressRewardType GoodType;
        public int GoodDetailId;
        public int Price;
        public bool IsAvailable;
    }
}
