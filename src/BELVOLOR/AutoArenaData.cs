using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// One room of the auto arena, and after a fight-map request its knockout bracket.
    /// </summary>
    public class AutoArenaRoomData
    {
        /// <summary>
        /// One fighter in a bracket slot; UserID "0" marks an empty slot.
        /// </summary>
        public class FighterInfo
        {
            public string UserID;
            public int recordID;
            public string Name;
            public PersonalDisplayData pdData;
        }

        public int RoomID;
        public int RoomIndex;
        public string RoomName;
        public bool IsChampionExist;
        public string ChampionName;
        public PersonalDisplayData pdData;
        /// <summary>
        /// The fifteen bracket slots in display order, the champion last.
        /// </summary>
        public List<FighterInfo> FigterMapList = new List<FighterInfo>();
        public List<int> ReplayIDList = new List<int>();
        /// <summary>
        /// Whether the bracket above has arrived; until then the fight page asks for it.
        /// </summary>
        public bool HaveReqMapData;
    }

    /// <summary>
    /// One of the user's own auto-arena fights.
    /// </summary>
    public class AutoArenaRecordData
    {
        public int RecordID;
        public int Round;
        public bool IsMeWin;
        public string EnemyName;
        public PersonalDisplayData EnemyPDData;
    }

    /// <summary>
    /// One power band of the auto arena with its rooms, keyed by their index.
    /// </summary>
    public class AutoArenaDistrictData
    {
        public class DistrictComparer : IComparer<AutoArenaDistrictData>
        {
            public int Compare(AutoArenaDistrictData x, AutoArenaDistrictData y)
            {
                return x.DistrictID.CompareTo(y.DistrictID);
            }
        }

        public int DistrictID;
        public string DistrictName;
        public int MinimumPower;
        public int MaximumPower;
        public Dictionary<int, AutoArenaRoomData> RoomDataDic = new Dictionary<int, AutoArenaRoomData>();
    }
}
