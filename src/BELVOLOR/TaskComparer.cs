/*
 * Orders TaskInfo entries so completed tasks come first, unfinished ones next and collected ones
 * last, with ties broken by ascending taskId. A null entry sorts before any task, and two nulls
 * are equal.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    public class TaskComparer : IComparer<TaskInfo>
    {
        public int Compare(TaskInfo x, TaskInfo y)
        {
            if (x == null && y == null)
            {
                return 0;
            }
            if (x == null)
            {
                return -1;
            }
            if (y == null)
            {
                return 1;
            }

            int compareRes = x.taskStatus.CompareTo(y.taskStatus);
            if (compareRes != 0)
            {
                // When the statuses differ, the switch replaces the enum's own order. For example,
                // x unFinished against y completed gives 1, so x sorts after y, while x unFinished
                // against y collected gives -1.
                switch (x.taskStatus)
                {
                    case TaskStatus.unFinished:
                        if (y.taskStatus == TaskStatus.completed)
                        {
                            compareRes = 1;
                        }
                        else if (y.taskStatus == TaskStatus.collected)
                        {
                            compareRes = -1;
                        }
                        break;
                    case TaskStatus.completed:
                        compareRes = -1;
                        break;
                    case TaskStatus.collected:
                        compareRes = 1;
                        break;
                }
            }

            // Tasks with the same status fall back to their id. For example, ids 3 and 7 give a
            // negative result, so task 3 sorts first.
            if (compareRes == 0)
            {
                compareRes = x.taskId.CompareTo(y.taskId);
            }

            return compareRes;
        }
    }
}
