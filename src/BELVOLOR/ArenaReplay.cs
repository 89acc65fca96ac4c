/*
 * Builds arena replay data from recorded protobuf hero lists. The constructor turns each team's
 * ReplayUserHeroInfo entries into ReplayActorInfo objects, passing that team's user id, guild tech
 * records and user name to each one. The team getters hand the arrays out as IActorInfo, and they
 * first refresh halos through HaloManager. The pet getters return the pet fields as they are.
 */
using UnityEngine;
using MMLib;


namespace BELVOLOR
{
    public class ArenaReplay : IReplayData
    {

        public int ReplayId { get; set; }
        public int RandomSeed { get; set; }
        public int RoomId { get; set; }

        /// <summary>
        /// These arrays are filled only by the constructor, one entry per incoming hero and in the
        /// same order. The pet fields are not set anywhere in this class.
        /// </summary>
        public ReplayActorInfo[] TeamAHeroes;
        public ReplayActorInfo[] TeamBHeroes;
        public PetInfo TeamAPet;
        public PetInfo TeamBPet;

        public IPetInfo GetTeamAPet()
        {
            return TeamAPet;
        }

        public IPetInfo GetTeamBPet()
        {
            return TeamBPet;
        }

        public IActorInfo[] GetTeamA()
        {
            // Halos are recomputed on every call, so each read of a team updates its actors' halo
            // data before the array is returned.
            HUSingleton<HaloManager>.Instance.UpdateActorHalo<ReplayActorInfo>(TeamAHeroes);
            return TeamAHeroes;
        }
        public IActorInfo[] GetTeamB()
        {
            HUSingleton<HaloManager>.Instance.UpdateActorHalo<ReplayActorInfo>(TeamBHeroes);
            return TeamBHeroes;


        }




        /// <summary>
        /// The heroes of team A get aUserId, teamAGuildTech and aUserName. Team B gets the b values
        /// in the same way, so guild tech bonuses stay with their own side.
        /// </summary>
        public ArenaReplay(int replayId,
            int randomSeed,
            int roomId,
            Google.Protobuf.Collections.RepeatedField<Gamelogic.ReplayUserHeroInfo> teamAHeroes,
            Google.Protobuf.Collections.RepeatedField<Gamelogic.ReplayUserHeroInfo> teamBHeroes,
            Google.Protobuf.Collections.RepeatedField<Gamelogic.TechRecord> teamAGuildTech,
            Google.Protobuf.Collections.RepeatedField<Gamelogic.TechRecord> teamBGuildTech,
            string aUserId,
            string bUserId,
            string aUserName,
            string bUserName
            )
        {
            ReplayId = replayId;
            RandomSeed = randomSeed;
            RoomId = roomId;

            // The array is sized to the incoming count, so an empty field gives an empty team
            // array rather than null.
            TeamAHeroes = new ReplayActorInfo[teamAHeroes.Count];
            for (int i = 0; i < teamAHeroes.Count; i++)
            {
                ReplayActorInfo replay = new ReplayActorInfo();
                replay.LoadReplayData(teamAHeroes[i], aUserId,teamAGuildTech,aUserName);
                TeamAHeroes[i] = replay;
            }

            TeamBHeroes = new ReplayActorInfo[teamBHeroes.Count];
            for (int i = 0; i < teamBHeroes.Count; i++)
            {
                ReplayActorInfo replay = new ReplayActorInfo();
                replay.LoadReplayData(teamBHeroes[i], bUserId,teamBGuildTech,bUserName);
                TeamBHeroes[i] = replay;
            }
        }

    }




}
