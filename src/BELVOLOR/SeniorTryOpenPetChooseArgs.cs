/*
 * UI2UI message asking the setup page to open the pet popup for the team it carries.
 */
using MMLib;

namespace BELVOLOR
{
        public class SeniorTryOpenPetChooseArgs : MMMessageEventArgs
        {
                public UIBaseTeamData TeamData;

                public SeniorTryOpenPetChooseArgs(UIBaseTeamData teamData) : base((int)EnumMessageCenterComm.SeniorArenaTeamTryOpenPetChoose, "UI2UI")
                {
                        TeamData = teamData;
                }
        }
}
