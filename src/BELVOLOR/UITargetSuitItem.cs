/*
 * Binds equipment suit entries to cells of a looping scroll list, showing each suit's icon and a
 * selection frame. Clicking a cell's icon casts SelectNewTargetSuitEventArgs, event 102 on the
 * UI2UI channel, carrying that entry's suit. The single static Instance is bound again for each
 * cell, so ReloadContent must run before InitButtonEvents and Refresh.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// 选择目标 装备的 Item 的 loopData
    /// </summary>
    public class UITargetSuitItemLoopData : UnityEngine.UI.LoopScrollBaseData
    {
        public EquipSuitInfo SuitInfo;
        /// <summary>
        /// Whether this entry shows the selection frame.
        /// </summary>
        public bool IsSelect;

        public UITargetSuitItemLoopData(EquipSuitInfo suit, bool isSelect)
        {
            SuitInfo = suit;
            IsSelect = isSelect;
        }
    }

    /// <summary>
    /// 选择了新的目标套装 的消息
    /// </summary>
    public class SelectNewTargetSuitEventArgs : MMMessageEventArgs
    {
        public EquipSuitInfo SuitInfo;

        public SelectNewTargetSuitEventArgs(EquipSuitInfo suitInfo) : base(102, "UI2UI")
        {
            SuitInfo = suitInfo;
        }
    }

    /// <summary>
    /// 选择目标 装备的 Item
    /// </summary>
    public class UITargetSuitItem : LoopMonoBase
    {
        public static UITargetSuitItem Instance = new UITargetSuitItem();

        GameObject _selectFrame; //选择框
        Image _icon;  //装备的icon

        public override void InitButtonEvents(UnityEngine.UI.LoopScrollBaseData[] data, int index)
        {
            UIEventListener.Get(_icon.gameObject).OnClick = (obj, eventArgs) =>
            {
                // data and index are captured, so the entry is read when the icon is clicked
                // rather than when the cell is bound.
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new SelectNewTargetSuitEventArgs((data[index] as UITargetSuitItemLoopData).SuitInfo));
            };
        }
        public override void ReloadContent(Transform transform)
        {
            _icon = UIUtil.FindComponent<Image>(transform, "iconMask/targetSuitIcon");
            _selectFrame = UIUtil.FindComponent<Transform>(transform, "SelectedFrame").gameObject;
        }

        public override void Refresh(UnityEngine.UI.LoopScrollBaseData data)
        {
            UITargetSuitItemLoopData uiData = data as UITargetSuitItemLoopData;

            // A null SuitInfo is allowed; it shows a fixed default equipment icon instead.
            if (uiData.SuitInfo != null)
            {
                _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(uiData.SuitInfo.IconPath);
            }
            else
            {
                _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath("Assets/Contents/UI/Equip/5.2_equipment_1.png");
            }

            _selectFrame.SetActive(uiData.IsSelect);
        }

    }
}
