/*
 * Open data for the replay fight window: where the replay came from and both sides' panel data.
 * The window reads Type when the replay ends to pick the next screen.
 */
using MMLib.UI;

namespace BELVOLOR
{
    public class UIPvpFightWindowData : UIBaseData
    {
        public enum ReplayType
        {
            ARENA = 1,
            GUILD_BATTLE = 2,
            ARENA_FROM_CHAT = 3,
            GUILD_BATTLE_FROM_CHAT = 4,
            AUTO_ARENA = 5,
            AUTO_ARENA_FROM_CHAT = 6,
            SENIOR_ARENA = 7,
            SENIOR_ARENA_FROM_CHAT = 8,
            MINE_BATTLE = 9, //营地战斗回放
        }

        public ReplayType Type;

        public ReplayUserPanelData HostData;
        public ReplayUserPanelData EnemyData;
    }
}
