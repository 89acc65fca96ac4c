/*
 * Orders bounty tasks for display. A null entry sorts before any task. Finished tasks come first
 * and Locked tasks come last, and ties fall back to higher Star first and then ascending TaskID.
 * Passing reverse = true negates every result through SetReverse, so the whole order flips,
 * including where nulls go.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// 悬赏任务的排序结构
    /// </summary>
    public class KingTaskOrder : IComparer<KingTaskData>
    {
        private bool _reverse;

        public KingTaskOrder(bool reverse = false)
        {
            _reverse = reverse;
        }

        public int Compare(KingTaskData x, KingTaskData y)
        {
            if (x == null && y == null)
            {
                return (SetReverse(0));
            }

            if (x == null)
            {
                return (SetReverse(-1));
            }

            if (y == null)
            {
                return (SetReverse(1));
            }

            // Only a Finished task paired with a non-Finished one is decided here. When both are
            // Finished, they fall through to the Locked, Star and TaskID checks.
            if (x.TaskStatus == KingTaskStatus.Finished &&
                y.TaskStatus != x.TaskStatus)
            {
                return (SetReverse(-1));
            }

            if (y.TaskStatus == KingTaskStatus.Finished &&
                y.TaskStatus != x.TaskStatus)
            {
                return (SetReverse(1));
            }

            if (x.TaskStatus == KingTaskStatus.Locked && y.TaskStatus != KingTaskStatus.Locked)
            {
                return SetReverse(1);
            }

            if (y.TaskStatus == KingTaskStatus.Locked && x.TaskStatus != KingTaskStatus.Locked)
            {
                return SetReverse(-1);
            }
            // The arguments are swapped so that a higher Star sorts earlier. For example, Star 5
            // against Star 3 gives 3.CompareTo(5) = -1, so x goes first.
            if (x.Star != y.Star)
            {
                return SetReverse(y.Star.CompareTo(x.Star));
            }

            return SetReverse(x.TaskID.CompareTo(y.TaskID));
        }

        /// <summary>
        /// Every return path goes through this method, so the reverse flag applies uniformly to
        /// each rule above.
        /// </summary>
        private int SetReverse(int result)
        {
            return _reverse ? -result : result;
        }
    }
}
