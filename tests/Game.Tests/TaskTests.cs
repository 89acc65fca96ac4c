using BELVOLOR;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // J-F-TASK: the task popup from the castle lists the daily tasks; a finished one and a reached point
    // chest are claimed; the achievement tab lists the achievements and a finished one is claimed.
    public class TaskTests
    {
        private const string Task = "UICanvas/Dynamic/PopupWindow/TaskPopup(Clone)/bg/";

        [Fact]
        public void DailyTasksChestsAndAchievementsAreListedAndClaimed()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click("UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/topPanel/rightButton/taskBtn/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITaskPopup>());
                Transform daily = game.Find(Task + "dailyTaskContent/dailyTaskScrollRect/Viewport/Content").transform;
                Assert.Contains("Daily sign-in", GameRun.Texts(daily));
                Assert.Contains("Win 3 battles", GameRun.Texts(daily));
                // Each row's description says what its task asks.
                Assert.Equal("Sign in to the game today.", Row(daily, "Daily sign-in").Find("taskDes").GetComponent<Text>().text);
                Assert.Equal("Win 3 battles today.", Row(daily, "Win 3 battles").Find("taskDes").GetComponent<Text>().text);
                Assert.Equal("20/100", game.Text(Task + "dailyTaskContent/activityProgressBar/activityProgressValue"));

                // The finished task's collect button, then the first chest (20 points reached).
                game.Click(Row(daily, "Daily sign-in").Find("collectButton"));
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetTaskReward) && User.Me.Diamond == 700);
                Assert.Equal("40/100", game.Text(Task + "dailyTaskContent/activityProgressBar/activityProgressValue"));
                game.Click(Task + "dailyTaskContent/activityProgressBar/RewardBoxes/item0/chest");
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetTaskPointReward) && User.Me.Gold == 26000);

                // The achievement tab asks for the achievements; the finished one is claimed.
                game.Click(Task + "achievementButton");
                Transform achievements = game.Find(Task + "achievementContent/achievementScrollRect/Viewport/Content").transform;
                game.Until(() => GameRun.Texts(achievements).Contains("Own 3 heroes"));
                Assert.Contains("Reach level 10", GameRun.Texts(achievements));
                game.Click(Row(achievements, "Own 3 heroes").Find("collectButton"));
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetAchieveReward) && User.Me.Gold == 31000);
            }
        }

        // The active row whose title is the text.
        private static Transform Row(Transform content, string title)
        {
            foreach (Text t in content.GetComponentsInChildren<Text>())
            {
                if (t.text == title)
                {
                    return t.transform.parent;
                }
            }
            return null;
        }
    }
}
