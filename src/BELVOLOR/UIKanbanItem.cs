/*
 * A single shared static instance draws every kanban cell in the loop scrolls. ReloadContent
 * points its fields at one cell's widgets, InitButtonEvents attaches a click that sends message
 * 103 with the cell's data, and Refresh sets the icon sprite and the selected frame. Because the
 * fields are overwritten for each cell, the three calls have to run in that order for the same
 * transform.
 */
using UnityEngine;
using MMLib.UI;
using MMLib;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIKanbanItem : LoopMonoBase
    {
        public static UIKanbanItem Intance = new UIKanbanItem();
        private Image _headIcon;
        private GameObject _selectedFrame;
        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {
            UIEventListener.Get(_headIcon.gameObject).OnClick = delegate(GameObject go, PointerEventData eventData)
            {
                // The closure captures the array and index, so the click sends whatever entry sits
                // at that position when it happens.
                UIKanbanItemData kanbanItemData = (data[index] as UIKanbanItemLoopData).iconData;
                HUSingleton<MMMessageSystem>.Instance.CastEvent(this,
                    new KanbanItemEventArgs(103, kanbanItemData));
            };
        }
        public override void ReloadContent(Transform trans)
        {
            _headIcon = UIUtil.FindComponent<Image>(trans, "");
            _selectedFrame = UIUtil.FindComponent<Image>(trans, "selectedFrame").gameObject;

        }
        public override void Refresh(LoopScrollBaseData data)
        {
            UIKanbanItemData kanbanItemData = (data as UIKanbanItemLoopData).iconData;

            _headIcon.sprite = MMSingleton<UISpriteManager>.Instance.GetSpriteByPath(kanbanItemData.iconPath);

            // The frame follows the data's flag, so changing selectStatu and refreshing the cells
            // updates every frame.
            SetSelectStatu(kanbanItemData.selectStatu);
        }

        public void SetSelectStatu(bool isSelect)
        {
            if (isSelect)
            {
                _selectedFrame.gameObject.SetActive(true);
            }
            else
            {
                _selectedFrame.gameObject.SetActive(false);
            }
        }
    }
}
