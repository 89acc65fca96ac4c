/*
 * Lists an arena's champion history in a scrolling popup. The caller fills the title and record
 * list in AutoArenaChampionHonorPopupData; on open each record is wrapped in a fixed-height loop
 * item, a "no record" placeholder shows for an empty list, and a shared row UI draws each cell.
 * The close button hides the window's object directly.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class AutoArenaChampionRecordInfo
    {
        public PersonalDisplayData pdData;
        public int FightPower;
        public int Level;
        public string Name;
        public string GuildName;
        public string ChampionTime;
        public string RoomName;
        public int RoomID;
        public int RoundID;

    }

    [UIWindow("AutoArenaWindow/AutoArenaChampionHonorPopup", UIWindowType.Popup)]
    public class AutoArenaChampionHonorPopupData : UIBaseData
    {

        public string TitleText;

        /// <summary>
        /// Input records; LoopData is rebuilt from these on every refresh.
        /// </summary>
        public List<AutoArenaChampionRecordInfo> AutoArenaChampionRecords = new List<AutoArenaChampionRecordInfo>();


        public List<AutoArenaChampionShowLoopData> LoopData = new List<AutoArenaChampionShowLoopData>();
    }

    public class AutoArenaChampionShowLoopData : LoopScrollBaseData
    {
        public AutoArenaChampionRecordInfo data;

        public AutoArenaChampionShowLoopData(AutoArenaChampionRecordInfo data)
        {
            this.data = data;
        }

        /// <summary>
        /// Each row takes 146 units of scroll length.
        /// </summary>
        public override float GetSize()
        {
            return 146f;
        }
    }

    [UIWindow("AutoArenaWindow/AutoArenaChampionHonorPopup", UIWindowType.Popup)]
    public class UIAutoArenaChampionHonorPopup : UIBaseWindow
    {
        private Button closeButton;

        private LoopScrollRect recordScroll;

        private AutoArenaChampionHonorPopupData _pageData;

        private Text title;

        private GameObject _noRecordObj;
        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(closeButton.gameObject).OnClick = (a, b) =>
            {
                // Closing only deactivates the object; it does not go through the window manager.
                this.gameObject.SetActive(false);
            };
        }

        protected override void LoadContent()
        {
            closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            recordScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/content/prizeScroll");
            _noRecordObj = UIUtil.FindComponent<Transform>(transform, "bg/content/NoRecord").gameObject;
            title = UIUtil.FindComponent<Text>(transform, "bg/titleBg/title");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _pageData = baseData as AutoArenaChampionHonorPopupData;
            RefreshUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation((int)UITweenAnimationType.Open);
        }

        private void RefreshUI()
        {

            // Cells and LoopData are cleared first so a reopened popup does not repeat rows.
            recordScroll.ClearCells();
            _pageData.LoopData.Clear();
            title.text = _pageData.TitleText;
            foreach (AutoArenaChampionRecordInfo data in _pageData.AutoArenaChampionRecords)
            {
                _pageData.LoopData.Add(new AutoArenaChampionShowLoopData(data));
            }

            if(_pageData.AutoArenaChampionRecords.Count == 0)
            {
                _noRecordObj.SetActive(true);
            }
            else
            {
                _noRecordObj.SetActive(false);
            }

            recordScroll.PrepareData(_pageData.LoopData.ToArray());
            recordScroll.SetDataHandler(DataHandler);
            recordScroll.RefillCells();
            // Scrolling is enabled only above six rows: six rows stay fixed, seven can scroll.
            recordScroll.vertical = _pageData.LoopData.Count > 6;
        }

        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            // A single shared row instance is rebound to each cell's transform before drawing its
            // record.
            AutoArenaChampionShowPrefabUI.Instance.ReloadContent(trans);
            AutoArenaChampionShowPrefabUI.Instance.InitButtonEvents(data, index);
            AutoArenaChampionShowPrefabUI.Instance.Refresh(data[index]);
        }


    }
}
