using System.Collections.Generic;
using System.IO;
using BELVOLOR;
using BELVOLOR.BattleServer;
using FrameSync;
using Gamelogic;
using MMLib;
using TrueSync;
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
            TableBattle.WithSetOneSixPieceSkill(skillId =>
            {
                ReplayUserHeroInfo hero = TableBattle.Hero(1001, 1);
                hero.EquipBaseId.AddRange(new[] { 1406, 1406, 1406, 1406, 1406, 1406, 1416, 1416 });
                var actor = new ReplayActorInfo();
                actor.LoadReplayData(hero, "TeamA");

                Assert.Equal(skillId, actor.ReplayOptionData.SuitSkill.SkillId);
            });
        }

        // Heroes 1001-1003 (camp Blue, AI off) in a row at the origin and 1001, 1002 (camp Red) in a row redZ ahead,
        // in the battle managers of a server-mode fight under the idle gameplay; act gets the two rows. The tables are
        // reloaded afterwards.
        private static void InFight(float redZ, System.Action<List<Actor>, List<Actor>> act)
        {
            TableBattle.LoadTables();
            ReqSendBattleData req = TableBattle.Request(1, 7);
            GameManager.Instance.Initialize_ServerMode();
            try
            {
                WorldManager.Instance.ChangeGameplayAsync(EGameplayType.None);
                WorldManager.Instance.OnKeyFrame(50);
                TeamManager teams = HUSingleton<TeamManager>.Instance;
                BaseTeam blue = teams.CreateHostTeam(TableBattle.Team(req.AHeroList, "TeamA"), null, ECampType.Blue, TSVector3.zero, TSQuaternion.identity, false, null, null, false);
                BaseTeam red = teams.CreateEnemyTeam(TableBattle.Team(req.BHeroList, "TeamB"), ETeamType.ArenaTeam, null, ECampType.Red, new TSVector3(0, 0, redZ), TSQuaternion.identity, false);
                KeyFrame();
                act(blue.Members, red.Members);
            }
            finally
            {
                GameManager.Instance.Terminate_ServerMode();
                TableBattle.LoadTables();
            }
        }

        // One logic frame of what skills touch: timers fire, queued hits land, then actors (new ones join) step.
        private static void KeyFrame()
        {
            HUSingleton<FrameTimerManager>.Instance.OnKeyFrame(50);
            HUSingleton<DamageManager>.Instance.OnKeyFrame(50);
            HUSingleton<ActorManager>.Instance.OnKeyFrame(50);
        }

        // The skill T with the row's values, equipped on owner and activated.
        private static T Equip<T>(Actor owner, SkillData row) where T : BaseSkill
        {
            row.Script = typeof(T).AssemblyQualifiedName;
            owner.Skill.LoadSpecialSkill(new SkillInfoTemplate(row), ESkillSourceTag.Normal);
            T skill = owner.Skill.GetEquipSkill<T>();
            skill.OnActivate();
            return skill;
        }

        // A cold wind tick costs the enemy it hits 10% of the caster's magic attack, not 10% of its own health.
        [Fact]
        public void IceAgeTickHurtsByThePercentOfTheCastersMagicAttack()
        {
            InFight(3, (blue, red) =>
            {
                Actor caster = blue[2];
                var skill = Equip<SkillIceAge>(caster, new SkillData { SkillId = 1, HurtType = (int)EHurtType.MagicDamage, SkillHurtPercent = 10, AreaDataID = 2,
                    EffectArray = new[] { 0 }, BuffArray = new[] { 0 }, ValueIntArray = new[] { 1000, 1000, 0, 0, 0 } });
                int before = red[0].Attr.HP + red[1].Attr.HP;

                skill.OnSpellStart();
                KeyFrame();

                Assert.Equal(MathUtility.RoundToInt(caster.Attr.MagicAttack * 0.1f), before - red[0].Attr.HP - red[1].Attr.HP);
            });
        }

        // Two of the owner's totems enter its light zone and the first leaves before the second: each is boosted from its
        // own entry to its own exit.
        [Fact]
        public void PsychicMasteryBoostsEachTotemFromItsOwnEntryToItsOwnExit()
        {
            InFight(3, (blue, red) =>
            {
                Actor owner = blue[0];
                Equip<SkillPsychicMastery>(owner, new SkillData { SkillId = 1, BuffArray = new[] { 0 }, ValueIntArray = new[] { 10, 1 } });
                var totems = new List<TotemProbe>();
                for (int i = 0; i < 2; i++)
                {
                    Invoked child = HUSingleton<ActorManager>.Instance.CreateSummon(9001, owner, 0, owner.Position, owner.Rotation);
                    totems.Add(Equip<TotemProbe>(child, new SkillData { SkillId = 2 }));
                }
                KeyFrame();
                ActorManager actors = HUSingleton<ActorManager>.Instance;

                actors.NotifyCharacterMsg(owner, totems[0].Owner, ECharacterMessage.IllusionOfLightEnter);
                actors.NotifyCharacterMsg(owner, totems[1].Owner, ECharacterMessage.IllusionOfLightEnter);
                Assert.True(totems[0].Plus && totems[1].Plus);
                actors.NotifyCharacterMsg(owner, totems[0].Owner, ECharacterMessage.IllusionOfLightExit);
                Assert.False(totems[0].Plus);
                Assert.True(totems[1].Plus);
            });
        }

        private class TotemProbe : SkillTotem
        {
            public bool Plus { get { return m_bPlusMode; } }
        }

        // The stagnation crystal and the water spirit take the attack factor (50%) on their physical attack and keep
        // their master's health.
        [Fact]
        public void SummonedCrystalAndSpiritScaleTheirAttackNotTheirHealth()
        {
            InFight(3, (blue, red) =>
            {
                var crystal = Equip<SkillStagnation>(blue[0], new SkillData { SkillId = 1, EffectArray = new[] { 0, 0 }, BuffArray = new[] { 0 },
                    ValueIntArray = new[] { 0, 0, 9001, 50, 100, 1000 } });
                crystal.SetTarget(red[0]);
                var spirit = Equip<SkillInvokWaterSpirit>(blue[1], new SkillData { SkillId = 1, EffectArray = new[] { 0 }, SoundArray = new[] { 0 },
                    ValueIntArray = new[] { 9001, 1, 50, 100, 1000, 5 }, ValueFloatArray = new[] { 1f, 2f } });

                foreach (BaseSkill skill in new BaseSkill[] { crystal, spirit })
                {
                    skill.OnSpellFxStart();
                    skill.OnSpellStart();

                    Invoked summon = skill.Owner.CacheChilds[0];
                    Assert.Equal(MathUtility.RoundToInt(skill.Owner.Attr.PhysicAttack * 0.5f), summon.Attr.PhysicAttack);
                    Assert.Equal(skill.Owner.Attr.MaxHP, summon.Attr.MaxHP);
                }
            });
        }

        // The enemies 8 ahead are the targets: the blow lands at their mean position, where its effects and decal are,
        // though they are beyond the 2.5 reach around the caster.
        [Fact]
        public void GrafEisenHurtsAtItsTargetsMeanPosition()
        {
            InFight(8, (blue, red) =>
            {
                var skill = Equip<SkillGrafEisen>(blue[0], new SkillData { SkillId = 1, HurtType = (int)EHurtType.PhysicalDamage, SkillHurtPercent = 100, AreaDataID = 1,
                    EffectArray = new[] { 0, 0, 0, 0 }, BuffArray = new[] { 0 }, ValueIntArray = new[] { 0, 0 }, ValueFloatArray = new[] { 0f, 0f, 0f } });
                skill.SetTargets(red);
                int before = red[0].Attr.HP + red[1].Attr.HP;

                skill.OnSpellStart();
                KeyFrame();

                Assert.True(red[0].Attr.HP + red[1].Attr.HP < before);
                Assert.Equal(skill.GetDecalCenter(), HUSingleton<ActorManager>.Instance.GetMeanInfo(red).position);
            });
        }

        // A sure last wish (100%) ignores a hit between two enemies and answers a hit on its owner: after the cast point
        // the enemy in its area carries its mark (buff 1, shown only).
        [Fact]
        public void LastWishRollsOnlyOnDamageToItsOwner()
        {
            InFight(3, (blue, red) =>
            {
                BuffDataProvider.Instance.TemplateData.Add(new BuffData { ID = 1, Script = "BELVOLOR.BuffMerelyEffect", MaxStack = 1 });
                BuffDataProvider.Instance.PackingData();
                Actor owner = blue[0];
                Equip<SkillLastWish>(owner, new SkillData { SkillId = 1, AreaDataID = 2, EffectArray = new[] { 0 }, BuffArray = new[] { 1 }, SoundArray = new[] { 0 },
                    ValueIntArray = new[] { 100, 1000 } });
                DamageManager damage = HUSingleton<DamageManager>.Instance;
                System.Func<bool> marked = () => red[0].Buff.HasBuff(1, true) || red[1].Buff.HasBuff(1, true);

                damage.DoHurt(red[0], red[1], 10, EHurtType.PhysicalDamage, EHurtBy.Skill, EDamageBehaviour.PureDamage);
                KeyFrame();
                KeyFrame();
                Assert.False(marked());

                damage.DoHurt(red[0], owner, 10, EHurtType.PhysicalDamage, EHurtBy.Skill, EDamageBehaviour.PureDamage);
                KeyFrame();
                KeyFrame();
                Assert.True(marked());
            });
        }

        // The owner at full health hits an enemy with twice its MaxHP at three quarters: the enemy has more health but a
        // lower share of it, so it takes the weakening (buff 1, shown only).
        [Fact]
        public void BullyWeakMarksAnEnemyWithALowerShareOfHealthThoughMoreOfIt()
        {
            InFight(3, (blue, red) =>
            {
                BuffDataProvider.Instance.TemplateData.Add(new BuffData { ID = 1, Script = "BELVOLOR.BuffMerelyEffect", MaxStack = 1 });
                BuffDataProvider.Instance.PackingData();
                Actor owner = blue[0], enemy = red[0];
                Equip<SpecialityBullyWeak>(owner, new SkillData { SkillId = 1, BuffArray = new[] { 1 }, ValueIntArray = new[] { 20, 1000 } });
                enemy.Attr.SetAttribute(AttriType.血量, owner.Attr.MaxHP * 2 - enemy.Attr.SysMaxHP);
                enemy.Attr.UpdateCurrentHP(owner.Attr.MaxHP * 3 / 2);

                HUSingleton<DamageManager>.Instance.DoHurt(owner, enemy, 1, EHurtType.PhysicalDamage, EHurtBy.Attack, EDamageBehaviour.PureDamage);
                KeyFrame();

                Assert.True(enemy.Attr.HP > owner.Attr.HP, "the enemy keeps more health than the owner");
                Assert.True(enemy.Buff.HasBuff(1, true), "the enemy with the lower share of health is not weakened");
            });
        }
    }
}
