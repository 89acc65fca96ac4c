/*
 * Shows the level-up popup with the new level, a text and a diamond reward, and closes it either
 * on a mask click after the intro tween or through a scheduled action. Open resets the animation
 * flag, fills the window, plays tween 1 and the level-up sound, then registers the auto close.
 */
using DG.Tweening;
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UserLevelUpPopupData : UIBaseData
    {
        public int DiamondCount;
        public string Text;
        public int UserLevel;
    }

    [UIWindow("UserLevelUpPopup/UserLevelUpPopup", MMLib.UI.UIWindowType.Popup)]
    public class UserLevelUpPopupUI : UIBaseWindow
    {
        private Image mask;
        private Text levelLabel;
        private Image topTitle;
        private Text desText;
        private bool isAnimateOver;
        private CommonRewardItemUI reward;

        private UserLevelUpPopupData _uiData;

        protected override void LoadContent()
        {
            mask = UIUtil.FindComponent<Image>(transform, "mask");
            levelLabel = UIUtil.FindComponent<Text>(transform, "bg/content/lvlTag");
            desText = UIUtil.FindComponent<Text>(transform, "bg/content/des");
            topTitle = UIUtil.FindComponent<Image>(transform, "bg/titleBg");
            reward = UIUtil.SetComponent<CommonRewardItemUI>(transform, "bg/content/Reward");
        }

        protected override void Init()
        {
            base.Init();
            UIEventListener.Get(mask.gameObject).OnClick = delegate
            {
                // Clicks during tween 1 are ignored; the flag is set only by that tween's
                // completion callback.
                if (isAnimateOver)
                {
                    DQWindowManager.Instance.CloseWindow<UserLevelUpPopupUI>();
                }
            };
        }

        public override void Open(UIBaseData baseData)
        {
            base.Open(baseData);
            isAnimateOver = false;
            _uiData = baseData as UserLevelUpPopupData;
            RefreshWindow();
            GetComponent<UITweenAnimationController>().PlayTweenAnimation(1, false, delegate { isAnimateOver = true; });
            HUSingleton<CommonConfig>.Instance.PlayCommonSoundEffect(ECommonSound.人物升级);

            // Only one schedule with this name is added, so reopening the popup while one is
            // pending keeps the earlier close time instead of restarting it.
            if (!HUSingleton<ScheduleManager>.Instance.ContainSchedule("CloseUserLevelUpPopup"))
            {
                ScheduleInfo s = new ScheduleInfo();
                s.ScheduleName = "CloseUserLevelUpPopup";
                // Fires three units of ServerTime after opening: a ServerTime of 1000 gives a
                // close time of 1003.
                s.STime = HUSingleton<ScheduleManager>.Instance.ServerTime + 3;
                s.ArriveAction = CloseWindow;
                HUSingleton<ScheduleManager>.Instance.AddSchedule(s);
            }
        }

        private void CloseWindow()
        {
            DQWindowManager.Instance.CloseWindow<UserLevelUpPopupUI>();
        }

        private void RefreshWindow()
        {
            topTitle.sprite = MMSingleton<UISpriteManager>.Instance.GetLocalSpriteByPath("8.5_3");
            // A UserLevel of 12 is shown as "Lv. 12".
            levelLabel.text = $"Lv. {_uiData.UserLevel}";
            desText.text = _uiData.Text;
            // This local reward shadows the field of the same name, which is why the widget is
            // reached through this.reward.
            var reward = new CommonReward(RewardType.钻石, _uiData.DiamondCount, null);
            this.reward.RefreshUI(reward);
        }
    }
}
