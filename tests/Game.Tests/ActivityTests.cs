using BELVOLOR;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Issue 12: the castle's activity button asks for the activity page; the answer opens the activity popup on its sign-in tab.
    public class ActivityTests
    {
        [Fact]
        public void ActivityPopupOpensFromTheServersPage()
        {
            using (var s = new SocialSession())
            {
                CS2GSHandler.ReqMainActivityPageData();
                s.Pump(() => DQWindowManager.Instance.CheckIsOpen<UIActivityPopup>());
                Assert.True(s.Received((int)Gamelogic.MsgId.EMsgToGsfromCsGetWonderEnterData));
                s.Frames(5);
            }
        }
    }
}
