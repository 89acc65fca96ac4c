/*
 * Holds one event row's time, description and optional replay id, wraps it for the loop scroll
 * list at a fixed size, and binds a recycled cell to it. For each cell, ReloadContent points the
 * fields at the cell's children, InitButtonEvents wires its replay button, and Refresh writes the
 * text and shows the button only when recordId is positive. The three calls must run in that order
 * for each cell.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    ///     矿工测试 事件条目数据
    /// </summary>
    public class UIEventItemData
    {
        public string time;
        public string des;
        public int recordId;
    }
    /// <summary>
    ///     矿工测试 事件条目loop数据
    /// </summary>
    public class UIEventItemLoopData : LoopScrollBaseData
    {
        public UIEventItemData eventData;

        public UIEventItemLoopData(UIEventItemData itemData)
        {
            eventData = itemData;
        }

        public override float GetSize()
        {
            // Every row reports a fixed size of 128, whatever its text.
            return 128 ;
        }
    }
    /// <summary>
    ///     矿工测试 事件条目
    /// </summary>
    public class UIEventItem:LoopMonoBase
    {
        #region private param

        private Text _eventTime;
        private Text _eventDes;
        private GameObject _recordObj;

        #endregion
        #region overr method

        public override void InitButtonEvents(LoopScrollBaseData[] data, int index)
        {

            // The handler is assigned, not added, so rebinding a recycled cell replaces the
            // previous row's handler. It captures the array and index and looks the row up only
            // when clicked.
            UIEventListener.Get(_recordObj).OnClick = (_, __) =>
            {
                
                var recordData = (data[index] as UIEventItemLoopData).eventData;
                MMLogger.Log("如果有录像的话   "+ recordData.recordId);
                CS2GSHandler_Mine.ReqMineReplayDetail(recordData.recordId);
            };
        }

        public override void ReloadContent(Transform trans)
        {
            _eventTime = UIUtil.FindComponent<Text>(trans,"evenTime");
            _eventDes = UIUtil.FindComponent<Text>(trans, "eventDes");
            _recordObj = UIUtil.FindComponent <Transform>(trans,"record").gameObject;
        }

        public override void Refresh(LoopScrollBaseData data)
        {
            var itemData = (data as UIEventItemLoopData).eventData;


            _eventTime.text = itemData.time.ToString();
            _eventDes.text = itemData.des;

            _recordObj.SetActive(itemData.recordId>0);
        }

        #endregion
        #region public method

        public static UIEventItem Instance=new UIEventItem();

        #endregion
    }
}
