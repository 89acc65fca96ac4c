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
    // The tower, instances, training and king tasks, run from the menu against the stand-in servers.
    public class TowerTests
    {
        private const string Popup = "UICanvas/Dynamic/PopupWindow/";
        private const string SdkLogin = Popup + "SDKLoginPopup(Clone)/bg/";
        private const string Menu = "UICanvas/Dynamic/FixedWindow/MenuWindow(Clone)/";
        private const string Castle = "UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/";
        private const string Homeland = "UICanvas/Dynamic/NormalWindow/HomelandEntranceWindow(Clone)/";

        // J-F-TOWER / J-B-TOWER: the castle's button opens the tower window with its floors (a boss floor's boss opens
        // its detail, a team floor's detail button the team); its buttons open the mystery store (a purchase goes out and its answer applies), the rank (a line opens that user's detail) and
        // the first-pass records; the team popup's pet chooser sets the team's pet; the battle answer starts GameplayTowerFight, which runs to its end and sends
        // ReqTowerBattleWinData; the win popup's next button shows the first-pass reward that came back with it.
        [Fact]
        public void TowerWindowStoreRankAndTheTowerFightWithItsFirstPassReward()
        {
            // At stage 2, where pets join teams.
            using (var game = new GameRun("\"StageId\": 1,", "\"StageId\": 2,"))
            {
                game.LogIn("tester");
                game.Click(Castle + "intendedPanel/banner/trainTowerButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITrainTowerWindow>());
                Assert.True(game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsGetTrainTowerData));
                const string Tower = "UICanvas/Dynamic/NormalWindow/TrainTowerWindow(Clone)/";

                // The floor below is a boss floor: its boss opens the detail with the boss's name, stats and skill
                // from the tables; the current floor's detail button shows its two monsters.
                game.Click(Tower + "content/floor1/enemyPanel/bossShow/bossItem/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITowerBossDetailPopup>());
                const string Boss = Popup + "TowerBossDetailPopup(Clone)/";
                Assert.Equal("Tower Warden", game.Text(Boss + "Bg/bossInfoPanel/bossName"));
                Assert.True(int.Parse(game.Text(Boss + "Bg/bossInfoPanel/attriList/item0/attriValue")) > 0);
                Assert.Equal("Crushing Blow", game.Text(Boss + "Bg/skillList/item0/skillName"));
                game.Click(Boss + "mask");
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UITowerBossDetailPopup>());
                game.Click(Tower + "content/floor2/enemyPanel/enemyList/detailBtn");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIBossMessagePopup>());
                const string Team = Popup + "BossMessagePopup(Clone)/bg/";
                Assert.Equal("Goblin King", game.Text(Team + "content/herosPanel/FrontAddHeroButton2/heroItem/heroNameLabel"));
                Assert.Null(game.Find(Team + "content/herosPanel/BackAddHeroButton3/heroItem"));
                Assert.True(int.Parse(game.Text(Team + "content/teamPower/powerValue")) > 0);
                game.Click(Team + "closeButton");
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIBossMessagePopup>());

                game.Click(Tower + "content/storeButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITowerStorePopup>());
                Transform goods = game.Find(Popup + "MysteryStorePopup(Clone)/bg/content/mysteryGoodsScrollRect/Viewport/Content").transform;
                game.Click(goods.GetChild(0).Find("buyButton"));
                game.Until(() => User.Me.Gold == 30000);
                Assert.Contains(Gamelogic.ReqPurchaseMysteryStore.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsPurchaseMysteryStore)).CommodityId, new[] { 2, 3 });
                DQWindowManager.Instance.CloseWindow<UITowerStorePopup>();

                game.Click(Tower + "bottomPanel/rankListButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIRankingListPopup>());
                Transform ranks = game.Find(Popup + "RankingListPopup(Clone)/bg/content/chamScroll/Viewport/Content").transform;
                Assert.Contains("Sefira", GameRun.Texts(ranks));
                game.Click(GameRun.Row(ranks, "Brannoc"));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFriendSimpleDetailPopup>());
                Assert.Equal("20001", Gamelogic.ReqGetOtherUserDetail.Parser.ParseFrom(game.Payload(11863)).UserId);
                DQWindowManager.Instance.CloseWindow<UIFriendSimpleDetailPopup>();
                DQWindowManager.Instance.CloseWindow<UIRankingListPopup>();

                game.Click(Tower + "content/fistRewardRank");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITowerFirstRewardPopup>());
                // Enable_TowerFirstPass: floor 1 shows who cleared it first, floor 5 (not cleared yet) its reward.
                Transform floors = game.Find(Popup + "TowerFirstPassPopup(Clone)/bg/content/eventScrollRect/Viewport/Content").transform;
                Assert.Equal("Brannoc|Lv.10|Power: 2100|Guild: Stand-ins|Floor 1|", GameRun.Texts(floors.GetChild(0)));
                Assert.Equal("100|Floor 5|", GameRun.Texts(floors.GetChild(1)));
                DQWindowManager.Instance.CloseWindow<UITowerFirstRewardPopup>();

                // The current floor's challenge button opens the team popup; its start button asks for the battle.
                game.Click(Tower + "content/floor2/rewardPanel/rewards/challengeButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISetTeamPosPopup>());
                // Its pet button opens the chooser with "no pet" and the active pet; the pet picked shows its skill
                // and goes back to the team, which is saved with it before the battle.
                game.Click(Popup + "SetTeamPosWindow(Clone)/UpperBg/teamShowPanel/petPanel/change");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIChoosePetPopup>());
                const string Pets = Popup + "ChoosePetPopup(Clone)/bg/";
                Transform petCells = game.Find(Pets + "content/petScrollRect").GetComponent<LoopScrollRect>().content;
                Assert.Equal(2, petCells.childCount);
                game.Click(petCells.GetChild(1).Find("icon"));
                Assert.True(petCells.GetChild(1).Find("selectedFrame").gameObject.activeSelf);
                Assert.False(petCells.GetChild(0).Find("selectedFrame").gameObject.activeSelf);
                PetInfo pet = User.Me.MyPetList[0];
                Assert.Equal(string.Format(pet.ActiveSkillInfo.LocalDes, pet.ActiveSkillInfo.ExtraParams[0] * User.Me.TamerLevel), game.Text(Pets + "content/desPanel/desText"));
                game.Click(Pets + "selectButton");
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIChoosePetPopup>());
                GameObject start = DQWindowManager.Instance.GetWindow<UISetTeamPosPopup>().transform.Find("startFightButton").gameObject;
                game.Until(() => EventSystem.SimulateClick(start), 5f);
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsStartTowerBattle));
                Assert.Equal(1, Gamelogic.ReqUpdateHeroTeamPos.Parser.ParseFrom(game.Payload(Message.NetworkProtocol.ReqUpdateHeroTeamPosition)).TeamData.PetId);
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsTowerFloorWin), 120f);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITowerResultPopup>());
                Assert.Equal(750, User.Me.Diamond);
                game.Click(Popup + "TowerResultPopup(Clone)/content/winPopup/NextButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITowerFirstPassRewardPopup>());
                Assert.Contains("50", GameRun.Texts(game.Find(Popup + "TowerFirstPassRewardPopup(Clone)/bg/content/rewardList").transform));
            }
        }

        // The boss detail shows one skill row per skill of the boss; the other rows are hidden.
        [Fact]
        public void TheTowerBossDetailShowsOnlyTheBossSkills()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Castle + "intendedPanel/banner/trainTowerButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITrainTowerWindow>());
                game.Click("UICanvas/Dynamic/NormalWindow/TrainTowerWindow(Clone)/content/floor1/enemyPanel/bossShow/bossItem/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITowerBossDetailPopup>());
                Transform skills = game.Find(Popup + "TowerBossDetailPopup(Clone)/Bg/skillList").transform;
                Assert.Equal("Crushing Blow", game.Text(Popup + "TowerBossDetailPopup(Clone)/Bg/skillList/item0/skillName"));
                Assert.Null(GameRun.ActiveChild(skills, 1));
            }
        }

        // J-F-INSTANCE / J-B-INSTANCE: the castle's button opens the instance window; an instance's challenge button and
        // the team popup ask for the battle, whose answer starts GameplayInstanceFight, which runs to its end and sends
        // ReqInstanceWinData; the win popup's continue button leads back to the window. The sweep of the passed gold
        // instance 1001 (titled by its id) opens its popup with its gold and takes one attempt.
        [Fact]
        public void InstanceFightFromTheWindowAndTheSweep()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Castle + "intendedPanel/banner/instanceButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIInstanceWindow>());
                game.Frames(0.3f);
                const string Instance = "UICanvas/Dynamic/NormalWindow/InstanceWindow(Clone)/allContent/content/";
                const string Rows = Instance + "InstanceSelection/InstanceVerticalRect/Viewport/Content";
                Assert.Equal("2/2", game.Text(Instance + "challengeRemain/valueBg/value"));
                Assert.Contains("Gold Instance 1|", GameRun.Texts(game.Find(Rows).transform.GetChild(0)));

                game.Click(game.Find(Rows).transform.GetChild(0).Find("challengeButton"));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UISetTeamPosPopup>());
                GameObject start = DQWindowManager.Instance.GetWindow<UISetTeamPosPopup>().transform.Find("startFightButton").gameObject;
                game.Until(() => EventSystem.SimulateClick(start), 5f);
                game.Until(() => game.Requested((int)Gamelogic.MsgId.EMsgToGsfromCsInstanceWin), 120f);
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIInstanceWinPopup>());
                Assert.Equal(680, User.Me.Diamond);
                Assert.Equal(1001, Gamelogic.ReqStartInstance.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsStartInstanceBattle)).InstId);
                game.Click(Popup + "InstanceWinPopup(Clone)/continueButton");
                game.Until(() => game.Find(Rows) != null && DQWindowManager.Instance.CheckIsOpen<UIInstanceWindow>(), 30f);
                game.Frames(0.3f);

                Transform rows = game.Find(Rows).transform;
                game.Click(rows.GetChild(0).Find("rushButton"));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIInstanceRushWinPopup>());
                Assert.Equal(1001, Gamelogic.ReqStartInstance.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsStartInstanceSweep)).InstId);
                Assert.Contains("500", GameRun.Texts(game.Find(Popup + "InstanceRushPopup(Clone)").transform));
                Assert.Equal("1/2", game.Text(Instance + "challengeRemain/valueBg/value"));
                Assert.Equal(25500, User.Me.Gold);
                Assert.Equal(680, User.Me.Diamond);
            }
        }

        // Enable_HeroFragInstance: the instance window's fragment tab, its dot lit by the login's count, lists the two
        // fragment instances with their hero fragments; each sweep brings its own hero's fragments and takes one of the
        // tab's attempts; with none left (the answer of a last sweep) the next is refused.
        [Fact]
        public void FragmentInstanceSweepsTwoInstancesUntilNoAttemptIsLeft()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Castle + "intendedPanel/banner/instanceButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIInstanceWindow>());
                const string Instance = "UICanvas/Dynamic/NormalWindow/InstanceWindow(Clone)/allContent/content/";
                game.Click(Instance + "InstanceSelection/fragInstanceTab");
                Assert.NotNull(game.Find(Instance + "InstanceSelection/fragInstanceTab/new_dot"));
                Transform rows = game.Find(Instance + "InstanceSelection/InstanceVerticalRect/Viewport/Content").transform;
                foreach (var (i, remain, frags1002) in new[] { (1, 1, 0), (2, 1, 5), (1, 0, 5) })
                {
                    if (remain == 0)
                    {
                        string last = game.Answer("ResStartInstanceSweep?InstId=3001");
                        game.Answer("ResStartInstanceSweep?InstId=3001", last.Replace("\"InstRemainder\": 1", "\"InstRemainder\": 0"));
                    }
                    game.Click(GameRun.Row(rows, "Fragment Instance " + i).Find("rushButton"));
                    game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIInstanceRushWinPopup>());
                    Assert.Equal(3000 + i, Gamelogic.ReqStartInstance.Parser.ParseFrom(game.Payload((int)Gamelogic.MsgId.EMsgToGsfromCsStartInstanceSweep)).InstId);
                    Assert.Equal(50, User.Me.GetFragNum(1001));
                    Assert.Equal(frags1002, User.Me.GetFragNum(1002));
                    Assert.Equal(25000, User.Me.Gold);
                    Assert.Equal(remain + "/2", game.Text(Instance + "challengeRemain/valueBg/value"));
                    DQWindowManager.Instance.CloseWindow<UIInstanceRushWinPopup>();
                }
                game.Click(GameRun.Row(rows, "Fragment Instance 1").Find("rushButton"));
                Assert.Equal("No attempts left.", game.Text(Popup + "MessageBoxPopup(Clone)/sample1/bg1/text1"));
                Assert.Equal(3, game.Count((int)Gamelogic.MsgId.EMsgToGsfromCsStartInstanceSweep));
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
                // No opener from the menu: the castle's otherBtn/trainingBtn has the handler, but the castle's
                // RefreshUI always hides it, and only the field's own result popup opens the field again.
                Assert.Null(game.Find(Castle + "otherBtn/trainingBtn"));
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

                // The result popup shows each side's three heroes; its detail button shows the fight's stats and its
                // confirm button leads back to the training field.
                const string Result = Popup + "TrainFieldResultPopup(Clone)/";
                game.Until(() => game.Find(Result + "confirmButton") != null);
                Transform part = game.Find(Result + "content/winPopup") != null ? game.Find(Result + "content/winPopup").transform : game.Find(Result + "content/losePopup").transform;
                foreach (string side in new[] { "mainPart/userLeft/userName", "mainPart/userRight/userName" })
                {
                    Transform heroes = part.Find(side);
                    int shown = 0;
                    for (int i = 0; i < heroes.childCount; i++)
                    {
                        shown += heroes.GetChild(i).gameObject.activeSelf ? 1 : 0;
                    }
                    Assert.Equal(3, shown);
                }
                game.Click(Result + "detailBtn");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIFightResultDetailPopup>());
                DQWindowManager.Instance.CloseWindow<UIFightResultDetailPopup>();
                game.Click(Result + "confirmButton");
                game.Until(() => game.Find(Field + "startBattleButton") != null, 30f);
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UITrainFieldResultPopup>());
                Assert.Equal(requests, game.RequestCount(other));
            }
        }

        // J-F-KINGTASK: the castle's button opens the king task window with the server's tasks; a task is started with two
        // heroes picked on the picker's "All" tab (refused with none), one locked, a new one bought with a ticket and
        // started with the auto-put team, another sped up, a finished one
        // claimed (a 7-star one opens the rating popup in packages that ask for ratings) and the list refreshed.
        [Fact]
        public void KingTasksAreLockedStartedSpedUpClaimedAndRefreshed()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                int packageId = GameConfig.VersionConfig.PackageId;
                GameConfig.VersionConfig.PackageId |= 256;
                try
                {
                    game.Click(Castle + "intendedPanel/banner/kingRewardButton/icon");
                    game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIKingTaskWindow>());
                    game.Frames(0.3f);
                    const string Win = "UICanvas/Dynamic/NormalWindow/KingTaskWindow(Clone)/content/";
                    Transform list = game.Find(Win + "bg/content/scrollBg/Scroll View/Viewport/Content").transform;
                    Assert.Contains("Escort the caravan", GameRun.Texts(list));

                    game.Click(GameRun.Row(list, "Escort the caravan").Find("Waiting/detailButton"));
                    game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIKingTaskSelectHeroPopup>());
                    const string Pick = Popup + "KingTaskSelectHeroPopup(Clone)/";
                    game.Click(Pick + "Bg/startButton");
                    Assert.False(game.Requested(Message.NetworkProtocol.ReqKingTaskStart));
                    game.Click(Pick + "heroShowPanel/topBarNation/item0");
                    Transform heroes = game.Find(Pick + "heroShowPanel/heroSelectScroll/Viewport/Content").transform;
                    foreach (HeroInfo hero in User.Me.GetHeroes())
                    {
                        Assert.Contains(hero.HeroTemplate.LocalTitle, GameRun.Texts(heroes));
                    }
                    game.Click(heroes.GetChild(0).Find("heroIcon"));
                    game.Click(heroes.GetChild(1).Find("heroIcon"));
                    game.Click(Pick + "Bg/startButton");
                    game.Until(() => !DQWindowManager.Instance.CheckIsOpen<UIKingTaskSelectHeroPopup>());
                    Assert.Equal(2, Gamelogic.ReqKingTaskStart.Parser.ParseFrom(game.Payload(Message.NetworkProtocol.ReqKingTaskStart)).HeroIdList.Count);

                    game.Click(GameRun.Row(list, "Escort the caravan").Find("Waiting/lockButton"));
                    game.Until(() => game.Requested(Message.NetworkProtocol.ReqSetKingTaskLock));
                    Gamelogic.ReqSetKingTaskLock locking = Gamelogic.ReqSetKingTaskLock.Parser.ParseFrom(game.Payload(Message.NetworkProtocol.ReqSetKingTaskLock));
                    Assert.True(locking.Status);
                    Assert.Equal(1, locking.TaskId);

                    game.Click(Win + "bg/content/useTicketButton");
                    game.Until(() => GameRun.Texts(list).Contains("Guard the bridge"));
                    Assert.Equal("2", game.Text(Win + "buttonBar/ticketNumButton/ticketNumBg/ticketNumLabel"));

                    game.Click(GameRun.Row(list, "Guard the bridge").Find("Waiting/detailButton"));
                    game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIKingTaskSelectHeroPopup>());
                    game.Click(Pick + "Bg/autoPutButton");
                    game.Click(Pick + "Bg/startButton");
                    game.Until(() => !DQWindowManager.Instance.CheckIsOpen<UIKingTaskSelectHeroPopup>());
                    Assert.NotEmpty(Gamelogic.ReqKingTaskStart.Parser.ParseFrom(game.Payload(Message.NetworkProtocol.ReqKingTaskStart)).HeroIdList);

                    game.Click(Win + "bg/content/doingTaskTag");
                    Assert.Contains("Guard the bridge", GameRun.Texts(list));
                    Assert.True(GameRun.Row(list, "Scout the border").Find("Doing").gameObject.activeSelf);
                    game.Click(GameRun.Row(list, "Scout the border").Find("Doing/quickFinishButton"));
                    game.Until(() => User.Me.Diamond == 660);
                    game.Until(() => GameRun.Row(list, "Scout the border").Find("Finished").gameObject.activeSelf);

                    game.Click(GameRun.Row(list, "Hunt the wolves").Find("Finished/finishButton"));
                    game.Until(() => DQWindowManager.Instance.CheckIsOpen<global::UIReqRatePopup>());
                    Assert.True(DQWindowManager.Instance.CheckIsOpen<UIMessageBoxPopup>());
                    Assert.Equal(26000, User.Me.Gold);
                    Assert.DoesNotContain("Hunt the wolves", GameRun.Texts(list));
                    game.Click(Popup + "ReqRatePopup(Clone)/bg/laterBtn");
                    Assert.False(DQWindowManager.Instance.CheckIsOpen<global::UIReqRatePopup>());
                    DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();

                    game.Click(Win + "bg/content/waitingTaskTag");
                    game.Click(Win + "buttonBar/refreshButton");
                    game.Until(() => GameRun.Texts(list).Contains("Clear the mine"));
                    Assert.Contains("Find the relic", GameRun.Texts(list));
                    Assert.Equal(640, User.Me.Diamond);
                }
                finally
                {
                    GameConfig.VersionConfig.PackageId = packageId;
                }
            }
        }

        // J-F-GODDESS: at stage 3 the castle's homeland button opens the homeland, whose goddess button asks for the
        // page; the answer opens the temple with its slots; a hero goes into the empty slot through the picker, another comes out (its slot cools down), the
        // cool-down is cleared, the goddess levels up and a slot is unlocked, each through its popup.
        [Fact]
        public void GoddessTempleAddsAndRemovesHeroesLevelsUpAndUnlocksSlots()
        {
            using (var game = new GameRun("\"StageId\": 1,", "\"StageId\": 3,"))
            {
                game.LogIn("tester");
                game.Click(Castle + "ContentPanel/homelandButton/icon");
                game.Until(() => game.Find(Homeland + "content/bar/goddessBtn") != null);
                game.Click(Homeland + "content/bar/goddessBtn");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGoddessTempleWindow>());
                Assert.True(game.Requested(0x2b74));
                game.Frames(0.3f);
                const string Temple = "UICanvas/Dynamic/NormalWindow/GoddessTempleWindow(Clone)/content/";
                Transform slots = game.Find(Temple + "studentPanel/bagScrollView/Viewport/Content").transform;
                Assert.True(slots.GetChild(0).Find("heroItem").gameObject.activeSelf);
                Assert.True(slots.GetChild(2).Find("empty/lock").gameObject.activeSelf);

                game.Click(slots.GetChild(1).Find("empty/add"));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGoddessSelectHeroPopup>());
                game.Click(Popup + "GoddessTempleSelectedHeroPopup(Clone)/Bg/selectButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGoddessAddHeroPopup>());
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIGoddessSelectHeroPopup>());
                Assert.True(slots.GetChild(1).Find("heroItem").gameObject.activeSelf);
                Assert.True(User.Me.GetHeroById(Gamelogic.ReqUpdateResonanceInfo.Parser.ParseFrom(game.Payload(0x2b6e)).HeroId).UserData.IsResonance);
                DQWindowManager.Instance.CloseWindow<UIGoddessAddHeroPopup>();

                // The removal's answer leaves the slot cooling down for ten minutes.
                game.Click(slots.GetChild(0).Find("heroItem/icon"));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGoddessRemoveHeroPopup>());
                game.Click(Popup + "GoddessRemovePopup(Clone)/bg/confirmButton");
                game.Until(() => !DQWindowManager.Instance.CheckIsOpen<UIGoddessRemoveHeroPopup>());
                Assert.False(Gamelogic.ReqUpdateResonanceInfo.Parser.ParseFrom(game.Payload(0x2b6e)).IsAddResonance);
                game.Until(() => slots.GetChild(0).Find("empty/cdRemain").gameObject.activeSelf);

                game.Click(slots.GetChild(0).Find("empty"));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGoddessBoxClearCdPopup>());
                game.Click(Popup + "GoddessClearBoxCdPopup(Clone)/bg/confirmButton");
                game.Until(() => !slots.GetChild(0).Find("empty/cdRemain").gameObject.activeSelf);
                Assert.Equal(670, User.Me.Diamond);

                game.Click(Temple + "goddessPanel/levelUpBar/levelCostPanel/levelUpButton");
                game.Until(() => User.Me.Gold == 23000);
                Assert.Equal("Lv.11", game.Text(Temple + "goddessPanel/infoBar/level"));

                game.Click(Temple + "capacity/addButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIGoddessUnlockBoxPopup>());
                game.Click(Popup + "GoddessUnlockBoxPopup(Clone)/bg/confirmButton");
                game.Until(() => User.Me.Diamond == 580);
                game.Until(() => !slots.GetChild(2).Find("empty/lock").gameObject.activeSelf);
            }
        }

        // J-F-PET: at stage 3 the castle's homeland button opens the homeland, whose pet button opens the pet window
        // listing the pets; the tamer level-up,
        // the star-up (refused short of fragments), the halo and talent level-ups, the talent wash and the rebirth of
        // both pets (preview, then confirmed) each go out and their answers show in the windows.
        [Fact]
        public void PetWindowLevelsTheTamerAndUpgradesAPet()
        {
            using (var game = new GameRun("\"StageId\": 1,", "\"StageId\": 3,"))
            {
                game.LogIn("tester");
                game.Click(Castle + "ContentPanel/homelandButton/icon");
                game.Until(() => game.Find(Homeland + "content/bar/PetButton") != null);
                game.Click(Homeland + "content/bar/PetButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIPetWindow>());
                game.Frames(0.3f);
                Assert.Equal(2, User.Me.MyPetList.Count);
                PetInfo pet = User.Me.MyPetList.Find(p => p.Template.BaseId == 1);
                Assert.Equal(2, pet.UserData.Star);
                Transform pets = DQWindowManager.Instance.GetWindow<UIPetWindow>().transform.Find("content/bg/petContentScroll/Viewport/Content");
                Assert.Contains("Frost Owl", GameRun.Texts(pets));
                // Level 0 costs 1,000 gold: it goes out and the answer raises the tamer; level 1 costs 100,000: refused.
                const string Tamer = "UICanvas/Dynamic/NormalWindow/PetWindow(Clone)/content/bg/tamerPanel/bg/";
                game.Click(Tamer + "notReachMaxLevel/levelUpButton");
                game.Until(() => User.Me.TamerLevel == 1);
                Assert.Equal("1", game.Text(Tamer + "nameBg/levelBg/levelLabel"));
                game.Click(Tamer + "notReachMaxLevel/levelUpButton");
                game.Frames(0.3f);
                Assert.Equal(1, game.Count(11150));

                // Pet 1 has 12 of the 30 fragments its star-up needs: refused. Pet 2 has the 10 it needs: activated.
                game.Click(GameRun.Row(pets, "Ember Fox").Find("starUpButton"));
                Assert.False(game.Requested(11151));
                game.Click(GameRun.Row(pets, "Frost Owl").Find("activateButton"));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIPetStarUpPopup>());
                Assert.Equal(1, User.Me.MyPetList.Find(p => p.Template.BaseId == 2).UserData.Star);
                Assert.Equal("0/20", GameRun.Row(pets, "Frost Owl").Find("countBar/progressLabel").GetComponent<Text>().text);
                DQWindowManager.Instance.CloseWindow<UIPetStarUpPopup>();

                game.Click(GameRun.Row(pets, "Ember Fox").Find("detailButton"));
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIPetDetailWindow>());
                const string Detail = "UICanvas/Dynamic/NormalWindow/PetDetailWindow(Clone)/content/";
                game.Click(Detail + "contentPanel/BottomHalf/haloBottom/unlocked/levelUpButton");
                game.Until(() => pet.PetHalos[0].UserData.Level == 2);
                Assert.Equal(24000, User.Me.Gold);
                game.Click(Detail + "topPanel/talentButton");
                game.Click(Detail + "contentPanel/BottomHalf/talentBottom/hasTalent/levelUpButton");
                game.Until(() => pet.PetTalents[0].UserData.Level == 2);
                game.Click(Detail + "contentPanel/BottomHalf/talentBottom/hasTalent/washButton");
                game.Until(() => pet.PetTalents[0].Template.BaseId == 2);
                game.Frames(0.2f);
                Assert.Equal(pet.PetTalents[0].Template.LocalName, game.Text(Detail + "contentPanel/BottomHalf/talentBottom/hasTalent/infoBar/talentName"));

                // The rebirth: the preview answer opens the popup with its cost; the confirmed one resets the pet.
                game.Click(Detail + "contentPanel/TopHalf/petModelPanel/rebirthButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIPetRebirthPopup>());
                Assert.Equal("50", game.Text(Popup + "PetRebirthPopup(Clone)/Bg/comfirmButton/costShow/value"));
                game.Click(Popup + "PetRebirthPopup(Clone)/Bg/comfirmButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIMessageBoxPopup>() && !DQWindowManager.Instance.CheckIsOpen<UIPetRebirthPopup>());
                pet = User.Me.MyPetList.Find(p => p.Template.BaseId == 1);
                Assert.Equal(0, pet.PetHalos[0].UserData.Level);
                Assert.Equal(24500, User.Me.Gold);
                Assert.Equal(2, game.Count(11156));
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();

                // Pet 2 from the detail window's pet row: its closed preview leaves it as it is; the confirmed rebirth
                // takes it back to its base.
                game.Answer("ResPetReset", "{ \"NewPet\": { \"PetBaseId\": 2, \"Star\": 1, \"HaloLevelList\": [ 0, 0, 0, 0, 0 ], \"TalentList\": [ { \"SelfTalentId\": 2, \"TalentBaseId\": 2, \"Level\": 0 } ] }, \"Gold\": 25000, \"CurDiamond\": 580, \"ResetConsume\": { \"Type\": 2, \"Num\": 50 } }");
                Transform petRow = game.Find(Detail + "contentPanel/PetList/PetScroll/Viewport/Content").transform;
                game.Click(petRow.GetChild(User.Me.MyPetList.FindAll(p => p.IsActived).FindIndex(p => p.Template.BaseId == 2)).Find("petIcon"));
                Assert.Equal("Frost Owl", game.Text(Detail + "contentPanel/TopHalf/petModelPanel/petName"));
                game.Click(Detail + "contentPanel/TopHalf/petModelPanel/rebirthButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIPetRebirthPopup>());
                game.Click(Popup + "PetRebirthPopup(Clone)/Bg/closeButton");
                Assert.Equal(1, Gamelogic.ReqPetReset.Parser.ParseFrom(game.Payload(11156)).Type);
                Assert.Equal(1, User.Me.MyPetList.Find(p => p.Template.BaseId == 2).PetHalos[0].UserData.Level);
                game.Click(Detail + "contentPanel/TopHalf/petModelPanel/rebirthButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIPetRebirthPopup>());
                game.Click(Popup + "PetRebirthPopup(Clone)/Bg/comfirmButton");
                game.Until(() => User.Me.MyPetList.Find(p => p.Template.BaseId == 2).PetHalos[0].UserData.Level == 0);
                Assert.Equal(2, Gamelogic.ReqPetReset.Parser.ParseFrom(game.Payload(11156)).UserPetId);
                Assert.Equal(580, User.Me.Diamond);
            }
        }
    }
}
