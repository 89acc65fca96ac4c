/*
 * Holds the data for a list-type activity: its ids, type, description, timers, display settings
 * and task lists. taskLoopData starts as an empty list; taskList has no initial value.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    public class UIListActivityData
    {
        public int                 activityId;
        public int                 iconId;
        public ActivityModleType   moduleType;
        public string              activityDes;
        public int                 timeRemain;
        public int                 newcomerTimeRemain;
        public bool                isRepeatTask;
        public int                 showCoinType;
        public int                 showCoinId;
        public int                 showHeroId;
        public List<UIActivityTaskData>  taskList;
        /// <summary>
        /// Starts empty, so it is not null unless something assigns null to it.
        /// </summary>
        public List<UIActivityTaskLoopData> taskLoopData = new List<UIActivityTaskLoopData>();
    }
}
