using System.IO;
using BELVOLOR;
using BELVOLOR.BattleServer;
using FrameSync;
using Gamelogic;
using MMLib;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Battles from the shipped tables run through FrameSyncManager to a winner.
    public class BattleTests
    {
        // J-START-HEADLESS-BATTLE: ServerModeManager.NotifyBattleServerBegin, the result cast on "Battle2Server".
        private static BattleResult RunHeadless(int seed, out int frames)
        {
            ReqSendBattleData req = TableBattle.Request(1, seed);
            var args = new BattleFightDataArgs
            {
                ReplayMsgId = 126002,
                BattleUId = req.UserId,
                TeamA = TableBattle.Team(req.AHeroList, "TeamA"),
                TeamB = TableBattle.Team(req.BHeroList, "TeamB"),
                RandomSeed = seed,
            };
            BattleResult result = null;
            MMMessageSystem.MMMessageDeleate listener = (s, e) => result = e as BattleResult;
            HUSingleton<MMMessageSystem>.Instance.AddListener(listener, "Battle2Server");
            try
            {
                HUSingleton<ServerModeManager>.Instance.NotifyBattleServerBegin(args);
            }
            finally
            {
                HUSingleton<MMMessageSystem>.Instance.RemoveListener(listener, "Battle2Server");
            }
            frames = HUSingleton<FrameSyncManager>.Instance.LogicFrameCount;
            return result;
        }

        [Fact]
        public void HeadlessBattleEndsWithAWinnerAndTheSameOneForTheSameSeed()
        {
            TableBattle.LoadTables();

            BattleResult first = RunHeadless(7, out int frames);
            BattleResult again = RunHeadless(7, out int framesAgain);

            Assert.NotNull(first);
            Assert.True(first.IsTeamAWin);
            Assert.Equal(2, first.RoomId);
            // A side was wiped out before the 90 s clock (1800 frames of 50 ms) ran out.
            Assert.InRange(frames, 1, 1799);
            Assert.Equal(first.IsTeamAWin, again.IsTeamAWin);
            Assert.Equal(frames, framesAgain);
        }

        // J-B-FASTPASS / J-START-FRAMESYNC: GameplayFastPass on the arena's teams; one FrameSyncManager.OnUpdate runs
        // its fast-pass loop (EFastPassState.Play) to the end, and the gameplay reports the outcome.
        [Fact]
        public void FastPassRunsTheArenaBattleToItsEndInOneUpdate()
        {
            TableBattle.LoadTables();
            ReqSendBattleData req = TableBattle.Request(1, 7);
            GS2CSHandler.BlackBoard.WriteInfo("ArenaMyHeroes", TableBattle.Team(req.AHeroList, "TeamA"));
            GS2CSHandler.BlackBoard.WriteInfo("ArenaOppoHeroes", TableBattle.Team(req.BHeroList, "TeamB"));
            GS2CSHandler.BlackBoard.WriteInfo("ArenaRandomSeed", 7);
            TextWriter console = System.Console.Out;
            var log = new StringWriter();
            EFastPassState state;
            int frames;
            try
            {
                GameManager.Instance.Initialize_ServerMode();
                GameManager.Instance.SetActorDataProvider(new GameDataProvider());
                WorldManager.Instance.Debug_TriggerFastPassMode();
                System.Console.SetOut(log);
                HUSingleton<FrameSyncManager>.Instance.OnUpdate();
                state = GameManager.Instance.FastPassState;
                frames = HUSingleton<FrameSyncManager>.Instance.LogicFrameCount;
            }
            finally
            {
                System.Console.SetOut(console);
                GameManager.Instance.Terminate_ServerMode();
                GS2CSHandler.BlackBoard.Clear();
            }

            Assert.Equal(EFastPassState.Stop, state);
            Assert.Contains("Success", log.ToString().Split('\n'));
            Assert.InRange(frames, 1, 1799);
        }

        // A timer whose callback cancels a timer registered before it: the key frame goes on, and
        // the cancelled timer never fires.
        [Fact]
        public void TimerCancelledByAnotherTimersCallbackIsSkippedInTheSameKeyFrame()
        {
            var timers = new FrameTimerManager();
            timers.Initialize();
            int firstCalls = 0, secondCalls = 0;
            FrameTimerManager.TimeFunction first = _ => firstCalls++;
            timers.Invoke(0, first);
            timers.Invoke(0, _ => { secondCalls++; timers.CancelInvoke(first); });

            timers.OnKeyFrame(50);
            timers.OnKeyFrame(50);

            Assert.Equal(1, secondCalls);
            Assert.Equal(0, firstCalls);
        }

        // Draws between bounds 0.1 apart or equal stay within them.
        [Fact]
        public void RandomDrawBetweenCloseOrEqualBoundsStaysInRange()
        {
            var random = new BELVOLOR.RandomMaker(7);

            Assert.InRange(random.FastRand(1f, 1.1f), 1f, 1.1f);
            Assert.Equal((TrueSync.FP)2, random.FastRand((TrueSync.FP)2, (TrueSync.FP)2));
        }

        // Skill damage as a share of HP: a whole value stays as it is, a fraction goes to the next whole number.
        [Fact]
        public void CeilAndFloorKeepWholeValuesAndRoundFractionsOutward()
        {
            Assert.Equal(2, MathUtility.CeilToInt(2f));
            Assert.Equal(29, MathUtility.CeilToInt(950 * 3 * 0.01f));
            Assert.Equal(-2, MathUtility.FloorlToInt(-2f));
            Assert.Equal(-3, MathUtility.FloorlToInt(-2.5f));
        }

        // A refresher buff set to 20 % cuts a skill's remaining cooldown by 20 % of its full
        // cooldown on each interval tick.
        [Fact]
        public void RefresherBuffCutsTheCooldownByItsConfiguredPercent()
        {
            var hero = new Actor();
            hero.Initialize(null, null, null, false);
            hero.Skill.LoadSpecialSkill(new SkillInfoTemplate(new SkillData { SkillId = 1, Script = "BELVOLOR.BaseSkill", CD = 10000 }), ESkillSourceTag.Normal);
            BaseSkill skill = hero.Skill.GetSkillByIndex(0);
            skill.SkillCDRemain = 10000;
            var buff = new BuffRefresher { Config = new BuffInfoTemplate(new BuffData { Interval = 1000, ValueIntArray = new[] { 0, 20 } }) };
            buff.AttachOwner(hero);
            buff.OnStartBuff(new BuffStackData());

            buff.OnKeyFrame(1000);

            Assert.Equal(8000, skill.SkillCDRemain);
        }

        // A summon without an invoker loads with zero stats instead of failing.
        [Fact]
        public void SummonWithoutAnInvokerLoadsWithZeroStats()
        {
            var summon = new Invoked();
            summon.Initialize(null, null, null, false);

            Assert.Equal(0, summon.Attr.SysPhyAttack);
            Assert.Equal(0f, summon.Attr.SysBaseAttackTime);
        }

        // A replayed hero in six pieces of set 1 and two of set 2 (counted after it) keeps set 1's six-piece skill.
        [Fact]
        public void ReplayedHeroKeepsItsSixPieceSetSkillBesideAnotherSet()
        {
            TableBattle.LoadTables();
            EquipSuitInfo suit = HUSingleton<EquipManager>.Instance.GetSuit(1);
            System.Reflection.PropertyInfo sixSkill = typeof(EquipSuitInfo).GetProperty("SixSuitSkillId");
            int skillId = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(1001).BaseConfigInfo.AttackID;
            ReplayUserHeroInfo hero = TableBattle.Hero(1001, 1);
            hero.EquipBaseId.AddRange(new[] { 1406, 1406, 1406, 1406, 1406, 1406, 1416, 1416 });
            var actor = new ReplayActorInfo();
            sixSkill.SetValue(suit, skillId);
            try
            {
                actor.LoadReplayData(hero, "TeamA");
            }
            finally
            {
                sixSkill.SetValue(suit, 0);
            }

            Assert.Equal(skillId, actor.ReplayOptionData.SuitSkill.SkillId);
        }
    }
}
