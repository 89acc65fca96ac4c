using BELVOLOR;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // Issue 12: the task popup lists the daily tasks from the server; a finished one is claimed and its reward arrives.
    public class TaskTests
    {
        [Fact]
        public void DailyTasksListAndAFinishedOneIsClaimed()
        {
            using (var s = new SocialSession())
            {
                // The castle's task button: the answer opens the popup.
                CS2GSHandler.ReqDailyTaskData();
                s.Pump(() => DQWindowManager.Instance.CheckIsOpen<UITaskPopup>());
                UITaskPopup win = DQWindowManager.Instance.GetWindow<UITaskPopup>();
                Transform scroll = UIUtil.FindComponent<Transform>(win.transform, "bg/dailyTaskContent/dailyTaskScrollRect");
                Assert.Contains("Daily sign-in", SocialSession.Texts(scroll));
                Assert.Contains("Win 3 battles", SocialSession.Texts(scroll));

                // The finished task's collect button claims it.
                Transform row = null;
                foreach (Text t in scroll.GetComponentsInChildren<Text>())
                {
                    if (t.text == "Daily sign-in")
                        row = t.transform.parent;
                }
                Assert.NotNull(row);
                EventSystem.SimulateClick(row.Find("collectButton").gameObject);
                s.Pump(() => s.Received((int)Gamelogic.MsgId.EMsgToGsfromCsGetTaskReward) && User.Me.Diamond == 700);
            }
        }
    }
}
