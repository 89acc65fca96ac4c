using BELVOLOR;
using Gamelogic;
using MMLib;
using UnityEngine.EventSystems;
using Xunit;

namespace Game.Tests
{
    // The main stage from the menu's fight window: idle battle, idle rewards, boss challenge and stage pass,
    // the new user's guide, and the anti-cheat check of the boss win.
    public class StageTests
    {
        private const string Popup = "UICanvas/Dynamic/PopupWindow/";
        private const string Menu = "UICanvas/Dynamic/FixedWindow/MenuWindow(Clone)/";
        private const string Fight = "UICanvas/Dynamic/NormalWindow/FightWindow(Clone)/";
        private const string Common = Fight + "topBanner/commonState/";
        private const string Guider = "UICanvas/Guider/GuiderWindow(Clone)/";

        // J-F-STAGE / J-B-MAIN: the fight window shows the stage of the idle battle; its idle reward button claims the
        // base reward into the user's gold and then the idle drops, its fast fight button opens the fast fight page
        // and fights; hang-up boxes open; its drop hint and mini map open the stage drop popup and the big map; the
        // challenge button opens the team popup (skill order saved there), whose start button sends
        // ReqChallengeStageBoss; the boss fight runs to a win, which sends ReqPassStage and opens the win popup (and, at
        // a chapter's last stage, the chapter pass popup); its continue button returns to the idle battle, whose monster
        // fights go on to their kills.
        [Fact]
        public void BossChallengeFromTheFightWindowPassesTheStageAndTheIdleBattleGoesOn()
        {
            using (var game = new GameRun("\"StageId\": 1,", "\"StageId\": 3,"))
            {
                game.LogIn("tester");
                game.Click(Menu + "BottomPanel/fightButton");
                Assert.Equal("Stage 1-3", game.Text(Common + "stage/stageName"));
                game.Click(Common + "dropInfo/dropHint");
                Assert.True(DQWindowManager.Instance.CheckIsOpen<UIStageDropPopup>());
                DQWindowManager.Instance.CloseWindow<UIStageDropPopup>();
                Assert.Equal(EGameplayType.Main, HUSingleton<WorldManager>.Instance.CurrentGameplay.GameplayType);

                // The idle reward so far (ReqBasicIdleReward) shows on the drop line.
                game.Until(() => game.Text(Common + "dropInfo/goldLine/goldGetLabel") == "120");
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsGetHangUpBaseShow));
                Assert.Equal(25000d, User.Me.Gold);
                game.Click(Common + "getDropRewardBtn");
                game.Until(() => User.Me.Gold == 25120d);
                Assert.Equal(680, User.Me.Diamond);
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsGetHangUpBaseRewards));
                // The base reward is followed by the idle drops' preview (ReqOtherIdleReward); its confirm claims them.
                game.Until(() => game.Text(Popup + "MessageBoxPopup(Clone)/sample6/bg6/title6") == "Idle Drops");
                game.Click(Popup + "MessageBoxPopup(Clone)/sample6/bg6/checkBtn6");
                game.Until(() => User.Me.Gold == 25240d);
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsGetHangUpDropRewards));

                // Fast fight: the page shows the fights left; a fight (ReqDoFastFight) opens its result popup.
                game.Click(Common + "fastFightBtn");
                Assert.Equal("Times left: 3", game.Text(Popup + "FastFightPopup(Clone)/StageDrop/remainChanceCount"));
                game.Click(Popup + "FastFightPopup(Clone)/StageDrop/fastFightButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<FastFightResultPopup>());
                Assert.Equal(25720d, User.Me.Gold);
                Assert.Equal(680, User.Me.Diamond);
                DQWindowManager.Instance.CloseWindow<FastFightResultPopup>();
                // The answer priced the next fight above the user's 680 diamonds: it is refused before any request,
                // with the not-enough-diamonds box.
                Assert.Equal("800", game.Text(Popup + "FastFightPopup(Clone)/StageDrop/fastFightButton/costBg/value"));
                game.Until(() => !DQWindowManager.Instance.CheckIsOpen<UIMessageBoxPopup>());
                game.Click(Popup + "FastFightPopup(Clone)/StageDrop/fastFightButton");
                Assert.Equal(1, game.Count((int)MsgId.EMsgToGsfromCsCallFastBattle));
                Assert.Equal("Not enough diamonds.", game.Text(Popup + "MessageBoxPopup(Clone)/sample3/bg3/frame3/text3"));
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();
                DQWindowManager.Instance.CloseWindow<UIFastFightPopup>();

                // The idle drops brought 3 hang-up boxes; the box popup (no menu button leads to it) opens them all
                // (ReqHangUpBoxOpenData), and the answer closes it and shows the rewards.
                Assert.Equal(3, User.Me.GetHangUpBoxNum(1));
                var box = new HangUpBoxPopupData { boxInfo = HUSingleton<GoodDataManager>.Instance.GetHangUpBoxInfo(1) };
                DQWindowManager.Instance.OpenWindow<UIHangUpBoxPopup>(box);
                Assert.Equal("3", game.Text(Popup + "HangUpBoxPopup(Clone)/bg/openPanel/buySlider/Handle Slide Area/Handle/numberLabel"));
                game.Click(Popup + "HangUpBoxPopup(Clone)/bg/openPanel/openButton");
                game.Until(() => User.Me.Gold == 27520d);
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIHangUpBoxPopup>());
                Assert.Equal(0, User.Me.GetHangUpBoxNum(1));
                DQWindowManager.Instance.CloseWindow<UIMessageBoxPopup>();

                game.Click(Common + "MiniMap/frame");
                Assert.Equal("Stage 1-3", game.Text(Popup + "BigMapPopup(Clone)/bg/mapScroll/Viewport/Content/bg/stageText"));
                DQWindowManager.Instance.CloseWindow<UIBigMap>();

                // The team popup's skill order popup: one hero's skill switched off, the order saved
                // (ReqUpdateTeamPosition); the answer closes it.
                game.Click(Common + "bossInfo/chanllengeButton");
                game.Click(Popup + "SetTeamPosWindow(Clone)/skillOrder");
                Assert.Equal("Star Bolt", game.Text(Popup + "SkillOrderPopup(Clone)/bg/content/bg/itemPanel/item2/skillPanel/skillName"));
                game.Click(Popup + "SkillOrderPopup(Clone)/bg/content/bg/itemPanel/item2/Toggle");
                game.Click(Popup + "SkillOrderPopup(Clone)/bg/saveButton");
                game.Until(() => !DQWindowManager.Instance.CheckIsOpen<UISkillOrderPopup>());
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsUpdateHeroTeamPos));

                game.Click(Popup + "SetTeamPosWindow(Clone)/startFightButton");
                game.Until(() => game.Requested((int)MsgId.EMsgToGsfromCsChallengeBoss));
                game.Until(() => game.Requested((int)MsgId.EMsgToGsfromCsPassStage), 120f);
                game.Until(() => game.Find(Popup + "BattleWinPopup(Clone)/continueButton") != null);
                // Stage 3 ends chapter 1: the chapter pass popup names it and the next one.
                Assert.Equal("Chapter 2: The Goblin Hills", game.Text(Popup + "ChapterPassPopup(Clone)/bg/content/nextChapterName"));
                // The answer's diamond grant is the level-up signal: the user level-up popup shows the new level.
                Assert.Equal("Lv. 6", game.Text(Popup + "UserLevelUpPopup(Clone)/bg/content/lvlTag"));
                Assert.Equal(4, User.Me.CurStageId);
                Assert.Equal(EChallengeBossState.None, HUSingleton<WorldManager>.Instance.CurrentWorldInfo.LastChallengeBossState);

                // After the boss win the idle battle's heroes fight monsters again (the kill counter restarts at 0).
                game.Click(Popup + "BattleWinPopup(Clone)/continueButton");
                game.Until(() => HUSingleton<WorldManager>.Instance.CurrentWorldInfo.KillEnemyCounter >= 2, 60f);
            }
        }

        // J-B-MAIN: the idle battle team's mean transform faces where its three living members face, e.g. 200 degrees
        // (not the 80 of a sum trimmed to 240 before dividing).
        [Fact]
        public void TheIdleTeamsMeanRotationFacesWhereItsMembersFace()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Menu + "BottomPanel/fightButton");
                game.Until(() => HUSingleton<TeamManager>.Instance.HostTeam != null && HUSingleton<TeamManager>.Instance.HostTeam.AliveMemberCount == 3);
                var members = HUSingleton<TeamManager>.Instance.HostTeam.Members;
                members.ForEach(m => m.Rotation = TrueSync.TSQuaternion.Euler(0, 200, 0));
                UTransform mean = HUSingleton<TeamManager>.Instance.GetMeanInfoLogic(members);
                Assert.InRange((float)mean.rotation.eulerAngles.y, 199.9f, 200.1f);
            }
        }

        // Enable_LifeLongCard: the fast fight page's card link opens the activities on the lifetime card tab
        // (ReqGrandLifeLongCardPage); short of its charge target its button leads to the recharge page, and once reached
        // it claims the card (ReqBuyCard of type 10000), whose diamonds arrive. The page's icon is in the image table.
        [Fact]
        public void FastFightCardLinkOpensTheLifetimeCardToChargeForAndClaim()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Menu + "BottomPanel/fightButton");
                const string Card = Popup + "ActivityPopup(Clone)/bg/content/activityContent/lifeCardActivityContent/activityBanner/cumulativeRechargeShow/";
                const string Link = Popup + "FastFightPopup(Clone)/StageDrop/staticBg/goGetCard";
                game.Click(Common + "fastFightBtn");
                game.Until(() => game.Find(Link) != null);
                // The card page's icon (308) has its row in the activity image table: no error on the open.
                System.IO.TextWriter console = System.Console.Error;
                var errors = new System.IO.StringWriter();
                System.Console.SetError(errors);
                try
                {
                    game.Click(Link);
                    game.Until(() => game.Text(Card + "progress/progressValue") == "60/648");
                }
                finally
                {
                    System.Console.SetError(console);
                }
                Assert.DoesNotContain("ActivityImageInfo", errors.ToString());
                game.Click(Card + "eventButton");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIRechargePopup>());
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsGetDiamondBuyPage));
                DQWindowManager.Instance.CloseWindow<UIRechargePopup>();

                game.Answer("ResGrandLifeLongCardPage", game.Answer("ResGrandLifeLongCardPage").Replace(" 6000", " 64800"));
                game.Click(Common + "fastFightBtn");
                game.Until(() => game.Find(Link) != null);
                game.Click(Link);
                game.Until(() => game.Text(Card + "eventButton/Text") == "Claim");
                game.Click(Card + "eventButton");
                game.Until(() => User.Me.Diamond == 980);
                Assert.Equal(10000, ReqBuyCard.Parser.ParseFrom(game.Payload((int)MsgId.EMsgToGsfromCsActivityGrandMonth)).Type);
            }
        }

        // J-F-STAGE / J-B-MAIN, what the boss win leaves out. The stage enemy info popup opens where the code opens it:
        // the enemy icon in a tower floor's enemy detail. The offline reward popup, which nothing in the code opens,
        // shows the idle reward the server reported (ReqBasicIdleReward) and its check button closes it. A boss too
        // strong for the team (stage 2-3) wins honestly: no ReqPassStage goes out and the lose popup shows; its detail
        // button opens the fight's damage page, and for a user past the guide only its hero button takes a tap.
        [Fact]
        public void EnemyInfoOfflineRewardAndALostBossFightWithItsLosePopup()
        {
            using (var game = new GameRun("\"StageId\": 1,", "\"StageId\": 6,"))
            {
                game.LogIn("tester");
                game.Click("UICanvas/Dynamic/NormalWindow/CastleWindow(Clone)/intendedPanel/banner/trainTowerButton/icon");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UITrainTowerWindow>());
                game.Click("UICanvas/Dynamic/NormalWindow/TrainTowerWindow(Clone)/content/floor2/enemyPanel/enemyList/detailBtn");
                game.Click(Popup + "BossMessagePopup(Clone)/bg/content/herosPanel/FrontAddHeroButton1/heroItem/heroIcon");
                const string Enemy = Popup + "StageEnemyInfoPopup(Clone)/bg/";
                Assert.Equal("Goblin King", game.Text(Enemy + "heroName"));
                Assert.True(int.Parse(game.Text(Enemy + "HPBar/value")) > 0);
                Assert.Equal("Crushing Blow", game.Text(Enemy + "heroSkillTip1/skillTipName"));
                game.Click(Popup + "StageEnemyInfoPopup(Clone)/mask");
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIStageEnemyInfoPopup>());
                DQWindowManager.Instance.CloseWindow<UIBossMessagePopup>();

                game.Click(Menu + "BottomPanel/fightButton");
                Assert.Equal("Stage 2-3", game.Text(Common + "stage/stageName"));
                game.Until(() => game.Text(Common + "dropInfo/goldLine/goldGetLabel") == "120");
                var offline = new OfflineRewardPopupData
                {
                    GoldNum = GS2CSHandler.BlackBoard.GetInt("IdleGold"),
                    ExpNum = GS2CSHandler.BlackBoard.GetInt("IdleExp"),
                    OfflineSec = GS2CSHandler.BlackBoard.GetInt("IdleRewardTimeCount"),
                    MapName = HUSingleton<StageManager>.Instance.GetStageInfoById(User.Me.CurStageId).LocalName,
                };
                // The stage's drop group: its material in the item list, its equipment by star.
                foreach (CommonReward drop in HUSingleton<StageManager>.Instance.GetStageRewardsByGroupId(1))
                {
                    if (drop.equipInfo != null)
                    {
                        offline.equipList.Add(drop.equipInfo);
                    }
                    else
                    {
                        offline.itemList.Add(drop);
                    }
                }
                DQWindowManager.Instance.OpenWindow<UIOfflineRewardPopup>(offline);
                const string Offline = Popup + "OfflineRewardPopup(Clone)/bg/";
                Assert.Equal("120", game.Text(Offline + "middleBg/goldBar/goldNum"));
                Assert.Equal("Away for 0d 0h 1m 0s", game.Text(Offline + "middleBg/offlineTime/timeLabel"));
                Assert.Equal("Stage 2-3", game.Text(Offline + "middleBg/mapInfo/mapLabel"));
                Assert.Equal("x5|", GameRun.Texts(game.Find(Offline + "middleBg/itemBar/itemScroll").transform));
                Assert.Equal("x2", game.Text(Offline + "middleBg/equipBar/equipDrop1/num"));
                game.Click(Offline + "checkButton");
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIOfflineRewardPopup>());

                game.Click(Common + "bossInfo/chanllengeButton");
                game.Click(Popup + "SetTeamPosWindow(Clone)/startFightButton");
                game.Until(() => game.Find(Popup + "BattleLosePopup(Clone)/detailBtn") != null, 120f);
                Assert.True(game.Requested((int)MsgId.EMsgToGsfromCsChallengeBoss));
                Assert.False(game.Requested((int)MsgId.EMsgToGsfromCsPassStage));
                Assert.Equal(EChallengeBossState.Failure, HUSingleton<WorldManager>.Instance.CurrentWorldInfo.LastChallengeBossState);
                game.Click(Popup + "BattleLosePopup(Clone)/detailBtn");
                // The damage page: the three heroes' levels and the boss's, each with its damage.
                Assert.Matches(@"^5\|\d+\|4\|\d+\|3\|\d+\|20\|\d+\|$", GameRun.Texts(game.Find(Popup + "FightResultDetailPopup(Clone)").transform));
                DQWindowManager.Instance.CloseWindow<UIFightResultDetailPopup>();
                // This user has finished the guide (group 24) below stage 20: a finger points at the hero button, the
                // only one that takes a tap; it ends the fight and, once the team is back from the boss, opens the
                // strongest hero's detail.
                Assert.NotNull(game.Find(Popup + "BattleLosePopup(Clone)/bg/mainPart/icon2/finger"));
                Assert.False(EventSystem.SimulateClick(game.Find(Popup + "BattleLosePopup(Clone)/confirmBtn")));
                game.Click(Popup + "BattleLosePopup(Clone)/bg/mainPart/icon2");
                game.Until(() => DQWindowManager.Instance.CheckIsOpen<UIHeroDetailWindow>());
                Assert.False(DQWindowManager.Instance.CheckIsOpen<UIBattleLosePopup>());
            }
        }

        // Auto challenge: a boss challenge the server refuses (a failed ReqStatus) shows its error and ends the pending
        // request, so switching auto challenge off and on again sends ReqChallengeStageBoss once more.
        [Fact]
        public void ARefusedAutoChallengeShowsItsErrorAndLetsTheNextOneGoOut()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Answer("ResChallengeBoss", "{ \"ReqStatus\": { \"RcCode\": 1, \"ErrorInfo\": \"The boss is not ready.\" } }");
                game.Click(Menu + "BottomPanel/fightButton");
                game.Click(Common + "autoChallengeButton/icon");
                game.Until(() => game.Text(Popup + "MessageBoxPopup(Clone)/sample1/bg1/text1") == "The boss is not ready.");
                game.Click(Common + "autoChallengeButton/icon");
                game.Click(Common + "autoChallengeButton/icon");
                game.Frames(1f);
                int sent = game.Count((int)MsgId.EMsgToGsfromCsChallengeBoss);
                // Off again: the saved switch stays off for the tests that follow.
                game.Click(Common + "autoChallengeButton/icon");
                Assert.Equal(2, sent);
            }
        }

        // A tap on the team popup's third hero (its press also ends a drag, resolved to the nearest slot)
        // takes out that hero only; with the team emptied, the start button asks for a hero.
        [Fact]
        public void TappingAHeroInTheTeamPopupTakesOutThatHero()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Menu + "BottomPanel/fightButton");
                game.Click(Common + "bossInfo/chanllengeButton");
                const string Team = Popup + "SetTeamPosWindow(Clone)/UpperBg/teamShowPanel/mPanel/";
                Assert.Equal("3", game.Text(Team + "item2/bg/level"));
                game.Click(Team + "item2/touchArea");
                Assert.Null(game.Find(Team + "item2/bg"));
                Assert.Equal("5", game.Text(Team + "item0/bg/level"));
                Assert.Equal("4", game.Text(Team + "item1/bg/level"));
                game.Click(Team + "item0/touchArea");
                game.Click(Team + "item1/touchArea");
                game.Click(Popup + "SetTeamPosWindow(Clone)/startFightButton");
                Assert.Equal("Put at least one hero in the team.", game.Text(Popup + "MessageBoxPopup(Clone)/sample1/bg1/text1"));
            }
        }

        // J-SEC-ANTICHEAT (the honest win's ReqPassStage is in the first test): a host member whose stats no longer
        // match their sign when the boss falls is caught; no ReqPassStage goes out, the finding goes up as ReqLogUpload
        // and the lose popup shows.
        [Fact]
        public void ATamperedTeamsBossWinIsRefusedWithTheLosePopup()
        {
            using (var game = new GameRun("\"StageId\": 1,", "\"StageId\": 2,"))
            {
                game.LogIn("tester");
                game.Click(Menu + "BottomPanel/fightButton");
                game.Click(Common + "bossInfo/chanllengeButton");
                game.Click(Popup + "SetTeamPosWindow(Clone)/startFightButton");
                game.Until(() => HUSingleton<WorldManager>.Instance.CurrentWorldInfo.State == EGameplayState.Main_FightingBoss);
                game.Until(() => HUSingleton<TeamManager>.Instance.HostTeam.HasMember());
                Actor member = HUSingleton<TeamManager>.Instance.HostTeam.Members[0];
                ((CheckSign)member.ActorInfo.OptionData.CheckSignData).LastSign += 1000;

                game.Until(() => game.Find(Popup + "BattleLosePopup(Clone)/confirmBtn") != null, 120f);
                game.Until(() => game.Requested((int)MsgId.EMsgToGsfromCsUpdateClientLog));
                Assert.False(game.Requested((int)MsgId.EMsgToGsfromCsPassStage));
            }
        }

        // A skill's MovementModule: a Blink puts the idle team's member on its target (the module had built it no
        // curve), and a Launch, whose phase times the module cannot take, is refused.
        [Fact]
        public void TheMovementModuleBlinksToItsTargetAndRefusesALaunch()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Menu + "BottomPanel/fightButton");
                game.Until(() => HUSingleton<TeamManager>.Instance.HostTeam != null && HUSingleton<TeamManager>.Instance.HostTeam.AliveMemberCount == 3);
                Actor member = HUSingleton<TeamManager>.Instance.HostTeam.Members[0];
                TrueSync.TSVector3 target = member.Position + new TrueSync.TSVector3(1, 0, 1);
                var movement = new MovementModule();

                Assert.True(movement.StartDrag(member, target, 0, 0, 0, EDragType.Blink));
                movement.OnKeyFrame(50);
                movement.OnKeyFrame(50);
                movement.OnKeyFrame(50);
                Assert.Equal(target.x, member.Position.x);
                Assert.Equal(target.z, member.Position.z);
                Assert.False(movement.StartDrag(member, target, 20, 2, 0, EDragType.Launch));
            }
        }

        // TeamStateNav: while one living member of the idle team still has a path, another's arrival neither
        // finishes the state nor fires the fight-area trigger.
        [Fact]
        public void TheTeamNavStateWaitsForEveryMemberBeforeTheFightAreaTrigger()
        {
            using (var game = new GameRun())
            {
                game.LogIn("tester");
                game.Click(Menu + "BottomPanel/fightButton");
                // In the monster fight the gameplay has no fight-area transition of its own.
                game.Until(() => HUSingleton<WorldManager>.Instance.CurrentGameplay is GameplayMain main && main.StateMachine.CurrentState == main.State.MonsterFight
                    && HUSingleton<TeamManager>.Instance.HostTeam.AliveMemberCount == 3);
                BaseTeam team = HUSingleton<TeamManager>.Instance.HostTeam;
                FensaVel.AISystem.FSM.StateMachine gameplay = HUSingleton<WorldManager>.Instance.CurrentGameplay.StateMachine;
                int triggered = 0;
                gameplay.Configure(gameplay.CurrentState).AddTransition<TriggerEnterFightArea>(null, () => { triggered++; return false; });
                Actor walker = team.Members[1];
                byte wayType = GridNavUtility.BearingToAreaMask(walker.Bearing, HUSingleton<RoomManager>.Instance.CurrentRoom.CurrentReverse);
                team.Members[0].Nav.ResetNavPath();
                Assert.True(walker.Nav.FindNavPath(walker.Position, team.Members[0].Position, wayType) && walker.Nav.HasNavPath());

                var nav = new TeamStateNav(team, new FensaVel.AISystem.FSM.StateMachine());
                nav.OnKeyFrame(50);
                Assert.False(nav.IsFinish);
                Assert.Equal(0, triggered);
            }
        }
    }
}
