/*
 * Supplies stage fights from User.Me and StageManager: the attack team and pet, the current
 * stage's monsters and boss, summon instances by id, and a boss debuff that grows with the days
 * spent on the stage.
 */
using System.Linq;
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
    public class StageDataProvider : IStageFightData
    {
        public IActorInfo[] GetMyHeroes()
        {
            var myTeam = User.Me.GetHeroes().FindAllInternal(h => h.CheckIsInTeam(TeamPosType.ATTACK));
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<HeroInfo>(myTeam);
            GS2CSHandler.BlackBoard.WriteInfo("MyTeamHalo", halo);
            return myTeam.ToArray();
        }

        public IPetInfo GetMyPet()
        {
            return User.Me.GetPetBattleInfo(TeamPosType.ATTACK);
        }

        /// <summary>
        /// Writes no halo, unlike the hero and boss getters.
        /// </summary>
        public IActorInfo[] GetMonsters()
        {
            return HUSingleton<StageManager>.Instance.GetSomeMonsters(User.Me.CurStageId);
        }

        public IActorInfo[] GetBoss()
        {
            var boss = HUSingleton<StageManager>.Instance.GetBoss(User.Me.CurStageId);
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<BossInfo>(boss);
            GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", halo);
            return boss;
        }

        /// <summary>
        /// Creates a new monster instance per call and refreshes it before returning it.
        /// </summary>
        public IActorInfo GetSummonInfoById(int actorId)
        {
            var monster = HUSingleton<MonsterManager>.Instance.GetNewMonsterInstance(actorId);
            monster.UpdateAllInfo();
            return monster;
        }

        /// <summary>
        /// Whole days since the stage started, clamped to 0..MaxReduceDays. For example, 200000
        /// seconds elapsed gives 2, and a start time later than the server time gives 0.
        /// </summary>
        public int GetStageBossDebuffMultiple()
        {
            return UnityEngine.Mathf.Clamp((int) (HUSingleton<ScheduleManager>.Instance.ServerTime -
                User.Me.StageStartTime)/86400, 0, GameConfig.StageBossDebuff.MaxReduceDays);
        }
    }
}
