/*
 * Supplies local training fights from User.Me.LocalTrainConfig. Both teams come from the stored
 * train teams, with each team's halo written to the shared blackboard entries. Neither side has a
 * pet, and the seed is the server time cast to int.
 */
using System.Linq;
using Gamelogic;
using MMLib;

namespace BELVOLOR
{
    public class TrainingDataProvider : IPVPData
    {
        public IActorInfo[] GetMyHeroes()
        {
            var myTeam = User.Me.LocalTrainConfig.MyTrainTeam;
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<TrainHeroInfo>(myTeam);
            GS2CSHandler.BlackBoard.WriteInfo("MyTeamHalo", halo);
            return myTeam.ToArray();
        }

        public IActorInfo[] GetOpponentHeroes()
        {
            var oppoHeroes = User.Me.LocalTrainConfig.EnemyTrainTeam;
            var halo = HUSingleton<HaloManager>.Instance.UpdateActorHalo<TrainHeroInfo>(oppoHeroes);
            GS2CSHandler.BlackBoard.WriteInfo("EnemyTeamHalo", halo);
            return oppoHeroes.ToArray();
        }

        public int GetRandomSeed()
        {
            return (int) HUSingleton<ScheduleManager>.Instance.ServerTime;
        }

        public IPetInfo GetMyPet()
        {
            return null;
        }

        public IPetInfo GetEnemyPet()
        {
            return null;
        }
    }
}
