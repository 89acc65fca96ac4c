/*
 * Binds one line of the offline reward list. The popup points this shared instance at each scroll
 * cell with ReloadContent, then Refresh fills that cell's icon and count from its
 * UIOfflineRewardItemLoopData.
 */
using System;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR {
    public class OfflineRewardLinePrefabUI : LoopMonoBase {

        public static OfflineRewardLinePrefabUI Instance = new OfflineRewardLinePrefabUI();

        Image _icon;
        Text _numLabel;

        public override void ReloadContent(Transform trans) {
            _icon = UIUtil.FindComponent<Image>(trans, "icon");
            _numLabel = UIUtil.FindComponent<Text>(trans, "num");
        }

        /// <summary>
        /// The icon depends on the reward type. The first two cases use fixed sprites from the Item
        /// atlas, and an item reward loads its own icon path. Any other type leaves the sprite
        /// null, which clears the icon of a reused cell.
        /// </summary>
        public override void Refresh(UnityEngine.UI.LoopScrollBaseData data) {
            var realdata = data as UIOfflineRewardItemLoopData;
            var itemData = realdata.reward;
            Sprite sprite = null;
            switch (itemData.Type) {
                case RewardType.金币:
                sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Item", "18_ico_1");
                break;
                case RewardType.钻石:
                sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Item", "18_ico_2");
                break;
                case RewardType.道具:
                sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(itemData.itemInfo.IconPath);
                break;
                default:
                break;
            }
            _icon.sprite = sprite;
            // The count uses the same Local_CS_JG_14 format that the popup uses for its equipment
            // counts.
            _numLabel.text = LocalizationHelper.FormatString("Local_CS_JG_14", itemData.Count);
        }
    }
}
