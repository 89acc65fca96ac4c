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
    // Issue 16: the tower, instances, training and king tasks, run from the menu against the stand-in servers.
    public class TowerTests
    {
        private const string Popup = "UICanvas/Dynamic/PopupWindow/";
        private const string SdkLogin = Popup + "SDKLoginPopup(Clone)/bg/";
        private const string Menu = "UICanvas/Dynamic/FixedWindow/MenuWindow(Clone)/";

        // J-F-TOWER / J-B-TOWER: the page answer opens the tower window with its floors; the battle answer starts
        // GameplayTowerFight, which runs to its end and sends ReqTowerBattleWinData; the win answer shows the result.
        [Fact]
        public void TowerWindowOpensAndTheTowerFightEndsWithTheWinRequest()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                CS2GSHandler.ReqTrainTowerPageData();
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITrainTowerWindow>());
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetTrainTowerData));

                CS2GSHandler.ReqTowerBattle(0);
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsTowerFloorWin), 120f);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITowerResultPopup>());
            }
        }

        // J-F-TOWER: the mystery store and a purchase, the rank, the first-pass records and another user's detail.
        [Fact]
        public void TowerStoreRankFirstPassAndUserDetailOpenTheirPopups()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                CS2GSHandler.ReqMysteryStorePageData();
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITowerStorePopup>());
                CS2GSHandler.ReqBuyMysteryGoods(2);
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsPurchaseMysteryStore));
                game.Until(() => User.Me.Gold == 30000);
                DQWindowManager.Instance.CloseWindow<UITowerStorePopup>();

                CS2GSHandler.ReqTowerRankPageData(0);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIRankingListPopup>());
                Assert.Contains("Sefira", Texts(DQWindowManager.Instance.GetWindow<UIRankingListPopup>().transform));
                CS2GSHandler.ReqRankUserDetail("20001");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFriendSimpleDetailPopup>());
                Assert.True(game.Requested(11863));

                CS2GSHandler.ReqTowerFirstPassData(0);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITowerFirstRewardPopup>());
            }
        }

        // J-F-INSTANCE / J-B-INSTANCE: the page answer opens the instance window; the battle answer starts
        // GameplayInstanceFight, which runs to its end and sends ReqInstanceWinData; the win answer opens the win popup.
        [Fact]
        public void InstanceWindowOpensAndTheInstanceFightEndsWithTheWinRequest()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                CS2GSHandler.ReqInstancePageData();
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIInstanceWindow>());
                // The sweep of a passed instance: its answer opens the sweep popup.
                CS2GSHandler.ReqInstanceRunshData(101);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIInstanceRushWinPopup>());
                DQWindowManager.Instance.CloseWindow<UIInstanceRushWinPopup>();

                CS2GSHandler.ReqInstanceStarBattleData(101);
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsInstanceWin), 120f);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIInstanceWinPopup>());
            }
        }

        // J-F-TRAINING / J-B-TRAINING: starting with no teams is refused; teams built in the picker go to the local
        // config; GameplayTraining runs to its end with no request to the server and shows the result popup.
        [Fact]
        public void TrainingFieldRefusesEmptyTeamsAndFightsBuiltTeamsWithoutTheServer()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                const string Field = "UICanvas/Dynamic/NormalWindow/TrainFieldWindow(Clone)/content/";
                DQWindowManager.Instance.OpenWindow<UITrainFieldWindow>(null);
                game.Until(() => game.Find(Field + "startBattleButton") != null);
                game.Click(Field + "startBattleButton");
                game.Frames(0.5f);
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIFightWindow>());

                foreach (string side in new[] { "userHeroPanel", "emeryPanel" })
                {
                    game.Click(Field + side + "/adjustButton");
                    Assert.True(DQWindowManager.Instance.CheckIsOpen<UISelectTrainTeamPopup>());
                    foreach (ITeamPosHero hero in HUSingleton<HeroManager>.Instance.GetAllAvailableHeroes())
                    {
                        HUSingleton<MMMessageSystem>.Instance.CastEvent(this, new ChooseTrainTeamHeroEventArgs(hero));
                    }
                    game.Click("UICanvas/Dynamic/PopupWindow/SelectTrainTeamPopup(Clone)/Bg/saveButton");
                }
                Assert.Equal(3, User.Me.LocalTrainConfig.MyTrainTeam.Count);
                Assert.Equal(3, User.Me.LocalTrainConfig.EnemyTrainTeam.Count);

                // The menu's timers (idle reward, chat tags, heartbeat, power) keep asking; nothing else goes out.
                Func<int, bool> other = r => r != (int)Gamelogic.MsgId.EMsgToGsfromCsHeartBeat && r != (int)Gamelogic.MsgId.EMsgToGsfromCsGetHangUpBaseShow
                    && r != (int)Gamelogic.MsgId.EMsgToGsfromCsChatRecentId && r != (int)Gamelogic.MsgId.EMsgToGsfromCsUpdateFighterPower;
                int requests = game.RequestCount(other);
                game.Click(Field + "startBattleButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITrainFieldResultPopup>(), 120f);
                Assert.Equal(requests, game.RequestCount(other));
            }
        }

        // J-F-KINGTASK: the task answer opens the king task window with one line per task.
        [Fact]
        public void KingTaskWindowListsTheServersTasks()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                CS2GSHandler.ReqGetKingTaskData();
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIKingTaskWindow>());
                game.Frames(0.3f);
                Transform win = DQWindowManager.Instance.GetWindow<UIKingTaskWindow>().transform;
                Assert.Contains("Escort the caravan", Texts(win));
                // The other tab: the tasks under way and the finished ones.
                EventSystem.SimulateClick(win.Find("content/bg/content/doingTaskTag").gameObject);
                game.Frames(0.3f);
                Assert.Contains("Scout the border", Texts(win));
                Assert.Contains("Hunt the wolves", Texts(win));
            }
        }

        // J-F-GODDESS: the page answer opens the goddess temple with its slots.
        [Fact]
        public void GoddessTempleOpensWithItsSlots()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                CS2GSHandler_Goddess.ReqGoddessMainPage();
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGoddessTempleWindow>());
                game.Frames(0.3f);

                // A hero into the second slot, the level-up, a slot unlocked, a cool-down cleared.
                CS2GSHandler_Goddess.ReqAddHero(2, 1, true);
                game.Until(() => GS2CSHandler.BlackBoard.GetInt("ResonanceBoxHeroId") == 2);
                CS2GSHandler_Goddess.ReqGoddessLevelUp();
                game.Until(() => User.Me.Gold == 23000);
                CS2GSHandler_Goddess.ReqUnlockBox();
                game.Until(() => User.Me.Diamond == 580);
                CS2GSHandler_Goddess.ReqClearBoxCd(0);
                game.Until(() => game.Requested(0x2b75));
            }
        }

        // J-F-PET: the homeland entrance and the pet window open; the tamer level-up goes out and its answer applies.
        [Fact]
        public void PetWindowOpensAndTheTamerLevelsUp()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                DQWindowManager.Instance.OpenWindow<UIHomelandEntranceWindow>(null);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIHomelandEntranceWindow>());
                DQWindowManager.Instance.OpenWindow<UIPetWindow>(new UIPetWindowData());
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIPetWindow>());
                game.Frames(0.3f);
                Assert.Equal(2, User.Me.MyPetList.Count);
                Assert.Equal(2, User.Me.MyPetList[0].UserData.Star);
                Transform pets = DQWindowManager.Instance.GetWindow<UIPetWindow>().transform.Find("content/bg/petContentScroll");
                Assert.Contains("Pet_Name_2", Texts(pets));
                // Level 0 costs 1,000 gold: it goes out and the answer raises the tamer; level 1 costs 100,000: refused.
                const string Tamer = "UICanvas/Dynamic/NormalWindow/PetWindow(Clone)/content/bg/tamerPanel/bg/";
                game.Click(Tamer + "notReachMaxLevel/levelUpButton");
                game.Until(() => User.Me.TamerLevel == 1);
                Assert.Equal("1", game.Text(Tamer + "nameBg/levelBg/levelLabel"));
                game.Click(Tamer + "notReachMaxLevel/levelUpButton");
                game.Frames(0.3f);
                Assert.Equal(1, game.Count(11150));
            }
        }

        private static string Texts(Transform root)
        {
            var sb = new System.Text.StringBuilder();
            foreach (Text t in root.GetComponentsInChildren<Text>())
            {
                sb.Append(t.text).Append('|');
            }
            return sb.ToString();
        }
    }
}
