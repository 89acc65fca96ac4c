/*
 * Sorts carnival task entries for display. Tasks are ordered completed first, then unfinished,
 * then collected, and entries with the same status go by ascending taskId. A null entry sorts
 * before a non-null one, and two nulls are equal.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BELVOLOR;
using MMLib;
using MMLib.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;


namespace BELVOLOR
{
    public class CarnivalTaskComparer : IComparer<UICarnivalTaskData>
    {
        /// <summary>
        /// 任务排序规范： 已完成==》未完成==》已领取 然后按taskId排序
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(UICarnivalTaskData x, UICarnivalTaskData y)
        {
            if (null==x&&null==y)           
                return 0;        
            if (x == null)            
                return -1;           
            if (y == null)                
                return 1;
            
           // This call only decides whether the statuses differ. For the three statuses handled
           // below, its sign is replaced, so the enum's declared order does not set the display
           // order.
           int compare= x.taskStatus.CompareTo(y.taskStatus);
            if (compare!=0)
            {
                switch (x.taskStatus)
                {
                    // An unfinished x sits between the other two. For example, x unfinished and y
                    // completed gives 1, so y comes first, while x unfinished and y collected
                    // gives -1.
                    case TaskStatus.unFinished:
                        if (y.taskStatus == TaskStatus.completed)                       
                            compare = 1;                      
                        else if (y.taskStatus == TaskStatus.collected)
                            compare = -1;
                        break;
                    case TaskStatus.completed:
                        compare = -1;                 
                        break;
                    case TaskStatus.collected:
                        compare = 1;                 
                        break;
                    
                }
            }

            // Equal statuses fall through to the task id. For example, ids 7 and 3 give a positive
            // result, so 3 is listed first.
            if (compare==0)
            {
                compare = x.taskId.CompareTo(y.taskId);
            }

            return compare;
        }
    }
}
