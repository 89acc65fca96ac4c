/*
 * Shows the arena fight-history popup as a recycling scroll list. Open stores the
 * ArenaFightRecordPageData and RefreshUI sorts its records newest first, wraps each in a
 * FightRecordLineLoopData and hands the array to the scroll. The scroll then calls DataHandler for
 * each visible cell, which drives the shared ArenaFightRecordLinePrefabUI in the order rebind,
 * wire buttons, refresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{

    /// <summary>
    /// Wraps one record for the loop scroll; each row reports a fixed size of 146.
    /// </summary>
    public class FightRecordLineLoopData : LoopScrollBaseData
    {
        public ArenaFightRecordData data;
        public override float GetSize()
        {
            return 146f;
        }
        public FightRecordLineLoopData(ArenaFightRecordData data)
        {
            this.data = data;
        }
    }
    public class ArenaFightRecordPageData : UIBaseData
    {
        /// <summary>
        /// The raw records; RefreshUI sorts this list in place, so the caller's list order changes
        /// too.
        /// </summary>
        public List<ArenaFightRecordData> ArenaFightRecordData = new List<ArenaFightRecordData>();

        /// <summary>
        /// Rebuilt from scratch on every refresh and never edited directly by callers.
        /// </summary>
        public List<FightRecordLineLoopData> LoopData = new List<FightRecordLineLoopData>();
    }
    [UIWindow("ArenaWindow/ArenaFightRecordPage", UIWindowType.Popup, 0, false)]
    public class ArenaFightRecordPageUI : UIBaseWindow
    {     
        Button closeButton;
        LoopScrollRect recordScroll;        
        ArenaFightRecordPageData _pageData;
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(closeButton.gameObject).OnClick = (p_go, p_ped) =>
            {
                gameObject.SetActive(false);
            };
        }

        protected override void LoadContent()
        {
            closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            recordScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/content/recordScroll");
        }
        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _pageData = baseData as ArenaFightRecordPageData;
            RefreshUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
        }
        private void RefreshUI()
        {
            // Old cells are cleared and the wrapper list emptied before rebuilding, so repeated
            // opens do not stack duplicate rows.
            recordScroll.ClearCells();
            _pageData.LoopData.Clear();
            _pageData.ArenaFightRecordData.Sort(new ArenaFightRecordComparer());
            foreach (var item in _pageData.ArenaFightRecordData)
            {
                _pageData.LoopData.Add(new FightRecordLineLoopData(item));
            }

            // The data has to be prepared and the handler set before RefillCells, which builds the
            // visible cells through DataHandler.
            recordScroll.PrepareData(_pageData.LoopData.ToArray());
            recordScroll.SetDataHandler(DataHandler);
            recordScroll.RefillCells();
            // Scrolling is enabled only with more than six rows; six or fewer stay fixed.
            recordScroll.vertical = _pageData.LoopData.Count > 6;

        }
        /// <summary>
        /// ReloadContent has to come first because the shared row instance still points at the
        /// previous cell's widgets.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            ArenaFightRecordLinePrefabUI.Instance.ReloadContent(trans);
            ArenaFightRecordLinePrefabUI.Instance.InitButtonEvents(data, index);
            ArenaFightRecordLinePrefabUI.Instance.Refresh(data[index]);
        }
    }
}
