using BELVOLOR;
using MMLib;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // Issue 7: the menu's own windows (settings, user info, castle popups) open from their buttons with real data.
    public class MenuWindowsTests
    {
        private const string Popup = "UICanvas/Dynamic/PopupWindow/";
        private const string Menu = "UICanvas/Dynamic/FixedWindow/MenuWindow(Clone)/";
        private const string Castle = "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/";
        private const string UserInfo = Popup + "UserInfoPopup(Clone)/";

        // J-F-SETTINGS: the portrait opens the user info popup; its icon and frame pickers list the table's icons and
        // send ReqSetUserIcon; the redeem code goes out and its reward shows; the server button lists the login
        // server's districts; the sound button opens the sound popup, whose close returns to the user info; picking the
        // other server asks the login server for it, and the game resets and logs in again.
        [Fact]
        public void UserInfoIconFrameRedeemServerListAndSound()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Menu + "TopPanel/iconBanner/icon_bg/iconMask/icon");
                Assert.Equal(User.Me.UserName, game.Text(UserInfo + "UserInfoPanel/content/userNameEditBg/userName"));

                game.Click(UserInfo + "UserInfoPanel/content/changeIconButton");
                Transform icons = game.Find(UserInfo + "UserIconChangePanel/contentBg/userIconScrollRect/Viewport/Content").transform;
                Assert.True(icons.childCount > 0);
                game.Click(icons.GetChild(0).Find("iconMask/icon"));
                game.Click(UserInfo + "UserIconChangePanel/changeButton");
                game.Until(() => game.Find(UserInfo + "UserInfoPanel") != null);
                string sent = Gamelogic.ReqSetUserIcon.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsSetUserIcon)).UserIconId;
                Assert.Contains("\"HeadIconId\":" + User.Me.MyPDData.HeadIconId + ",", sent);

                game.Click(UserInfo + "UserInfoPanel/content/changeFrameButton");
                Transform frames = game.Find(UserInfo + "UserFrameChangePanel/contentBg/userIconScrollRect/Viewport/Content").transform;
                Assert.True(frames.childCount > 0);
                game.Click(UserInfo + "UserFrameChangePanel/closeButton");

                // A notice still showing would take the reward box's place.
                game.Until(() => game.Find(Popup + "MessageBoxPopup(Clone)") == null);
                game.Click(UserInfo + "UserInfoPanel/content/btnPanel/redeemCodeButton");
                game.Type(UserInfo + "RedeemCoodPanel/content/redeemCodeInput", "STANDIN7");
                game.Click(UserInfo + "RedeemCoodPanel/confirmButton");
                game.Until(() => GameRun.Texts(game.Find(Popup + "MessageBoxPopup(Clone)")?.transform).Contains("50"));
                Assert.Equal(730, User.Me.Diamond);
                Assert.Equal("STANDIN7", Gamelogic.ReqGiftCodeRedeem.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsGiftCodeRedeem)).GiftCode);

                game.Click(UserInfo + "UserInfoPanel/content/userServer/changeServerButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIServerListPopup>());
                Transform servers = game.Find(Popup + "ServerListPopup(Clone)/ServerListPanel/content/serverListScrollRect/Viewport/Content").transform;
                Assert.Contains("S2 Ironvale", GameRun.Texts(servers));
                game.Click(Popup + "ServerListPopup(Clone)/ServerListPanel/closeButton");

                game.Click(UserInfo + "UserInfoPanel/content/btnPanel/soundButton");
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UISoundControlPopup>());
                game.Click(Popup + "SoundControlPopup(Clone)/bg/closeButton");
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UIUserInfoPopWindow>());

                // Switching to the other server asks the login server for it, then the game resets and logs in again.
                game.Click(UserInfo + "UserInfoPanel/content/userServer/changeServerButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIServerListPopup>());
                servers = game.Find(Popup + "ServerListPopup(Clone)/ServerListPanel/content/serverListScrollRect/Viewport/Content").transform;
                Transform second = null;
                for (int i = 0; i < servers.childCount; i++)
                {
                    Transform row = servers.GetChild(i);
                    if (row.gameObject.activeSelf && row.Find("serverName").GetComponent<Text>().text == "S2 Ironvale")
                    {
                        second = row;
                    }
                }
                game.Click(second);
                int logins = game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsLogin);
                game.Click(Popup + "ServerListPopup(Clone)/ServerChangePanel/bg/checkButton");
                const string Start = "UICanvas/Dynamic/NormalWindow/LoginWindow(Clone)/startButton";
                game.Until(() => game.Find(Start) != null);
                game.Click(Start);
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsLogin) > logins && game.Find(Menu + "TopPanel/iconBanner/userName") != null);
            }
        }

        // J-F-MENU: the castle's kanban button opens the mascot picker (the table's picture, the owned heroes) and saves
        // the picked hero; the resource dictionary lists the table's gain entries and its go button opens the tower.
        [Fact]
        public void CastleKanbanChangeAndResourceDictionary()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                int kanban = User.Me.LocalConfig.KanBanId;
                game.Click(Castle + "otherBtn/kanbanChangeBtn");
                const string Kanban = Popup + "KanbanChangePopup(Clone)/ChangePanel/bg/";
                Assert.Equal("Guide", game.Text(Kanban + "content/desPanel/desText"));
                Transform heroes = game.Find(Kanban + "content/modelPanel/herosScrollRect/Viewport/Content").transform;
                Assert.Equal(3, heroes.childCount);
                game.Click(heroes.GetChild(1));
                game.Click(Kanban + "changeButton");
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIKanbanChangePopup>());
                Assert.Equal(User.Me.MyHeroList[1].HeroTemplate.BaseConfigId, User.Me.LocalConfig.KanBanId);
                User.Me.LocalConfig.KanBanId = kanban;
                User.Me.SaveConfig();

                game.Click(Castle + "otherBtn/resDicBtn");
                Assert.True(DQWindowManager.Instance.CheckIsOpen<ResourceDicPopupUI>());
                const string Dic = Popup + "ResourceDicPopup(Clone)/bg/content/";
                Assert.Equal("Gold|Diamonds|", GameRun.Texts(game.Find(Dic + "tabScrollPanel").transform));
                Transform entries = game.Find(Dic + "detailScrollPanel/Viewport/Content").transform;
                Assert.Equal("Gold is earned in battle|Climb the trial tower|", GameRun.Texts(entries));
                // The tower entry's go button closes the dictionary and asks for the tower's page.
                game.Click(entries.GetChild(1).Find("goButton"));
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetTrainTowerData));
                Assert.False(DQWindowManager.Instance.CheckIsOpen<ResourceDicPopupUI>());
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITrainTowerWindow>());
            }
        }

        // The server's pushes open their windows: the rolling bulletin shows its text, the lantern shows the table's
        // line with the summoner and the hero's name, a badge level-up opens the new-badge popup; the castle's badge
        // button then opens the badge popup on the table's badge.
        [Fact]
        public void PushedBulletinLanternAndBadgeLevelUpOpenTheirPopups()
        {
            const string Login = "{ \"id\": 111346, \"class\": \"UnReceiveSign\", \"fields\": { \"Type\": 3, \"Amount\": 1 } }";
            const string Pushes = Login
                + ", { \"id\": 112309, \"class\": \"ResNotifyLantern\", \"fields\": { \"LanternType\": 1001, \"UserName\": \"Brannoc\", \"ExShow\": 1001 } }"
                + ", { \"id\": 111011, \"class\": \"SimpleMsg\", \"fields\": { \"Msg\": \"Maintenance at noon\" } }"
                + ", { \"id\": 112310, \"class\": \"ChangeVipCard\", \"fields\": { \"VipCard\": { \"CardType\": 1, \"CardLevel\": 1, \"AllExp\": 300 } } }";
            using (var game = new GameRun(Login, Pushes))
            {
                // The configs are loaded by the time the login popup shows.
                game.Until(() => game.Find(Popup + "SDKLoginPopup(Clone)/bg/checkButton") != null);
                GameConfig.VersionConfig.Enable_PrivilegeBadge = true;
                game.LogIn("tester");
                game.Until(() => DQWindowManager.Instance.GetWindow<UIPrivilegeBadgeGetNewPopup>() != null);
                Assert.Equal("Maintenance at noon", DQWindowManager.Instance.GetWindow<UIServerScrollMsgPopup>().transform.Find("UIContent/TextPart/iconMask/Text").GetComponent<Text>().text);
                string lantern = DQWindowManager.Instance.GetWindow<UIHorseRaceLampPopup>().transform.Find("UIContent/TextPart/iconMask/Text").GetComponent<Text>().text;
                Assert.Equal("Brannoc summoned " + HeroManager.Instance.GetTemplateHeroInfo(1001).LocalName + "!", lantern);
                Assert.Equal(1, User.Me.UserPrivilegeBadgeData[0].PbLevel);
                DQWindowManager.Instance.CloseWindow<UIPrivilegeBadgeGetNewPopup>();

                game.Click(Castle + "topPanel/leftButton/line2/privilegeBadgeBtn/icon");
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UIPrivilegeBadgePopup>());
                GameConfig.VersionConfig.Enable_PrivilegeBadge = false;
            }
        }
    }
}
