using BELVOLOR;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // Issue 12: the chat window opens on the room list, enters the first room and shows its lines; a text goes out below level 15 not at all, then at 15.
    public class ChatTests
    {
        [Fact]
        public void ChatEntersTheWorldRoomAndSendsAText()
        {
            using (var s = new SocialSession())
            {
                // The castle's chat button.
                CS2GSHandler.ReqGetChatRoomList();
                s.Pump(() => DQWindowManager.Instance.CheckIsOpen<UIChatWindow>());
                UIChatWindow win = DQWindowManager.Instance.GetWindow<UIChatWindow>();
                Transform content = UIUtil.FindComponent<Transform>(win.transform, "bg/contentBar/chatScroll");
                s.Pump(() => SocialSession.Texts(content).Contains("Anyone for the tower?"));
                Assert.True(s.Received((int)Gamelogic.MsgId.EMsgToGsfromCsEnterRoom));

                GameObject input = UIUtil.FindComponent<Transform>(win.transform, "bg/bottomBar/NormalPart/inputField").gameObject;
                GameObject send = UIUtil.FindComponent<Transform>(win.transform, "bg/bottomBar/sendButton").gameObject;
                // Level 5 is below the chat level: refused, nothing sent.
                EventSystem.SimulateType(input, "Hi all");
                EventSystem.SimulateClick(send);
                s.Frames(5);
                Assert.False(s.Received((int)Gamelogic.MsgId.EMsgToGsfromCsSendChatMsg));

                User.Me.UpdateLevel(15);
                EventSystem.SimulateClick(send);
                s.Pump(() => s.Received((int)Gamelogic.MsgId.EMsgToGsfromCsSendChatMsg));
                Assert.Equal("", input.GetComponent<InputField>().text);
            }
        }
    }
}
