/*
 * Shows the auto arena in one window with three pages over one AutoArenaWindowData, the state
 * every handler reads and writes. Open takes that data and shows its saved page, and OnUpdate
 * counts the stage clock down. A district pick on UI2UI changes the district and room. Each
 * Logic2UI reply reads its result from GS2CSHandler.BlackBoard under a fixed key, folds it into
 * the data and redraws the current page. Init and the handlers use the objects LoadContent finds.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    /// <summary>
    /// The auto arena: the main page (districts and rooms), the knockout bracket of a room, and
    /// the user's own fight records, switched by the tags. Server replies arrive on Logic2UI and
    /// are written into the shared window data before the page shown is refreshed.
    /// </summary>
    [UIWindow("AutoArenaWindow/AutoArenaWindow", UIWindowType.Normal, -900)]
    public class UIAutoArenaWindow : UIBaseWindow
    {
        private GameObject _closeButton;
        private GameObject _mainTag;
        private GameObject _fightInfoTag;
        private GameObject _recordTag;
        private UIAutoArenaMainPage _mainPage;
        private UIAutoArenaFightInfoPage _fightInfoPage;
        private UIAutoArenaRecordPage _recordPage;
        /// <summary>
        /// The page data reply replaces this object whole, while every other reply and the district
        /// pick edit it in place. It stays null until Open runs, so OnUpdate and the handlers need
        /// Open to have run first.
        /// </summary>
        private AutoArenaWindowData _windowData;
        /// <summary>
        /// Holds the part of a second not yet taken off the countdown.
        /// </summary>
        private float _secondTimer;

        protected override void LoadContent()
        {
            // These paths must match the prefab's hierarchy, so renaming a node breaks the lookup.
            _closeButton = UIUtil.FindComponent<Transform>(transform, "content/closeButton").gameObject;
            _mainTag = UIUtil.FindComponent<Transform>(transform, "content/tagBar/mainTag").gameObject;
            _fightInfoTag = UIUtil.FindComponent<Transform>(transform, "content/tagBar/fightInfoTag").gameObject;
            _recordTag = UIUtil.FindComponent<Transform>(transform, "content/tagBar/recordTag").gameObject;
            // The three pages are components at fixed children, and each page is later handed the
            // whole window data to draw.
            _mainPage = UIUtil.SetComponent<UIAutoArenaMainPage>(transform, "content/mainPage");
            _fightInfoPage = UIUtil.SetComponent<UIAutoArenaFightInfoPage>(transform, "content/fightInfoPage");
            _recordPage = UIUtil.SetComponent<UIAutoArenaRecordPage>(transform, "content/recordPage");
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(_closeButton).OnClick = (go, data) =>
            {
                DQWindowManager.Instance.CloseWindow<UIAutoArenaWindow>();
            };
            // The tag numbers are the page ids that SwitchPage and RefreshPage use.
            UIEventListener.Get(_mainTag).OnClick = (go, data) => { SwitchPage(0); };
            UIEventListener.Get(_fightInfoTag).OnClick = (go, data) => { SwitchPage(1); };
            UIEventListener.Get(_recordTag).OnClick = (go, data) => { SwitchPage(2); };
        }

        protected override void InitEventListener()
        {
            // Delegate removal matches by method and target, so the method groups here and in
            // RemoveEventListener refer to the same listeners.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleLogic2UIMessage, "Logic2UI");
        }

        protected override void RemoveEventListener()
        {
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2UIMessage, "UI2UI");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleLogic2UIMessage, "Logic2UI");
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            // baseData must be an AutoArenaWindowData. With any other type the as cast gives null,
            // and SwitchPage below throws when it reads the data.
            _windowData = baseData as AutoArenaWindowData;
            // Drops a fraction left over from an earlier opening, so the first tick comes a full
            // second after Open.
            _secondTimer = 0;
            // Reopening shows whichever page the data last held, since SwitchPage stores the page
            // there.
            SwitchPage(_windowData.CurrentPageID);
        }

        /// <summary>
        /// The stage countdown falls by one each second; the main page shows it.
        /// </summary>
        public override void OnUpdate()
        {
            _secondTimer += Time.deltaTime;
            // For example, frames of 0.4, 0.4 and 0.3 seconds sum to 1.1. The third frame passes
            // this test, the timer keeps 0.1, and SecToNextStage goes from 30 to 29. A count of 0
            // is never decremented below zero.
            if (_secondTimer < 1f || _windowData.SecToNextStage <= 0)
            {
                return;
            }
            // Subtracting 1 instead of zeroing keeps the remainder, so the count follows real
            // time; at most one second is taken off per frame.
            _secondTimer -= 1f;
            _windowData.SecToNextStage--;
            // Only the main page shows the clock, so the other pages are not redrawn each second.
            if (_windowData.CurrentPageID == 0)
            {
                _mainPage.RefreshTimeLabel();
            }
        }

        /// <summary>
        /// 0 main, 1 bracket, 2 records.
        /// </summary>
        private void SwitchPage(int pageID)
        {
            // Storing the page in the data lets the page data reply and the next Open keep it.
            _windowData.CurrentPageID = pageID;
            // For ids 0 to 2, exactly one page is active.
            _mainPage.gameObject.SetActive(pageID == 0);
            _fightInfoPage.gameObject.SetActive(pageID == 1);
            _recordPage.gameObject.SetActive(pageID == 2);
            RefreshPage();
        }

        private void RefreshPage()
        {
            // Page 0 falls to the default case, which redraws the main page.
            switch (_windowData.CurrentPageID)
            {
                case 1:
                    _fightInfoPage.RefreshUI(_windowData);
                    break;
                case 2:
                    _recordPage.RefreshUI(_windowData);
                    break;
                default:
                    _mainPage.RefreshUI(_windowData);
                    break;
            }
        }

        private void HandleUI2UIMessage(object sender, MMMessageEventArgs e)
        {
            if (e.MsgId == LocalMessage.AUTO_ARENA_SELECT_DISTRICT)
            {
                // A district shows its first room.
                _windowData.CurrentDistrictID = (e as SelectAutoArenaDistrictEventArgs).DistrictID;
                // The district must be in DistrictList and have a room at 0. Find returns null for
                // a missing district, and reading RoomDataDic from that null then throws.
                _windowData.CurrentRoomID = _windowData.DistrictList.Find(t => t.DistrictID == _windowData.CurrentDistrictID).RoomDataDic[0].RoomID;
                RefreshPage();
            }
        }

        private void HandleLogic2UIMessage(object sender, MMMessageEventArgs e)
        {
            switch (e.MsgId)
            {
                case (int)CS_Logic2UI.MsgId.GET_AUTO_ARENA_PAGEDATA:
                    // The new data keeps only the current page from the old data. District, room,
                    // record and applied fields all come from the reply, so any field that must
                    // survive a refresh has to be copied here as well.
                    AutoArenaWindowData newData = GS2CSHandler.BlackBoard.GetInfo<AutoArenaWindowData>("GetAutoArenaPageData", null);
                    newData.CurrentPageID = _windowData.CurrentPageID;
                    _windowData = newData;
                    RefreshPage();
                    break;
                case (int)CS_Logic2UI.MsgId.GET_AUTO_ARENA_FIGHT_MAP_DATA:
                    // The bracket belongs to the room the bracket page asked for.
                    AutoArenaRoomData mapData = GS2CSHandler.BlackBoard.GetInfo<AutoArenaRoomData>("AutoArenaFightMapData", null);
                    int districtID = GS2CSHandler.BlackBoard.GetInt("WaitingAutoArenaDistrictID");
                    int roomIndex = GS2CSHandler.BlackBoard.GetInt("WaitingAutoArenaRoomID");
                    // The district id and room index read from the Waiting keys choose the room,
                    // and the index must address a room that district holds, or this lookup
                    // throws.
                    AutoArenaRoomData room = _windowData.DistrictList.Find(t => t.DistrictID == districtID).RoomDataDic[roomIndex];
                    // The bracket fields are copied into the room already held in the data, so the
                    // room keeps its other fields. HaveReqMapData marks this room's bracket as
                    // loaded.
                    room.FigterMapList = mapData.FigterMapList;
                    room.ReplayIDList = mapData.ReplayIDList;
                    room.ChampionName = mapData.ChampionName;
                    room.HaveReqMapData = true;
                    RefreshPage();
                    break;
                case (int)CS_Logic2UI.MsgId.GET_AUTO_ARENA_RECORD:
                    // Records live on the window data rather than on a room, so they are not tied
                    // to the district or room currently chosen.
                    _windowData.RecordPageTitle = GS2CSHandler.BlackBoard.GetInfo<string>("AutoArenaRecordTitle", null);
                    _windowData.RecordDataList = GS2CSHandler.BlackBoard.GetInfo<System.Collections.Generic.List<AutoArenaRecordData>>("AutoArenaRecord", null);
                    _windowData.HaveReqRecords = true;
                    RefreshPage();
                    break;
                case (int)CS_Logic2UI.MsgId.APPLY_AUTO_ARENA:
                    _windowData.HaveApplied = true;
                    _windowData.AppliedRoomID = GS2CSHandler.BlackBoard.GetInt("AppliedRoomID");
                    // Every reply redraws the current page, which is not always the page the reply
                    // is for.
                    RefreshPage();
                    break;
            }
        }
    }
}
