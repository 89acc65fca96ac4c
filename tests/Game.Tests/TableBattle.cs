using BELVOLOR;
using Gamelogic;
using MMLib;

namespace Game.Tests
{
    // Battles built from the shipped tables (heroes 1001-1003), in the form the game server sends them.
    internal static class TableBattle
    {
        // Runs act with set 1's six-piece skill set to hero 1001's attack skill (the tables give every set 0), and
        // puts the 0 back afterwards.
        internal static void WithSetOneSixPieceSkill(System.Action<int> act)
        {
            LoadTables();
            EquipSuitInfo suit = HUSingleton<EquipManager>.Instance.GetSuit(1);
            System.Reflection.PropertyInfo sixSkill = typeof(EquipSuitInfo).GetProperty("SixSuitSkillId");
            int skillId = HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(1001).BaseConfigInfo.AttackID;
            sixSkill.SetValue(suit, skillId);
            try
            {
                act(skillId);
            }
            finally
            {
                sixSkill.SetValue(suit, 0);
            }
        }

        // A hero as ReqSendBattleData carries it: its stats are the tables' values at that level and rank.
        internal static ReplayUserHeroInfo Hero(int heroId, int position, int level = 10, int rank = 1)
        {
            var stats = new ActorBaseAttriInfo();
            stats.RefreshAttri(HUSingleton<HeroManager>.Instance.GetTemplateHeroInfo(heroId), level, rank);
            return new ReplayUserHeroInfo
            {
                UserHeroID = position,
                HeroBaseID = heroId,
                PositionId = position,
                Level = level,
                Rank = rank,
                AttriData = new ActorAttriInfo
                {
                    BaseAttackTime = stats.BaseAttackTime,
                    ExtraAttackSpeed = stats.ExtraAttackSpeed,
                    SysMaxHP = stats.SysMaxHP,
                    SysPhyAttack = stats.SysPhyAttack,
                    SysMagicAttack = stats.SysMagicAttack,
                    SysArmour = stats.SysArmour,
                    SysMagicResist = stats.SysMagicResist,
                    SysHitValue = stats.SysHitValue,
                    SysDodgeValue = stats.SysDodgeValue,
                    SysCritValue = stats.SysCritValue,
                    SysAntiCritValue = stats.SysAntiCritValue,
                    SysCritHurtValue = stats.SysCritHurtValue,
                },
            };
        }

        // Team A: 1001, 1002, 1003 at level 10; team B: 1001, 1002 at level 10.
        internal static ReqSendBattleData Request(long battleId, int seed)
        {
            var req = new ReqSendBattleData { UserId = battleId, RandSeed = seed };
            req.AHeroList.Add(Hero(1001, 1));
            req.AHeroList.Add(Hero(1002, 2));
            req.AHeroList.Add(Hero(1003, 3));
            req.BHeroList.Add(Hero(1001, 1));
            req.BHeroList.Add(Hero(1002, 2));
            return req;
        }

        // The request's teams as the battle server rebuilds them (BattleServer/MessageHandler).
        internal static ReplayActorInfo[] Team(Google.Protobuf.Collections.RepeatedField<ReplayUserHeroInfo> heroes, string userId)
        {
            var team = new ReplayActorInfo[heroes.Count];
            for (int i = 0; i < heroes.Count; i++)
            {
                team[i] = new ReplayActorInfo();
                team[i].LoadReplayData(heroes[i], userId);
            }
            HUSingleton<HaloManager>.Instance.UpdateActorHalo(team);
            return team;
        }

        // The game's start order (GameMain.StartGame): the validator, then the tables.
        internal static void LoadTables()
        {
            HUSingleton<ResourceValidator>.Instance.Intialize();
            HUSingleton<ConfigManager>.Instance.Initialize();
        }
    }
}
