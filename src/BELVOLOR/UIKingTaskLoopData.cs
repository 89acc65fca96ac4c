/*
 * A scroll-list entry that wraps one KingTaskData. It reports a fixed size of 192 for every row.
 */
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// 鬼所悬赏的滚动条储存的数据
    /// </summary>
    public class UIKingTaskLoopData : LoopScrollBaseData
    {
        public KingTaskData TaskData;

        public override float GetSize()
        {
            return 192f;
        }

        public UIKingTaskLoopData(KingTaskData task)
        {
            TaskData = task;
        }
    }
}
