/*
 * A popup window that lists fight records in a recycling scroll list. LoadContent finds the close
 * button and the scroll, and Init makes the close button hide the window. Open keeps the page
 * data, rebuilds the list and plays tween animation 1. RefreshUI sorts the records, wraps each one
 * in a loop item and hands the array to the scroll, which then calls DataHandler for each cell it
 * shows. OpenWithCachedData shows the window again with the data it already has, without
 * rebuilding the list.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    [UIWindow ("SeniorArenaWindow/SeniorArenaFightRecordPage", UIWindowType.Popup, 0, false)]
    public class SeniorArenaFightRecordPageUI : UIBaseWindow
    {
        Button closeButton;
        LoopScrollRect recordScroll;

        SeniorArenaFightRecordPageData _pageData;
        /// <summary>
        /// closeButton is set by LoadContent, so it must already have run when this code reaches
        /// the listener setup.
        /// </summary>
        protected override void Init(){
            
            base.Init ();
            // Closing only deactivates the GameObject, so _pageData stays in place, and
            // OpenWithCachedData depends on that.
            UIEventListener.Get (closeButton.gameObject).OnClick = delegate (UnityEngine.GameObject a, PointerEventData b) {
                gameObject.SetActive(false);
            };
        }

        protected override void LoadContent()
        {
            closeButton = UIUtil.FindComponent<Button> (transform, "bg/closeButton");
            recordScroll = UIUtil.FindComponent<LoopScrollRect> (transform, "bg/content/recordScroll");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open (baseData);
            _pageData = baseData as SeniorArenaFightRecordPageData;
            RefreshUI ();
            gameObject.GetComponent<UITweenAnimationController> ().PlayTweenAnimation (1);
        }

        /// <summary>
        /// Does nothing until Open has stored page data once. It does not re-sort or refill the
        /// list.
        /// </summary>
        public void OpenWithCachedData(){
            if (_pageData != null) {
                WindowGO.SetActive (true);
            }
        }

        void RefreshUI(){
            // LoopData is cleared before it is filled, so opening the window again does not add
            // each record a second time.
            recordScroll.ClearCells ();
            _pageData.LoopData.Clear ();
            // The caller's record list is sorted in place, so its order changes too.
            _pageData.ArenaFightRecordData.Sort (new SeniorArenaFightRecordComparer ());

            foreach (SeniorArenaFightRecordData item in _pageData.ArenaFightRecordData) {
                _pageData.LoopData.Add(new SeniorFightRecordLineLoopData (item));
            }

            recordScroll.PrepareData (_pageData.LoopData.ToArray());
            recordScroll.SetDataHandler (DataHandler);
            recordScroll.RefillCells (0);

            // Scrolling is only on with more than six rows: six records stay fixed, and seven can
            // scroll.
            recordScroll.vertical = _pageData.LoopData.Count > 6;
        }

        /// <summary>
        /// One shared line renderer is pointed at each cell in turn. ReloadContent must run first,
        /// because InitButtonEvents and Refresh write to the components it has just found under
        /// trans.
        /// </summary>
        void DataHandler(Transform trans, LoopScrollBaseData[] data,int index){
            SeniorArenaFightRecordLinePrefabUI.Instance.ReloadContent (trans);
            SeniorArenaFightRecordLinePrefabUI.Instance.InitButtonEvents (data, index);
            SeniorArenaFightRecordLinePrefabUI.Instance.Refresh (data [index]);
        }
    }
}
