/*
 * Shows the arena prize popup with two tabs, daily and season, sharing one recycling scroll list.
 * Open stores the ArenaPrizePageData and RefreshUI shows the current tab: its info text, the
 * player's rank (or a localized placeholder for -1), the tab sprites, and the tiers sorted by
 * starting rank. Clicking a tab switches the flag and refreshes only when the tab actually
 * changes. OnUpdate rewrites the daily countdown text about once a second.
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
    /// Wraps one prize tier for the loop scroll; each row reports a fixed size of 142.
    /// </summary>
    public class ArenaPrizeLoopData : LoopScrollBaseData
    {
        public CommonPrizeLineData data;
        
        public override float GetSize()
        {
            return 142;
        }
        public ArenaPrizeLoopData(CommonPrizeLineData data)
        {
            this.data = data;
        }
    }

    public class ArenaPrizePageData : UIBaseData
    {
        /// <summary>
        /// A value of -1 shows a localized placeholder instead of a number; the same applies to
        /// mySeasonRank.
        /// </summary>
        public int myDailyRank;

        public int mySeasonRank;

        /// <summary>
        /// True shows the daily tier list, false the season list; it starts on the daily tab.
        /// </summary>
        public bool isCurrentDailyPrizePage = true;

        public List<CommonPrizeLineData> DailyPrize = new List<CommonPrizeLineData>();

        public List<CommonPrizeLineData> SeasonPrize = new List<CommonPrizeLineData>();

        /// <summary>
        /// Rebuilt from the current tab's list on every refresh.
        /// </summary>
        public List<ArenaPrizeLoopData> LoopData = new List<ArenaPrizeLoopData>();
    }

    [UIWindow("ArenaWindow/ArenaPrizePage", UIWindowType.Popup, 0, false)]
    public class ArenaPrizePageUI : UIBaseWindow
    {
        private Button closeButton;

        private Image dailyTag;

        private Image seasonTag;

        private LoopScrollRect prizeScroll;

        private Text dailyInfo;

        private Text seasonInfo;

        private Text myRankLabel;

        ArenaPrizePageData _pageData;

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(closeButton.gameObject).OnClick = (p_go, p_ped) =>
            {
                gameObject.SetActive(false);
            };

            UIEventListener.Get(dailyTag.gameObject).OnClick = (p_go, p_ped) =>
            {
                // Clicking the tab already shown does nothing, which avoids rebuilding the list.
                if (_pageData.isCurrentDailyPrizePage == true)
                {
                    return;
                }

                _pageData.isCurrentDailyPrizePage = true;
                RefreshUI();
            };
            UIEventListener.Get(seasonTag.gameObject).OnClick = (p_go, p_ped) =>
            {
                if (_pageData.isCurrentDailyPrizePage == false)
                {
                    return;
                }

                _pageData.isCurrentDailyPrizePage = false;
                RefreshUI();
            };
        }

        protected override void LoadContent()
        {
            closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            dailyTag = UIUtil.FindComponent<Image>(transform, "bg/dayPrizeTag");
            seasonTag = UIUtil.FindComponent<Image>(transform, "bg/seasonPrizeTag");
            prizeScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/content/prizeScroll");
            dailyInfo = UIUtil.FindComponent<Text>(transform, "bg/staticText/text3");
            seasonInfo = UIUtil.FindComponent<Text>(transform, "bg/staticText/text2");
            myRankLabel = UIUtil.FindComponent<Text>(transform, "bg/myRank");
        }

        private void RefreshUI()
        {
            // This empty list is always replaced by one of the page data lists below.
            List<CommonPrizeLineData> newObj = new List<CommonPrizeLineData>();
            if (_pageData.isCurrentDailyPrizePage)
            {
                newObj = _pageData.DailyPrize;
                dailyInfo.gameObject.SetActive(true);
                // The countdown is written right away so it is current on opening, not just after
                // the first timer tick.
                RefreshTimeLabel();
                seasonInfo.gameObject.SetActive(false);
                if (_pageData.myDailyRank == -1)
                {
                    myRankLabel.text = LocalizationHelper.FormatString("Local_CS_JG_54");
                }
                else
                {
                    myRankLabel.text = _pageData.myDailyRank.ToString();
                }
                
                // The two tab sprites swap between the branches, so the active tab always has the
                // other sprite from the inactive one.
                dailyTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_5_2");
                seasonTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_5_1");
            }
            else
            {
                newObj = _pageData.SeasonPrize;
                dailyInfo.gameObject.SetActive(false);
                seasonInfo.gameObject.SetActive(true);
                if (_pageData.mySeasonRank == -1)
                {
                    myRankLabel.text = LocalizationHelper.FormatString("Local_CS_JG_54");
                }
                else
                {
                    myRankLabel.text = _pageData.mySeasonRank.ToString();
                }
                
                dailyTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_5_1");
                seasonTag.sprite = MMSingleton<UISpriteManager>.Instance.GetSprite("Common", "1_8_5_2");
            }

            // Clears the old cells and wrapper list before rebuilding, as in the other arena
            // lists.
            prizeScroll.ClearCells();
            _pageData.LoopData.Clear();
            // Sorts the stored daily or season list in place, so the page data stays sorted after
            // the first refresh.
            newObj.Sort(new CommonPrizeLineData.prizeComparer());
            foreach (var item in newObj)
            {
                _pageData.LoopData.Add(new ArenaPrizeLoopData(item));
            }
            prizeScroll.PrepareData(_pageData.LoopData.ToArray());
            prizeScroll.SetDataHandler(DataHandler);
            prizeScroll.RefillCells();
            // Scrolling is enabled only with more than five tiers.
            prizeScroll.vertical = _pageData.LoopData.Count > 5;

        }

        float timeCounter;
        /// <summary>
        /// The countdown text is refreshed on either tab; on the season tab it is only hidden.
        /// </summary>
        public override void OnUpdate()
        {
            base.OnUpdate();
            timeCounter += Time.deltaTime;
            // After more than one second the counter resets to 0, dropping the fraction, so ticks
            // come slightly over a second apart.
            if (timeCounter > 1)
            {
                RefreshTimeLabel();
                timeCounter = 0;
            }
        }

        void RefreshTimeLabel()
        {
            // Adds 16 hours to the seconds until the next reset and wraps at one day: 3600 gives
            // 61200, and 30000 gives 87600 % 86400 = 1200.
            int sec = ((int)ScheduleManager.Instance.Secs2NextReset + 16 * 3600) % (24 * 3600);
            dailyInfo.text = LocalizationHelper.FormatString("Local_CS_JG_208", UIUtil.FormatSecDisplay(sec));
        }
        /// <summary>
        /// Same order as the record page: rebind the shared row first, then wire its events, then
        /// refresh it.
        /// </summary>
        private void DataHandler(Transform trans, LoopScrollBaseData[] data, int index)
        {
            ArenaPrizeLinePrefabUI.Instance.ReloadContent(trans);
            ArenaPrizeLinePrefabUI.Instance.InitButtonEvents(data, index);
            ArenaPrizeLinePrefabUI.Instance.Refresh(data[index]);
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _pageData = baseData as ArenaPrizePageData;
            RefreshUI();
            // The tween plays after the content is filled, so the animation shows the current tab.
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false);
        }
    }
}
