/*
 * Renders one shop slot: the reward, its price and coin icon, a purchase-limit tag, a discount
 * badge and a sold-out mask. A buy click becomes a BuyShopItemEventArgs cast with message id 18.
 * RefreshItemUI runs Initialize on first use, stores the slot data in thisData, then picks the
 * limit-tag state by page type. The click handler reads thisData when the click happens, so it
 * acts on the last refreshed item. Purchases in CoinEnum.钻石 first open a two-button message box
 * and cast the event only from its confirm callback. DoLightRefresh fades a highlight in, swaps
 * the content, then fades the highlight out.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    //通用的商店格子
    public class ShopItemUI : DecorateMono
    {
        private Image _mask;
        private CommonRewardItemUI _reward;
        private Text _rewardName;
        private Text _restrictNumLabel;
        private Image _buyButton;
        private Image _coinIcon;
        private Text _coinValueLabel;
        private Image _resTag;
        private Image _refreshLight;
        private GameObject _discountBg;
        private Text _discountText;
        
        /// <summary>
        /// Set by Initialize. RefreshItemUI checks it so that component lookup and click wiring
        /// happen once per instance.
        /// </summary>
        private bool isInit = false;
        private ShopItemData thisData;
        
        private void Initialize()
        {
            LoadContent();
            isInit = true;
            UIEventListener.Get(_buyButton.gameObject).OnClick = (go, eventData) =>
            {
                if (thisData.coinType == CoinEnum.钻石)
                {
                    MessageBoxPopupData modelData = new MessageBoxPopupData();
                    modelData.MessageType = MessageBoxType.白框双选适配高度;
                    modelData.Content = LocalizationHelper.FormatString("Local_CS_JG_20");
                    // The event is cast only from OnConfirm. For this coin type, no purchase event
                    // leaves the slot unless the player confirms.
                    modelData.OnConfirm = () =>
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(this,new BuyShopItemEventArgs(18,thisData));
                    };
                    
                    DQWindowManager.Instance.OpenWindow<UIMessageBoxPopup>(modelData);
                }
                else
                {
                    HUSingleton<MMMessageSystem>.Instance.CastEvent(this,new BuyShopItemEventArgs(18,thisData));
                }
            };
        }
        
        private void LoadContent()
        {
            _mask =  UIUtil.FindComponent<Image>(transform, "mask");
            _reward = UIUtil.SetComponent<CommonRewardItemUI>(transform, "bg/rewardItem");
            _rewardName =  UIUtil.FindComponent<Text>(transform, "bg/nameBg/resText");
            _restrictNumLabel = UIUtil.FindComponent<Text>(transform, "bg/resTag/resText");
            _buyButton = UIUtil.FindComponent<Image>(transform, "bg/buyBtn");
            _coinIcon = UIUtil.FindComponent<Image>(transform, "bg/buyBtn/costBg/coinIcon");
            _coinValueLabel = UIUtil.FindComponent<Text>(transform, "bg/buyBtn/costBg/coinNumLabel");
            _resTag = UIUtil.FindComponent<Image>(transform, "bg/resTag");
            _refreshLight = UIUtil.FindComponent<Image>(transform, "bg/refreshLight");
            _discountBg = UIUtil.FindComponent<Transform>(transform, "bg/discountBg").gameObject;
            _discountText = UIUtil.FindComponent<Text>(transform, "bg/discountBg/discountText");
        }

        public void DoLightRefresh(ShopItemData data)
        {
            // Fades to 0.9 alpha over 0.3 s and refreshes the content in the completion callback.
            // It then fades back to 0 over another 0.3 s, 0.6 s in all.
            _refreshLight.DOFade(0.9f,0.3f).OnComplete(() =>
            {
                RefreshItemUI(data);
                _refreshLight.DOFade(0,0.3f);
            });
        }
        
        public void RefreshItemUI(ShopItemData data)
        {
            if (!isInit)
            {
                Initialize();
            }
            _rewardName.transform.parent.gameObject.SetActive(false);
            // A null item shows the mask and hides the button, limit tag, reward, name and price.
            // The discount badge and coin icon are left as they were.
            if (data == null)
            {
                thisData = data;
                _mask.gameObject.SetActive(true);
                _buyButton.gameObject.SetActive(false);
                _resTag.gameObject.SetActive(false);
                _reward.gameObject.SetActive(false);
                _rewardName.gameObject.SetActive(false);
                _coinValueLabel.gameObject.SetActive(false);
                return;
            }
            thisData = data;
            _mask.gameObject.SetActive(false);
            _buyButton.gameObject.SetActive(true);
            _resTag.gameObject.SetActive(true);
            _discountBg.SetActive(false);
            
            //限购处理
            //普通商店的处理
            if (data.belongPage == ShopPageEnum.普通商店)
            {
                _restrictNumLabel.text = LocalizationHelper.FormatString("Local_CS_JG_181",data.refreshLimitNum);
                if (data.remainNum <= 0)
                {
                    _mask.gameObject.SetActive(true);
                    _buyButton.gameObject.SetActive(false);
                }

                if (data.refreshLimitNum > 20)
                {
                    _resTag.gameObject.SetActive(false);
                }
                    
            }
            //祭坛许愿竞技商店的处理
            else
            {
                // The other pages use remainNum alone. A value of 0 or less masks the slot and
                // hides both the tag and the button. A value from 1 to 19 shows the remaining
                // count in the tag. A value of 20 or more hides the tag. For example, 7 shows 7
                // and 20 shows no tag.
                if (data.remainNum <= 0)
                {
                    _mask.gameObject.SetActive(true);
                    _resTag.gameObject.SetActive(false);
                    _buyButton.gameObject.SetActive(false);
                }
                //剩余限购 > 0 和 <20的处理
                else if (data.remainNum > 0 && data.remainNum < 20)
                {
                    _restrictNumLabel.text = LocalizationHelper.FormatString("Local_CS_JG_8",data.remainNum);
                }
                //剩余限购 >= 20的处理
                else
                {
                    _resTag.gameObject.SetActive(false);
                }
            }

            // A Discount of 0 means no badge. The badge was hidden above, so any non-zero value,
            // negatives included, turns it back on with the value formatted into the text.
            if (data.Discount != 0)
            {
                _discountBg.gameObject.SetActive(true);
                _discountText.text = LocalizationHelper.FormatString("Local_CS_JG_150", data.Discount);
            }
            
            _reward.gameObject.SetActive(true);
            _rewardName.gameObject.SetActive(true);
            _coinValueLabel.gameObject.SetActive(true);
            _reward.RefreshUI(data.reward);
            MMLogger.Log("Shop reward type = " + data.reward);
            _rewardName.text = data.reward.RewardDes;
            _coinValueLabel.text = UIUtil.GetLargeNumDisplay(data.price);
            // Coin types without a case keep whatever sprite the icon already had from an earlier
            // refresh.
            switch (data.coinType)
            {
                case CoinEnum.钻石:
                    _coinIcon.sprite = UISpriteManager.Instance.GetSprite("Common","1_ico_2");
                    break;
                case CoinEnum.金币:
                    _coinIcon.sprite = UISpriteManager.Instance.GetSprite("Common","1_ico_1");
                    break;
                case CoinEnum.祭坛币:
                    _coinIcon.sprite = UISpriteManager.Instance.GetSprite("Common","1_ico_9");
                    break;
                case CoinEnum.竞技场币:
                    _coinIcon.sprite = UISpriteManager.Instance.GetSprite("Common","1_ico_11");
                    break;
                case CoinEnum.许愿币:
                    _coinIcon.sprite = UISpriteManager.Instance.GetSprite("Common","1_ico_18");
                    break;
                case CoinEnum.公会币:
                    _coinIcon.sprite = UISpriteManager.Instance.GetSprite("Common","1_ico_21");
                    break;
                default:
                    break;
            }
        }
    }
}
