/*
 * Fast-pass entry state that uses the same bottom PVP room and teams as the arena entry. Its cloud
 * messages always name ARENA as the next module instead of reading the state's module.
 */
using MMLib;
namespace BELVOLOR
{
    public class FastPassStateEnterPVPRoom : ArenaStateEnterPVPRoom
    {

        protected override Room GetPVPRoom()
        {
            return HUSingleton<RoomManager>.Instance.MoveToPVPRoom(EBattlefield.Bottom);
        }

        /// <summary>
        /// The arena's teams, as the fight state and module are the arena's.
        /// </summary>
        protected override void CreatePlayers()
        {
            base.CreatePlayers();
        }

        protected override void CastCloudCloseMessage()
        {
            // Only NextModule and Status are written here; FromModule is left as the shared args
            // last held it.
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
