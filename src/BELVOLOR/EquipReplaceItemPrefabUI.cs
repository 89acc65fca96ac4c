/*
 * Drives one cell of a looping equipment list. The cell's data wraps a single equipment item.
 * ReloadContent binds the cell's child widgets to the transform it is given. Refresh draws the
 * icon, level and stars from the data. InitButtonEvents wires an icon click that broadcasts the
 * chosen equipment as a show-tips UI message.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{

    /// <summary>
    /// Wraps one equipment item so the loop scroll list can hand it to a cell.
    /// </summary>
    public class EquipReplaceItemLoopData : LoopScrollBaseData
    {
        public EquipInfo EquipData;
        public EquipReplaceItemLoopData(EquipInfo equipData)
        {
            EquipData = equipData;
        }
    }
    
    /// <summary>
    /// A UI-to-UI message that carries the equipment whose tip should be shown.
    /// </summary>
    public class ShowEquipReplaceTipEventArgs : MMMessageEventArgs
    {
        public EquipInfo EquipData;
        
        public ShowEquipReplaceTipEventArgs(int msgId, EquipInfo equipInfo) : base(msgId, EMMMessageType.UI2UI)
        {
            EquipData = equipInfo;
        }
    }
    
    
    public class EquipReplaceItemPrefabUI : LoopMonoBase
    {
        public static EquipReplaceItemPrefabUI Instance = new EquipReplaceItemPrefabUI();
        private Image icon ;
        private Image frame;
        private GameObject lvlBar;
        private Text lvlText;
        
        private RectTransform _starsRect;
        private Image _stars;

        /// <summary>
        /// data[index] is expected to be an EquipReplaceItemLoopData. The click handler captures
        /// that entry, so it broadcasts whichever item was bound when InitButtonEvents last ran for
        /// this cell.
        /// </summary>
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            var realData = data[index] as EquipReplaceItemLoopData;
            UIEventListener.Get(icon.gameObject).OnClick = (go, selData) =>
            {
                HUSingleton<MMLib.MMMessageSystem>.Instance.CastEvent(this, new ShowEquipReplaceTipEventArgs((int)EMessage.SHOW_EQUIP_TIPS,realData.EquipData));
            };
        }

        /// <summary>
        /// Must run before Refresh, because Refresh writes into the widgets found here.
        /// </summary>
        public override void ReloadContent(Transform transform)
        {
            icon = UIUtil.FindComponent<Image>(transform, "equipIcon");
            frame = UIUtil.FindComponent<Image>(transform, "frame");
            lvlBar = UIUtil.FindComponent<Transform>(transform, "lvlBg").gameObject;
            lvlText = UIUtil.FindComponent<Text>(transform, "lvlBg/lvlLabel");
            _starsRect = UIUtil.FindComponent<RectTransform>(transform, "stars");
            _stars = UIUtil.FindComponent<Image>(transform, "stars");
        }

        private void SetStar(int star)
        {
            _stars.sprite = UIUtil.GetStarLevelSprite(star);
            _starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(star));
        }
        public override void Refresh(LoopScrollBaseData data)
        {
            // The data must be an EquipReplaceItemLoopData. Any other type makes the cast yield
            // null, and the next line then throws.
            var equipdata = (data as EquipReplaceItemLoopData).EquipData;
            icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(equipdata.EquipTemplate.IconPath);
            // Level 0 leaves lvlText unchanged, so a reused cell can keep the previous item's
            // number.
            if (equipdata.UserData.Level != 0)
            {
                lvlText.text = equipdata.UserData.Level + "";
            }

            SetStar(equipdata.EquipTemplate.EquipStar);
        }
    }
}
