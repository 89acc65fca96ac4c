/*
 * Message raised when a team's skill order popup returns a new order. It always uses the
 * SeniorArenaChangeTeamSkillOrder id on the UI2UI channel.
 */
using MMLib;
using System.Collections.Generic;

namespace BELVOLOR
{
        public class SeniorTeamSkillOrderChangeArgs : MMMessageEventArgs
        {
                public TeamPosType TeamType;
                public List<HeroSkillOrderWrapData> FinalSkillOrderData;

                public SeniorTeamSkillOrderChangeArgs(TeamPosType teamType, List<HeroSkillOrderWrapData> skillOrderData) : base((int)EnumMessageCenterComm.SeniorArenaChangeTeamSkillOrder, "UI2UI")
                {
                        TeamType = teamType;
                        FinalSkillOrderData = skillOrderData;
                }
        }
}
