/*
 * Holds the state of a guild battle fight window: seconds remaining, the status lines of both
 * teams, a list of loop entries, which team page is showing, a calculating flag and each side's
 * opponent info.
 */
using MMLib;
using MMLib.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using Spine;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using Logger = MMLib.MMLogger;

namespace BELVOLOR
{
    public class GuildBattleFightWindowData : UIBaseData
    {
        public int RemainSec;
        
        public List<GuildBattleFighterStatusLineData> OurTeam = new List<GuildBattleFighterStatusLineData>();
        public List<GuildBattleFighterStatusLineData> EnemyTeam = new List<GuildBattleFighterStatusLineData>();
        public List<GuildBattleFighterStatusLineDataLoopData> LoopList = new List<GuildBattleFighterStatusLineDataLoopData>();
        public bool IsInOurTeamPage = true;

        public bool IsCalculating = false;
        
        public GuildBattleOppoStruct OurInfo;
        public GuildBattleOppoStruct EnemyInfo;
    }
}
