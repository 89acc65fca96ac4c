/*
 * Holds the state a guild battle replay popup works from: our guild's name and icon, season and
 * playoff page data keyed by int, and a list of scroll line data.
 */
using System.Collections.Generic;
using MMLib.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class GuildBattleReplayPopupData : UIBaseData
    {
        public string ourGuildName;
        public int ourGuildIconID;

        public Dictionary<int, GuildBattleReplayPageData> SeasonReplayDic = new Dictionary<int, GuildBattleReplayPageData>();
        public Dictionary<int, GuildBattleReplayPageData> PlayoffReplayDic = new Dictionary<int, GuildBattleReplayPageData>();

        public List<GuildBattleReplayLineLoopData> loopList = new List<GuildBattleReplayLineLoopData>();

        /// <summary>
        /// Starts on the season side at page 1.
        /// </summary>
        public bool isInSeasonPage = true;
        public int CurrentPageID = 1;
    }
}
