/*
 * Supplies a guild boss fight. The player's attack team and pet come from User.Me. The boss is
 * built fresh on each call from guild boss config and from level, HP and stage values on the
 * blackboard.
 */
using System.Linq;
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
    public class GuildBossFightDataProvider : IGuildBossFightData
    {
        public IActorInfo[] GetMyHeroes()
        {
            // Keeps only heroes placed in the attack team. Their halo is written to MyTeamHalo
            // before the array is returned.
            var myTeam = User.Me.GetHeroes().FindAllInternal(h => h.CheckIsInTeam(TeamPosType.ATTACK));
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<HeroInfo>(myTeam);
            GS2CSHandler.BlackBoard.WriteInfo("MyTeamHalo", halo);
            return myTeam.ToArray();
        }

        public IActorInfo[] GetGuildBoss()
        {
            SpeBossInfo[] guildBossInfo = new SpeBossInfo[1];
            var guildBossStageID = GS2CSHandler.BlackBoard.GetInt("GuildBossStageID");
            var bossData = HUSingleton<GuildManager>.Instance.GuildBossInfoList.FindInternal(t => t.GBossId == guildBossStageID);
            // An unknown stage id is only logged and returns null, and EnemyTeamHalo is left
            // unchanged.
            if (bossData == null)
            {
                MMLib.MMLogger.Log("公会BOSS关卡ID错误");
                return null;
            }
            var bossMaxHp = GS2CSHandler.BlackBoard.GetInt("GuildBossMaxHP");
            guildBossInfo[0] = HUSingleton<MonsterManager>.Instance.GetNewSpeBossInstance(bossData.SpeBossId);
            guildBossInfo[0].LoadUserData(new SpeBossUserData { Level = bossData.BossLevel, Rank = bossData.BossRank, LeftHp = GS2CSHandler.BlackBoard.GetInt("GuildBossLeftHP")});
            guildBossInfo[0].UpdateAllInfo();
            // Runs after UpdateAllInfo, so the blackboard max HP is the last value applied.
            guildBossInfo[0].SpeBossFightAttriInfo.ReplaceMaxHP(bossMaxHp);
            // The boss gets no halo. Clearing EnemyTeamHalo keeps a value from an earlier fight
            // from staying there.
            GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", null);
            return guildBossInfo;
        }

        public IPetInfo GetMyPet()
        {
            return User.Me.GetPetBattleInfo(TeamPosType.ATTACK);
        }
    }
}
