/*
 * Replay input: both teams' actors and pets, the random seed and the room id.
 */
using BELVOLOR;

public interface IReplayData
{
    IActorInfo[] GetTeamA();
    IActorInfo[] GetTeamB();
    int RandomSeed { get; }
    int RoomId { get; }

    IPetInfo GetTeamAPet();
    IPetInfo GetTeamBPet();
}
