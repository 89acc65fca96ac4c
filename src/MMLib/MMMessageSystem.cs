/*
 * Publish/subscribe hub where listeners register under a group name in BindingList, and each cast
 * runs every listener of the event's group in registration order unless the group is blocked. Both
 * CastEvent overloads make the same checks: a group that was never registered logs a warning, and
 * a blocked group logs and drops the event. Block state in _blockGroups is kept apart from
 * registration, so a group can be blocked before any listener exists. Callers reach it through the
 * lazily created HUSingleton instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace MMLib
{
    public class MMMessageSystem : HUSingleton<MMMessageSystem>
    {
        // group names of the channels between logic, UI and battle
        public const string Logic2UI = "Logic2UI";
        public const string UI2UI = "UI2UI";
        public const string UI2Battle = "UI2Battle";

        /// <summary>
        /// Keys are never removed, so once every listener of a group is gone the empty list
        /// remains, and casts to that group skip the warning and call nothing.
        /// </summary>
        public Dictionary<string, List<MMMessageDeleate>> BindingList = new Dictionary<string, List<MMMessageDeleate>>();

        private List<string> _blockGroups = new List<string>();

        public delegate void MMMessageDeleate(object sender, MMMessageEventArgs eventArgs);

        public void AddListener(MMMessageDeleate newListener, string groupName = "default")
        {
            if (!BindingList.ContainsKey(groupName))
            {
                BindingList.Add(groupName, new List<MMMessageDeleate>());
            }

            AddToList(BindingList[groupName], newListener);
        }

        public void RemoveListener(MMMessageDeleate listener, string groupName = "default")
        {
            if (BindingList.ContainsKey(groupName))
            {
                RemoveFromList(BindingList[groupName], listener);
            }
        }

        public void CastEvent(object sender, MMMessageEventArgs eventArgs)
        {
            var groupName = eventArgs.Group;

            if (!BindingList.ContainsKey(groupName))
            {
                MMLogger.LogWarning("no listener for type : " + groupName);
                return;
            }

            if (_blockGroups.Contains(groupName))
            {
                MMLogger.Log(string.Format("group {0} has been blocked", groupName));
                return;
            }

            var listenerList = BindingList[groupName];

            // Count is read again on each pass, so a listener added to this group during dispatch
            // is also called in the same cast.
            for (int i = 0; i < listenerList.Count; ++i)
            {
                listenerList[i](sender, eventArgs);
            }
        }

        public void CastEvent(int msgId, string groupName = "default")
        {
            if (!BindingList.ContainsKey(groupName))
            {
                MMLogger.LogWarning("no listener for type : " + groupName);
                return;
            }

            if (_blockGroups.Contains(groupName))
            {
                MMLogger.Log(string.Format("group {0} has been blocked", groupName));
                return;
            }

            var listenerList = BindingList[groupName];

            for (int i = 0; i < listenerList.Count; ++i)
            {
                // A new args object is built for each listener, with a null sender, so one
                // listener changing it does not affect the next.
                listenerList[i](null, new MMMessageEventArgs(msgId,groupName));
            }
        }

        /// <summary>
        /// Prints the target and method name of every listener still registered in any group,
        /// blocked groups included.
        /// </summary>
        public void LogForgottenDelegates()
        {
            foreach (var listenerList in BindingList.Values)
            {
                for (int i = 0; i < listenerList.Count; ++i)
                {
                    UnityEngine.Debug.Log(listenerList[i].Target);
                    UnityEngine.Debug.Log(listenerList[i].Method.Name);
                }
            }
        }

        private void AddToList(List<MMMessageDeleate> list, MMMessageDeleate newDelegate)
        {
            // Delegate equality compares target and method, so registering the same handler twice
            // keeps one entry; a null delegate is ignored.
            if (!list.Contains(newDelegate) && newDelegate != null)
            {
                list.Add(newDelegate);
            }
        }

        private void RemoveFromList(List<MMMessageDeleate> list, MMMessageDeleate existedDelegate)
        {
            if (list.Contains(existedDelegate))
            {
                list.Remove(existedDelegate);
            }
        }


        public void AddBlockGroup(string groupName)
        {
            if (!_blockGroups.Contains(groupName))
            {
                _blockGroups.Add(groupName);
            }
        }

        public void RemoveBlockGroup(string groupName)
        {
            if (_blockGroups.Contains(groupName))
            {
                _blockGroups.Remove(groupName);
            }
        }
    }

}
