/*
 * Shows a popup after a chapter is cleared, naming the finished and next chapters and listing each
 * unlocked module on its own line. LoadContent caches the child widgets, Init wires the mask
 * click, and Open stores the data, fills the texts, starts the intro tween and plays a sound. A
 * mask click closes the window only after the tween's completion callback has set isAnimateOver. A
 * named schedule also closes it 10 ServerTime units after opening.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    [UIWindow("ChapterPassPopup/ChapterPassPopup", UIWindowType.Popup, -900, false)]
    public class ChapterPassPopupUI : UIBaseWindow
    {
        private Image mask;
        private Text lastChapterName;
        private Text nextChapterName;
        private Image topTitle;
        private Text desText;

        /// <summary>
        /// Gates mask-click closing; reset to false on every Open and set to true only by the tween
        /// completion callback.
        /// </summary>
        private bool isAnimateOver;

        private ChapterPassPopupData _uiData;

        protected override void LoadContent()
        {
            mask = UIUtil.FindComponent<Image>(transform, "mask");
            lastChapterName = UIUtil.FindComponent<Text>(transform, "bg/content/passChapterName");
            nextChapterName = UIUtil.FindComponent<Text>(transform, "bg/content/nextChapterName");
            desText = UIUtil.FindComponent<Text>(transform, "bg/content/des");
            topTitle = UIUtil.FindComponent<Image>(transform, "bg/titleBg");
        }

        protected override void Init()
        {
            base.Init();
            // The handler reads isAnimateOver at click time, so clicks during the intro tween are
            // ignored rather than queued.
            UIEventListener.Get(mask.gameObject).OnClick = delegate (GameObject a, UnityEngine.EventSystems.PointerEventData b)
            {
                if (isAnimateOver)
                {
                    DQWindowManager.Instance.CloseWindow<ChapterPassPopupUI>();
                }
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            isAnimateOver = false;
            _uiData = baseData as ChapterPassPopupData;
            RefreshWindow();
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, ()=>
            {
                isAnimateOver = true;
            });
            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.人物升级);
            
            //设置10秒后自动关闭
            bool isContain = HUSingleton<ScheduleManager>.Instance.ContainSchedule("CloseChapterPassPopup");
            // The schedule is added only when none with this name is pending, so reopening the
            // popup before it fires does not add a second close.
            if (!isContain)
            {
                ScheduleInfo schedule = new ScheduleInfo();
                schedule.ScheduleName = "CloseChapterPassPopup";
                schedule.STime = HUSingleton<ScheduleManager>.Instance.ServerTime + (long)10;
                // Routed through CloseWindow, which closes by type through the window manager just
                // as a mask click does.
                schedule.ArriveAction = CloseWindow;
                HUSingleton<ScheduleManager>.Instance.AddSchedule(schedule);
            }
        }

        private void CloseWindow()
        {
            DQWindowManager.Instance.CloseWindow<ChapterPassPopupUI>();
        }

        private void RefreshWindow()
        {
            topTitle.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("8.5_4");
            lastChapterName.text = _uiData.LastChapter.LocalName;
            nextChapterName.text = _uiData.NextChapter.LocalName;
            // Cleared first because the loop appends one formatted line per module; an empty
            // module list leaves the description blank.
            desText.text = "";
            for (int i = 0; i < _uiData.nextModules.Count; i++)
            {
                desText.text += LocalizationHelper.FormatString("Local_CS_JG_289", _uiData.nextModules[i].LocalName) + "\n";
            }
        }
    }
}
