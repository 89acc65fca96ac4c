/*
 * Shows one selectable equipment cell in a looping scroll list and reports clicks as a selection
 * change. ReloadContent must run on a cell transform before InitButtonEvents and Refresh, because
 * both read the image fields it looks up from that cell. A click on an entry that is not yet
 * chosen casts a ChooseConvertEquipEventArgs carrying the equipment on the "UI2UI" channel.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// Per-row state for the list: the equipment shown and whether it is the chosen one, which both
    /// picks the frame sprite and blocks a repeat click.
    /// </summary>
    public class ChooseConvertEquipItemLoopData : LoopScrollBaseData
    {
        public EquipInfoTemplate equip;
        public bool IsChosen;
        public ChooseConvertEquipItemLoopData(EquipInfoTemplate equipData,bool ic) : base()
        {
           equip = equipData;
            IsChosen = ic;
        }
    }
    public class ChooseConvertEquipItemUI : LoopMonoBase
    {
        public static ChooseConvertEquipItemUI Intance = new ChooseConvertEquipItemUI();
        Image _icon;
        Image _stars;
        RectTransform _starsRect;
        Image _frame;
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            // Press and release go to the UIButtonBounce on the nearest parent, which must exist
            // or the handler throws a null reference.
            UIEventListener.Get(_icon.gameObject).OnDown = (obj, pData) => obj.transform
               .GetComponentInParent<UIButtonBounce>().OnDown();
            UIEventListener.Get(_icon.gameObject).OnUp = (obj, pData) => obj.transform
                .GetComponentInParent<UIButtonBounce>().OnUp();

            UIEventListener.Get(_icon.gameObject).OnClick = (a, b) =>
            {
                // data[index] is read when the click happens, not when the cell is bound, so a
                // later change to IsChosen in the same array is honoured; clicking the already
                // chosen entry sends nothing.
                if ((data[index] as ChooseConvertEquipItemLoopData).IsChosen) return;
                HUSingleton<MMMessageSystem>.
                Instance.CastEvent(this, new ChooseConvertEquipEventArgs((int)EquipConvertPopupWindowsHandlerId.ChangeSelectEquip, (data[index] as ChooseConvertEquipItemLoopData).equip));
            };

        }
        void SetStar(int star)
        {

            this._stars.sprite = UIUtil.GetStarLevelSprite(star);
            // The stars image is resized horizontally, keeping its current anchors, to the width
            // UIUtil gives for this star count.
            this._starsRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, UIUtil.GetStarImageWidth(star));

        }

        public override void ReloadContent(Transform trans)
        {
            _icon = UIUtil.FindComponent<Image>(trans, "equipIcon");
            _frame = UIUtil.FindComponent<Image>(trans, "frame"); 
            _starsRect = UIUtil.FindComponent<RectTransform>(trans, "stars");
            // The same "stars" child is fetched twice, once for its size and once for its sprite.
            _stars = UIUtil.FindComponent<Image>(trans, "stars");

        }
        public void SetChosenState(bool isChosen)
        {
            if (isChosen)
            {
                _frame.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_11_2");
            }
            else
                _frame.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Equip", "17_equipmentframe_1");
        }
        public override void Refresh(LoopScrollBaseData data)
        {
            var realData = data as ChooseConvertEquipItemLoopData;
            _icon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(realData.equip.IconPath);
            this.SetChosenState(realData.IsChosen);
            this.SetStar(realData.equip.EquipStar);
            
        }
    }
    public class ChooseConvertEquipEventArgs : MMMessageEventArgs
    {
        public EquipInfoTemplate chooseEquip;
        public ChooseConvertEquipEventArgs(int msgId,EquipInfoTemplate info) : base(msgId, "UI2UI")
        {
            chooseEquip = info;
        }
    }
}
