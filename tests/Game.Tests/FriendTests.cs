using BELVOLOR;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // J-F-FRIEND, J-B-FRIEND: the friend window from the castle: the list, tickets, detail, requests,
    // recommendations, delete, and a friend fight that runs to its end.
    public class FriendTests
    {
        /// <summary>
        /// Path prefixes ending in '/', so a child path is appended directly; the message box
        /// prefix is shared by the reward confirm (sample5) and the refuse-all confirm (sample4).
        /// </summary>
        private const string Castle = "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/";
        private const string Friend = "UICanvas/Dynamic/NormalWindow/FriendWindow(Clone)/content/";
        private const string Box = "UICanvas/Dynamic/PopupWindow/MessageBoxPopup(Clone)/";

        [Fact]
        public void FriendWindowRunsEachStepAgainstTheServer()
        {
            // Disposing GameRun stops both listeners, restores the login port and User.Me and
            // resets the engine, so the next test starts from a reset state even when an assertion
            // here throws.
            using (var game = new GameRun())
            {
                // LogIn waits for the menu and, if the castle window is not open, clicks through
                // to it, so the Castle paths below resolve.
                game.LogIn("tester");
                // A world chat line from another server: its sender's portrait opens the short detail popup (a sender
                // of this server would be asked for in full instead); its mask closes it.
                game.Answer("ResEnterRoom", "{ \"ChatLineData\": [ { \"SenderName\": \"Hale\", \"SenderUserID\": \"30001\", \"SenderIconID\": \"{\\\"HeadIconId\\\":1101,\\\"HeadFrameId\\\":1,\\\"PrivilegeBadgeId\\\":0,\\\"PrivilegeBadgeLevel\\\":0}\", \"SendTime\": \"$now-20\", \"Content\": \"Greetings from Ironvale\", \"ChatType\": 1, \"DistrictId\": 2 } ], \"ChatLineId\": [ 1, 0, 0 ] }");
                game.Click(Castle + "chatEnter/chatIcon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIChatWindow>());
                Transform lines = game.Find("UICanvas/Dynamic/PopupWindow/ChatWindow(Clone)/bg/contentBar/chatScroll/Viewport/Content").transform;
                game.Until(() => GameRun.Texts(lines).Contains("Greetings from Ironvale"));
                // Index 0 is the first active line, here the only line the replaced answer
                // carries.
                game.Click(GameRun.ActiveChild(lines, 0).Find("otherMsg/userIcon/mask/icon"));
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UIFriendSuperSimpleDetailPopup>());
                const string Short = "UICanvas/Dynamic/PopupWindow/FriendSuperSimpleDetailPopup(Clone)/";
                Assert.Equal("Hale", game.Text(Short + "bg/commonInfo/nameLabel"));
                Assert.Equal("ID 30001", game.Text(Short + "bg/commonInfo/IDLabel"));
                // No other-user detail request went out, so the popup was filled from the chat
                // line's own sender data.
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetOtherUserDetail));
                game.Click(Short + "mask");
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIFriendSuperSimpleDetailPopup>());
                DQWindowManager.Instance.CloseWindow<UIChatWindow>();

                game.Click(Castle + "topPanel/rightButton/friendsBtn/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFriendWindow>());
                // Two friends out of a cap of 50; the count becomes 3/50 after the accept below
                // and 2/50 after the delete.
                Assert.Equal("2/50", game.Text(Friend + "bg/FriendListPage/staticText/friendCountLabel"));
                Transform list = Content(game, "bg/FriendListPage/friendListScroll");
                // Names joins the active rows in child order, so this also fixes the order: Brisk
                // at index 0, Cobalt at index 1.
                Assert.Equal("Brisk|Cobalt|", Names(list));
                // Cobalt's display data carries a privilege badge; Brisk's none.
                Assert.True(GameRun.ActiveChild(list, 1).Find("bg/frame/pbIcon").gameObject.activeSelf);
                Assert.False(GameRun.ActiveChild(list, 0).Find("bg/frame/pbIcon").gameObject.activeSelf);

                // Cobalt sent a ticket: collecting it shows the reward and the coins; Brisk is sent one.
                game.Click(GameRun.ActiveChild(list, 1).Find("recieveButton"));
                // Waits for both the coin total and the reward box's confirm button, since the box
                // appears only after the answer.
                game.Until(() => User.Me.FriendCoin == 5 && game.Find(Box + "sample5/bg5/checkBtn5") != null);
                game.Click(Box + "sample5/bg5/checkBtn5");
                game.Click(GameRun.ActiveChild(list, 0).Find("sendButton"));
                // The send button stops taking raycasts once the ticket has gone, which marks the
                // row as sent.
                game.Until(() => !GameRun.ActiveChild(list, 0).Find("sendButton").GetComponent<Image>().raycastTarget);
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsSendFriendTicket));
                game.Click(Friend + "bg/FriendListPage/quickRSButton");
                // The button at quickRSButton raises the coin total from 5 to 7.
                game.Until(() => User.Me.FriendCoin == 7 && game.Find(Box + "sample5/bg5/checkBtn5") != null);
                game.Click(Box + "sample5/bg5/checkBtn5");

                // A friend's detail.
                game.Click(GameRun.ActiveChild(list, 0).Find("bg"));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFriendSimpleDetailPopup>());
                Assert.Equal("Brisk", game.Text("UICanvas/Dynamic/PopupWindow/FriendSimpleDetailPopup(Clone)/bg/commonInfo/nameLabel"));
                DQWindowManager.Instance.CloseWindow<UIFriendSimpleDetailPopup>();

                // Requests: refuse one (the answer names Dusk), accept one (Dusk joins), refuse all after the confirm.
                game.Click(Friend + "bg/topBar/FriendRequestTag");
                Transform requests = Content(game, "bg/FriendRequestPage/friendRequestScroll");
                game.Until(() => Names(requests) == "Dusk|Ember|");
                game.Click(GameRun.ActiveChild(requests, 0).Find("refuseButton"));
                game.Until(() => Names(requests) == "Ember|");
                game.Click(GameRun.ActiveChild(requests, 0).Find("acceptButton"));
                // Two feedback requests are counted, one for the refusal and one for the
                // acceptance.
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsFriendReqFeedback) == 2);
                game.Click(Friend + "bg/FriendRequestPage/refuseAllButton");
                game.Click(Box + "sample4/bg4/checkBtn4");
                // An empty string means no active row with a name label is left.
                game.Until(() => Names(requests) == "");
                game.Click(Friend + "bg/topBar/FriendListTag");
                Assert.Equal("3/50", game.Text(Friend + "bg/FriendListPage/staticText/friendCountLabel"));
                Assert.Contains("Dusk", Names(list));

                // Recommendations: adding Fable takes him off the list; a search by id sends, a non-number does not.
                game.Click(Friend + "bg/topBar/AddFriendTag");
                Transform recommended = Content(game, "bg/AddFriendPage/addFriendScroll");
                game.Until(() => Names(recommended) == "Fable|Gale|");
                game.Click(GameRun.ActiveChild(recommended, 0).Find("applyButton"));
                game.Until(() => Names(recommended) == "Gale|");
                game.Type(Friend + "bg/AddFriendPage/searchBar", "Gale");
                game.Click(Friend + "bg/AddFriendPage/applyButton");
                // "Gale" is not a number, so no request goes out and the count stays at 1, the one
                // from Fable's apply button.
                Assert.Equal(1, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsAddFriend));
                game.Type(Friend + "bg/AddFriendPage/searchBar", "20007");
                game.Click(Friend + "bg/AddFriendPage/applyButton");
                // A numeric id is sent, taking the add-friend count from 1 to 2.
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsAddFriend) == 2);

                // Delete: tick Brisk in the delete popup; the answer drops him from the list.
                game.Click(Friend + "bg/topBar/FriendListTag");
                game.Click(Friend + "buttonBar/deleteFriendButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFriendDeletePopup>());
                string delete = "UICanvas/Dynamic/PopupWindow/FriendDeletePopup(Clone)/bg/content/";
                Transform deleteRows = game.Find(delete + "friendScroll/Viewport/Content").transform;
                // Row 0 of the delete popup is ticked, matching Brisk as the first name of the
                // list.
                game.Click(GameRun.ActiveChild(deleteRows, 0).Find("bg/checkButton"));
                game.Click(delete + "deleteButton");
                game.Until(() => !Names(list).Contains("Brisk"));
                DQWindowManager.Instance.CloseWindow<UIFriendDeletePopup>();
                Assert.Equal("2/50", game.Text(Friend + "bg/FriendListPage/staticText/friendCountLabel"));

                // The friend fight: the answer's teams fight to the end; ReqFriendFightOver asks for the list again.
                int lists = game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetFriendPageData);
                game.Click(GameRun.ActiveChild(list, 0).Find("fightButton"));
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsSelectedFriendEnemy));
                // Each step is Frames(1f, 1): 30 frames of 1/30 s with a 1 ms pause. So 120 steps
                // allow 120 s of game time, and the loop stops at the first step after the count
                // rises.
                for (int s = 0; s < 120 && game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetFriendPageData) == lists; s++)
                {
                    game.Frames(1f, 1);
                }
                // A count still at lists means the fight never reached its end within the 120
                // steps.
                Assert.True(game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsGetFriendPageData) > lists, "the fight did not end");
            }
        }

        /// <summary>
        /// Joins a scroll path under the friend window's content with Viewport/Content, the node
        /// whose children are the rows.
        /// </summary>
        private static Transform Content(GameRun game, string scroll)
        {
            return game.Find(Friend + scroll + "/Viewport/Content").transform;
        }

        // The name labels of the active rows, each followed by '|'.
        private static string Names(Transform content)
        {
            var names = new System.Text.StringBuilder();
            // Every child is visited. Inactive rows and rows without bg/nameLabel are skipped, so
            // for active Brisk and Cobalt plus one inactive cell the result is "Brisk|Cobalt|".
            for (int i = 0; i < content.childCount; i++)
            {
                Transform row = content.GetChild(i);
                Text name = row.Find("bg/nameLabel") != null ? row.Find("bg/nameLabel").GetComponent<Text>() : null;
                if (row.gameObject.activeSelf && name != null)
                {
                    names.Append(name.text).Append('|');
                }
            }
            // With no active named row this is "", the value the requests page is waited for after
            // refuse-all.
            return names.ToString();
        }
    }
}
