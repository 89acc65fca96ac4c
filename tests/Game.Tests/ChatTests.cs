using BELVOLOR;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // J-F-CHAT: the chat window from the castle: the room list and the world room's lines (a shared replay
    // among them), a text (refused below level 15), the recent tags on their timer, the recruit room with its guild
    // search and recruit message. Sharing a replay runs from its record lines: ArenaTests (world room), GuildTests
    // (the guild battle's record to the guild room).
    public class ChatTests
    {
        private const string Castle = "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/";
        private const string Chat = "UICanvas/Dynamic/PopupWindow/ChatWindow(Clone)/bg/";

        [Fact]
        public void ChatRoomsTextsTagsAndRecruit()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                // The recent tags come every 30 s: against the login's read ids the castle's badge counts the world
                // room's four lines; entering the room reads them and the badge goes.
                game.Frames(31f, 0);
                game.Until(() => game.Find(Castle + "chatEnter/chatIcon/newTag") != null);
                Assert.Equal("4", game.Text(Castle + "chatEnter/chatIcon/newTag/countLabel"));
                game.Click(Castle + "chatEnter/chatIcon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIChatWindow>());
                Transform content = game.Find(Chat + "contentBar/chatScroll/Viewport/Content").transform;
                game.Until(() => GameRun.Texts(content).Contains("Anyone for the tower?"));
                game.Until(() => game.Find(Castle + "chatEnter/chatIcon/newTag") == null);
                Assert.Contains("What a fight", GameRun.Texts(content));
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetRoomList));
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsEnterRoom));

                // Level 5 is below the chat level: refused, nothing sent; at 15 the text goes out and comes back as a line.
                game.Type(Chat + "bottomBar/NormalPart/inputField", "Hi all");
                game.Click(Chat + "bottomBar/sendButton");
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsSendChatMsg));
                User.Me.UpdateLevel(15);
                game.Click(Chat + "bottomBar/sendButton");
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsSendChatMsg));
                Assert.Equal("", game.Find(Chat + "bottomBar/NormalPart/inputField").GetComponent<InputField>().text);
                game.Until(() => GameRun.Row(content, "hi all") != null);

                // The sent line comes back with the newest id: at the next tags nothing is new, in the room or on the castle.
                int tags = game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsChatRecentId);
                game.Frames(31f, 0);
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsChatRecentId) > tags);
                game.Frames(0.5f);
                Assert.Null(game.Find(Chat + "topBar/tagBar/worldChatTag/newTag"));
                Assert.Null(game.Find(Castle + "chatEnter/chatIcon/newTag"));

                // The recruit room: a recruit line's apply button searches its guild.
                game.Click(Chat + "topBar/tagBar/recruitChatTag");
                game.Until(() => game.Find(Chat + "bottomBar/RecruitPart") != null);
                Transform recruit = null;
                game.Until(() => (recruit = GameRun.Row(content, "recruiting")) != null);
                game.Click(recruit.Find("contentBg/applyButton"));
                game.Until(() => game.Find("UICanvas/Dynamic/PopupWindow/GuildSimpleDetailPopup(Clone)") != null);
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGuildSearchData));

                // A recruit message: refused within the 15 s after the text, refused without a guild office,
                // sent for a guild owner.
                game.Click(Chat + "bottomBar/sendButton");
                GS2CSHandler.BlackBoard.WriteInfo("LastChatTime", new System.DateTime());
                game.Click(Chat + "bottomBar/sendButton");
                Assert.Equal(1, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsSendChatMsg));
                User.Me.MyGuildData = new GuildSimpleData { GuildID = 501, GuildName = "Stand-ins", GuildLevel = 3, GuildRank = -1, MyGuildAuthority = GuildAuthorEnum.GuildOwner };
                game.Click(Chat + "bottomBar/sendButton");
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsSendChatMsg) == 2);
            }
        }
    }
}
