/*
 * UIKanbanItemData holds one kanban choice: its icon, description, type, ids, list position and
 * selection flag. UIKanbanItemLoopData wraps that same object for the loop scroll rects, so flag
 * changes show on the next refresh.
 */
using UnityEngine;
using MMLib.UI;

namespace BELVOLOR
{
    public class UIKanbanItemData
    {
        public string iconPath;
        public int iconId;
        public int iconIndex;
        public string des;
        public bool selectStatu;
        public KanbanType kanbanType;
        public int UId;
        public string ModelPath;
    }

    public class UIKanbanItemLoopData : UnityEngine.UI.LoopScrollBaseData
    {
        public UIKanbanItemData iconData = new UIKanbanItemData();
        public UIKanbanItemLoopData(UIKanbanItemData data)
        {
            iconData = data;
        }
    }
}
