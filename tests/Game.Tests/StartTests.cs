/*
 * Runs the game from its start inside GameRun and drives it through the UI as a player would. It
 * clicks nodes found by hierarchy path, waits on frames, and checks labels and the requests the
 * client sent to the servers. GameRun is disposed at the end of each test. Tests that change
 * shared state, such as language or power-save mode, set or restore it themselves. The path
 * constants follow the window layers under UICanvas/Dynamic, and each window name carries Unity's
 * "(Clone)" suffix because the windows are instantiated.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading;
using BELVOLOR;
using MMLib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // The game runs from its start (GameMainUnity) against the stand-in servers, driven through the windows
    // as the Player drives them (J-START-*, J-F-LOGIN, J-F-MENU, J-F-SETTINGS).
    public class StartTests
    {
        /// <summary>
        /// Popups sit under the PopupWindow layer, so several paths below are built from this
        /// prefix.
        /// </summary>
        private const string Popup = "UICanvas/Dynamic/PopupWindow/";
        private const string SdkLogin = Popup + "SDKLoginPopup(Clone)/bg/";
        private const string Menu = "UICanvas/Dynamic/FixedWindow/MenuWindow(Clone)/";
        private const string Castle = "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/";
        private const string UserInfo = Popup + "UserInfoPopup(Clone)/";
        private const string SetName = Popup + "FirstSetNamePopup(Clone)/textBg/";

        [Fact]
        public void LoginReachesTheMenuWithTheServersUserAndTheTimersSendTheirRequests()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                // The server's own user record, so the menu labels are compared with what was
                // sent, not with fixed values.
                JsonElement user = game.ServerUser();
                Assert.Equal(user.GetProperty("UserName").GetString(), game.Text(Menu + "TopPanel/iconBanner/userName"));
                Assert.Equal(user.GetProperty("Curlevel").GetInt32().ToString(), game.Text(Menu + "TopPanel/iconBanner/userLevel"));
                Assert.Equal(user.GetProperty("MoneyData").GetProperty("Diamond").GetInt32().ToString(), game.Text(Menu + "TopPanel/rightPanel/diamondBanner/diamondValue"));
                Assert.NotNull(game.Find(Castle + "ContentPanel/bagButton/icon"));
                Assert.Contains("tester", game.LoginRequests);

                // A castle button reaches its feature's page request (the store: ReqStoreData).
                game.Click(Castle + "ContentPanel/storeButton/icon");
                // Waits until the store request has gone out, since the click only starts it.
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetStoreData));

                // Idle reward every 10 s, chat tags and heartbeat every 30 s.
                game.Frames(31f, 1);
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsHeartBeat));
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetHangUpBaseShow));
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsChatRecentId));
            }
        }

        [Fact]
        public void AFirstLoginGoesThroughTheDialogAndRefusesAnEmptyNameBeforeSettingIt()
        {
            // The test relies on these two UserName fragments leaving the server's user with an
            // empty name, which sends the login into the dialog and the first-name popup.
            using (var game = new GameRun("\"UserName\": \"Ardent\"", "\"UserName\": \"\""))
            {
                // Here the login stops at the dialog's mask instead of the menu.
                game.LogIn("newcomer", Popup + "DialogPopup(Clone)/mask");
                // Each tap on the mask moves the dialog on; after at most 10 taps the name popup
                // should be showing.
                for (int i = 0; i < 10 && game.Find(SetName + "checkButton") == null; i++)
                {
                    game.Click(Popup + "DialogPopup(Clone)/mask");
                }

                game.Click(SetName + "checkButton");
                // An empty name is refused on the client: a message box appears and no SetUserName
                // request is sent.
                Assert.Equal("Please enter a name.", game.Text(Popup + "MessageBoxPopup(Clone)/sample1/bg1/text1"));
                Assert.False(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsSetUserName));

                game.Type(SetName + "InputField", "Newbie");
                game.Click(SetName + "checkButton");
                game.Until(() => game.Find(Menu + "TopPanel/iconBanner/userName") != null);
                Assert.Equal("Newbie", game.Text(Menu + "TopPanel/iconBanner/userName"));
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsSetUserName));
            }
        }

        [Fact]
        public void UserInfoChangesNameAndPowerSaveAndALanguageChangeResetsAndReconnects()
        {
            using (var game = new GameRun())
            {
                // The language chosen earlier: the list offers the other one.
                MMSingleton<LocalizationHelper>.Instance.ChangeLanguage(Language.TW);
                game.LogIn("tester");
                game.Click(Menu + "TopPanel/iconBanner/icon_bg/iconMask/icon");

                game.Click(UserInfo + "UserInfoPanel/content/userNameEditButton");
                game.Type(UserInfo + "UserNameEditPanel/content/userNameEditInputField", "Renamed");
                game.Click(UserInfo + "UserNameEditPanel/content/confirmButton");
                game.Until(() => game.Text(Menu + "TopPanel/iconBanner/userName") == "Renamed");

                // Power-save mode lives in the saved app config, so the old value is restored and
                // saved at the end.
                bool powerSave = GameMain.AppConfigData.IsPowerSaveModeOn;
                game.Click(UserInfo + "UserInfoPanel/content/elecSaveMode/saveModeSelectBar");
                Assert.Equal(!powerSave, GameMain.AppConfigData.IsPowerSaveModeOn);
                // The short notice closes by itself before the next tap.
                game.Until(() => game.Find(Popup + "MessageBoxPopup(Clone)") == null);

                game.Click(UserInfo + "UserInfoPanel/content/btnPanel/languageButton");
                game.Click(Popup + "LanguageListPopup(Clone)/LanguageListPanel/content/languageListScrollRect/Viewport/Content/LanguageInfoItem_0");
                // Logins counted before the confirm, so the wait below needs a new login caused by
                // the language switch.
                int logins = game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsLogin);
                game.Click(Popup + "MessageBoxPopup(Clone)/sample4/bg4/checkBtn4");
                Assert.Equal(Language.CN, MMSingleton<LocalizationHelper>.Instance.CurLanguage);
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsLogin) > logins && game.Find(Menu + "TopPanel/iconBanner/userName") != null);
                // After the reset the user info popup is gone.
                Assert.Null(game.Find(UserInfo + "UserInfoPanel"));
                GameMain.AppConfigData.IsPowerSaveModeOn = powerSave;
                GameMain.SaveAppConfigData();
            }
        }

        // The language list offers both languages; picking the other one asks before the switch.
        [Fact]
        public void TheLanguageListOffersBothLanguages()
        {
            using (var game = new GameRun())
            {
                // With CN current, item 1 is the other language.
                MMSingleton<LocalizationHelper>.Instance.ChangeLanguage(Language.CN);
                game.LogIn("tester");
                game.Click(Menu + "TopPanel/iconBanner/icon_bg/iconMask/icon");
                game.Click(UserInfo + "UserInfoPanel/content/btnPanel/languageButton");
                const string list = Popup + "LanguageListPopup(Clone)/LanguageListPanel/content/languageListScrollRect/Viewport/Content/";
                Assert.Equal("Traditional Chinese", game.Text(list + "LanguageInfoItem_1/name"));
                game.Click(list + "LanguageInfoItem_1");
                Assert.Equal("Change the language? The game will restart.", game.Text(Popup + "MessageBoxPopup(Clone)/sample4/bg4/frame4/text4"));
                // Giving up leaves the language unchanged.
                game.Click(Popup + "MessageBoxPopup(Clone)/sample4/bg4/giveUpBtn4");
                Assert.Equal(Language.CN, MMSingleton<LocalizationHelper>.Instance.CurLanguage);
            }
        }

        // J-START-EXIT: the back key asks whether to quit; the confirm quits the game.
        [Fact]
        public void TheBackKeyAsksWhetherToQuitAndTheConfirmQuits()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                // Escape stands for the back key. A 0.2 s step lets the quit question open.
                Input.PressKey(KeyCode.Escape);
                game.Frames(0.2f);
                Assert.Equal("Quit the game?", game.Text(Popup + "MessageBoxPopup(Clone)/sample4/bg4/frame4/text4"));
                game.Click(Popup + "MessageBoxPopup(Clone)/sample4/bg4/checkBtn4");
                // The confirm only records the quit request on the engine loop.
                Assert.True(EngineLoop.QuitRequested);
            }
        }

        [Fact]
        public void StoppingTheServerShowsTheDisconnectPopupWhoseConfirmResetsAndReconnects()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                // With Down set, the test expects the client to lose the game server.
                game.Down = true;
                string text = Popup + "MessageBoxPopup(Clone)/sample3/bg3/frame3/text3";
                // Each round advances 10 s, then 0.3 s for the popup, for at most six rounds. The
                // loop ends as soon as the popup text exists.
                for (int i = 0; i < 6 && game.Find(text) == null; i++)
                {
                    game.Frames(10f, 1);
                    game.Frames(0.3f);
                }
                Assert.Equal("Lost connection to the game server. Reconnect?", game.Text(text));

                // Cleared before the confirm, so the reconnect can log in again.
                game.Down = false;
                int logins = game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsLogin);
                game.Click(Popup + "MessageBoxPopup(Clone)/sample3/bg3/checkBtn3");
                game.Until(() => game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsLogin) > logins && game.Find(Menu + "TopPanel/iconBanner/userName") != null);
            }
        }
    }
}
