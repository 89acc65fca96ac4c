/*
 * Serializable holder for list-activity data, the tabs to show, and a tab loop-data list that
 * starts empty.
 */
using System;
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    [Serializable]
    public class UIRookieCarnivalContentData
    {
        public UIListActivityData listActivityData;
        public List<UIActivityTabData> tabListShow;
        public List<UIActivityTabLoopData> tabItemLoopData = new List<UIActivityTabLoopData>();
    }
}
