/*
 * A popup listing season prize tiers and the player's rank. Open keeps the page data, rebuilds the
 * list and plays tween animation 1. RefreshUI sets the rank label, sorts SeasonPrize in place with
 * prizeComparer and wraps each tier in a loop item for the scroll. DataHandler hands each shown
 * cell to the shared SeniorArenaPrizeLinePrefabUI.Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using MMLib;
using MMLib.UI;

namespace BELVOLOR
{
    [UIWindow ("SeniorArenaWindow/SeniorArenaPrizePage", UIWindowType.Popup, 0, false)]
    public class SeniorArenaPrizePageUI : UIBaseWindow
    {
        Button closeButton;
        LoopScrollRect prizeScroll;
        Text seasonInfo;
        Text myRankLabel;

        SeniorArenaPrizePageData _pageData;
        protected override void Init()
        {

            base.Init();
            // Closing only hides the window; the page data is kept.
            UIEventListener.Get(closeButton.gameObject).OnClick = delegate (UnityEngine.GameObject a, PointerEventData b)
            {
                gameObject.SetActive(false);
            };
        }

        protected override void LoadContent()
        {
            closeButton = UIUtil.FindComponent<Button>(transform, "bg/closeButton");
            prizeScroll = UIUtil.FindComponent<LoopScrollRect>(transform, "bg/content/prizeScroll");
            seasonInfo = UIUtil.FindComponent<Text>(transform, "bg/staticText/text2");
            myRankLabel = UIUtil.FindComponent<Text>(transform, "bg/staticText/myRank");
        }

        void RefreshUI()
        {
            List<CommonPrizeLineData> prizeLineData = _pageData.SeasonPrize;
            // -1 shows the localized text; any other value is shown as a number.
            if (_pageData.mySeasonRank == -1)
            {
                myRankLabel.text = LocalizationHelper.FormatString("Local_CS_JG_54");
            }
            else
            {
                myRankLabel.text = _pageData.mySeasonRank.ToString();
            }
            prizeScroll.ClearCells();
            // Cleared first, so opening the window again does not duplicate the rows.
            _pageData.LoopData.Clear();
            prizeLineData.Sort(new CommonPrizeLineData.prizeComparer());
            foreach (CommonPrizeLineData item in prizeLineData)
            {
                _pageData.LoopData.Add(new SeniorArenaPrizeLoopData(item));
            }

            prizeScroll.PrepareData(_pageData.LoopData.ToArray());
            prizeScroll.SetDataHandler(DataHandler);
            prizeScroll.RefillCells(0);

            // Scrolling is on only with more than five tiers: five fit, and six can scroll.
            prizeScroll.vertical = _pageData.LoopData.Count > 5;
        }

        /// <summary>
        /// Left empty, so nothing runs each frame.
        /// </summary>
        public override void OnUpdate() { }

        /// <summary>
        /// ReloadContent has to come first, because Refresh writes to the components it has just
        /// found under trans.
        /// </summary>
        void DataHandler(UnityEngine.Transform trans, LoopScrollBaseData[] data, int index)
        {
            SeniorArenaPrizeLinePrefabUI.Instance.ReloadContent(trans);
            SeniorArenaPrizeLinePrefabUI.Instance.InitButtonEvents(data, index);
            SeniorArenaPrizeLinePrefabUI.Instance.Refresh(data[index]);
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            _pageData = baseData as SeniorArenaPrizePageData;
            RefreshUI();
            gameObject.GetComponent<UITweenAnimationController>().PlayTweenAnimation(1);
        }
    }
}
