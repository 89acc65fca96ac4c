/*
 * Shows one fight reward option and sends the player's choice. RefreshUI caches the
 * FortressChooseRewardItemData. It fills the icon, name, description and type label from
 * FortressManager's relic info for 神器 rewards, or from its item info for any other type. The
 * choose button, wired once in Initialize, passes the cached RewardIndex to
 * CS2GSHandler_Fortress.ReqChooseFightReward.
 */
using UnityEngine;
using MMLib.UI;
using MMLib;
using UnityEngine.UI;
namespace BELVOLOR
{
    public class UIFortressRewardItemUI : DecorateMono
    {
        #region OriValue
        Image _icon;
        Text _nameLabel;
        Text _desLabel;
        Button _selectButton;
        /// <summary>
        /// Set by RefreshUI and read only when the button is clicked, so RefreshUI must run before
        /// the first click.
        /// </summary>
        FortressChooseRewardItemData _cachedRewardData;
        Text _typeLabel;
        #endregion

        #region Unity

        protected override void Initialize()
        {
            _icon = UIUtil.FindComponent<Image>(transform, "icon");
            _nameLabel = UIUtil.FindComponent<Text>(transform, "nameLabel");
            _desLabel = UIUtil.FindComponent<Text>(transform, "desLabel");
            _selectButton = UIUtil.FindComponent<Button>(transform, "chooseBtn");
            _typeLabel = UIUtil.FindComponent<Text>(transform, "typeLabel");
            
            UIEventListener.Get(_selectButton.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                CS2GSHandler_Fortress.ReqChooseFightReward(_cachedRewardData.RewardIndex);
            };
        }

        public void RefreshUI(FortressChooseRewardItemData rewardData)
        {
            _cachedRewardData = rewardData;
            // Only FortressRewardType.神器 uses the relic lookup. Every other type treats
            // RewardDetailId as an item id.
            if (_cachedRewardData.RewardType == FortressRewardType.神器)
            {
                FortressRelicInfo relicInfo = HUSingleton<FortressManager>.Instance.GetFortressRelicInfoByID(_cachedRewardData.RewardDetailId);
                _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(relicInfo.RelicIconName);
                _nameLabel.text = relicInfo.LocalName;
                _desLabel.text = relicInfo.LocalDes;
                // Each branch sets its type label from its own fixed localization key.
                _typeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_254");
            }
            else
            {
                FortressItemInfo itemInfo = HUSingleton<FortressManager>.Instance.GetFortressItemInfoByID(_cachedRewardData.RewardDetailId);
                _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(itemInfo.ItemIconName);
                _nameLabel.text = itemInfo.LocalName;
                _desLabel.text = itemInfo.LocalDes;
                _typeLabel.text = LocalizationHelper.FormatString("Local_CS_JG_253");
            }
        }
        #endregion
    }
}
