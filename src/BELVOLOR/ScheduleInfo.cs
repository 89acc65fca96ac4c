/*
 * Holds one named schedule entry: a target time STime plus optional arrival and per-update
 * callbacks. The Invoke methods call each callback only when it is set.
 */
using UnityEngine;

namespace BELVOLOR
{
    public class ScheduleInfo
    {
        public string ScheduleName;
        public long STime;
        public System.Action ArriveAction;
        public System.Action UpdateAction;

        public void InvokeArriveAction()
        {
            if (ArriveAction != null)
                ArriveAction();
        }

        public void InvokeUpdateAction()
        {
            if (UpdateAction != null)
                UpdateAction();
        }
    }

}
