/*
 * Lists event entries in a popup through a recycling vertical scroll list. Open stores the
 * UIEventListPopupData and rebuilds the list. The plain entries are wrapped into loop data, handed
 * to the scroll rect together with DataHandler, and the cells are refilled from index 0. As each
 * cell is shown, DataHandler reuses the single shared UIEventItem to bind it.
 */
using System.Collections.Generic;
using MMLib;
using MMLib.UI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    ///     矿工测试 事件列表弹窗数据
    /// </summary>
    public class UIEventListPopupData : UIBaseData
    {
   
        public List<UIEventItemData> eventList;
        /// <summary>
        /// Rebuilt from eventList on every refresh. It is kept on the data object and cleared
        /// first, so repeated opens do not add rows twice.
        /// </summary>
        public List<UIEventItemLoopData> eventLoopList=new List<UIEventItemLoopData>();
    }

    /// <summary>
    ///     矿工测试 事件列表弹窗
    /// </summary>
    [UIWindow("MinerWindow/EventListPopup", UIWindowType.Popup)]
    public class UIEventListPopup : UIBaseWindow
    {
        #region private param

        private GameObject             _closeBtn;                       //关闭按钮
        private LoopVerticalScrollRect _eventScrollRect;                //事件滚动列表

        
        private UIEventListPopupData _uiData;
        #endregion
        #region overr method

        /// <summary>
        ///     初始化
        /// </summary>
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeBtn).OnClick = (_, __) =>
            {
                DQWindowManager.Instance.CloseWindow<UIEventListPopup>();
            };
        }

        /// <summary>
        ///     加载内容
        /// </summary>
        protected override void LoadContent()
        {
            _closeBtn = UIUtil.FindComponent<Transform>(transform, "bg/closeButton").gameObject;
            _eventScrollRect = UIUtil.FindComponent<LoopVerticalScrollRect>(transform, "bg/content/eventScrollRect");
            // Cells come from this prefab with a pool of 10, so the list can show many entries
            // without creating one object for each.
            _eventScrollRect.prefabSource = new LoopScrollPrefabSource()
            {
                prefabName = "Assets/Contents/Prefab/UIWindowPrefab/MinerWindow/EventItem.prefab",
                poolSize = 10,
            };
        }
        #endregion

        #region private func

        private void RefreshUI()
        {
            //刷新数据
            CreateEventItem();
        }
        #endregion

        #region private func


        /// <summary>
        ///     创建事件item
        /// </summary>
        private void CreateEventItem()
        {
            // Clearing the cells and the wrapper list first means a refresh with the same data
            // starts from an empty list.
            _eventScrollRect.ClearCells();
            _uiData.eventLoopList.Clear();

            for (int i = 0; i < _uiData.eventList.Count; i++)
            {
                _uiData.eventLoopList.Add(new UIEventItemLoopData(_uiData.eventList[i]));
            }

            _eventScrollRect.PrepareData(_uiData.eventLoopList.ToArray());
            _eventScrollRect.SetDataHandler(DataHandler);
            _eventScrollRect.RefillCells(0);
            // Vertical scrolling is turned on only from 7 entries: 6 entries leave the list fixed,
            // and 7 let it scroll.
            _eventScrollRect.vertical = _uiData.eventLoopList.Count >= 7;
        }

        /// <summary>
        ///     滚动加载内容
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="data"></param>
        /// <param name="index"></param>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // The shared item's fields are repointed to this cell before its button and text are
            // set, so the three calls must stay in this order.
            UIEventItem.Instance.ReloadContent(trans);
            UIEventItem.Instance.InitButtonEvents(data, index);
            UIEventItem.Instance.Refresh(data[index]);
        }


        #endregion

        #region public method


        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _uiData = baseData as UIEventListPopupData;
            RefreshUI();

        }
        #endregion

    }
}
