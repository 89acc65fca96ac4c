using MMLib;
namespace BELVOLOR
{
    public class FastPassStateEnterPVPRoom : PVPStateEnterRoom
    {

        protected override Room GetPVPRoom()
        {
            return HUSingleton<RoomManager>.Instance.MoveToPVPRoom(EBattlefield.Bottom);
        }

        /// <summary>
        /// Left empty, so entering this room spawns no teams.
        /// </summary>
        protected override void CreatePlayers()
        {
        }

        protected override void CastCloudCloseMessage()
        {
            // FromModule is not set here, so the shared args keep whatever value they last held.
            CloudStatusArgs.SharedInstance.NextModule = FightModule.ARENA;
            CloudStatusArgs.SharedInstance.Status = CloudStatus.ENTER_CLOSE;
            CloudStatusArgs.SharedInstance.Cast(null);
        }

        protected override void CastCloudOpenMessage()
        {
            CloudStatusArgs.SharedInstance.NextModule = FightModule.ARENA;
            CloudStatusArgs.SharedInstance.Status = CloudStatus.ENTER_OPEN;
            CloudStatusArgs.SharedInstance.Cast(null);
        }
    }
}
