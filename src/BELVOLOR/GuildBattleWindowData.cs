/*
 * Holds the state behind the guild battle main window: the current stage, the countdown, the
 * selected tier, our guild and the opponent, and per-tier caches of season rankings and playoff
 * brackets. UIGuildBattleWindow fills those caches from server replies as tiers are viewed.
 * PlayOffGuildShowInfo is one guild placed in one bracket slot.
 */
using MMLib;
using MMLib.UI;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class GuildBattleWindowData : UIBaseData
    {
        public int CurrentBattleStage;

        public int RemainSec;

        public int CurrentRankID;

        public int MyGuildRankID;

        public bool IsAlreadyApplied;

        public bool IsCalculating;

        public GuildShowData MyGuildShowData = null;

        /// <summary>
        /// UIGuildBattleWindow reads -1 as "no opponent" and 0 as "automatic win". Any other value
        /// means a real opponent.
        /// </summary>
        public long EnemyGuildID;

        public int EnemyGuildRankID;

        public int MyGuildScore;

        public int EnemyGuildScore;

        public long EnemyGuildPower;

        public int EnemyGuildIconID;

        public string EnemyGuildName;

        public bool IsUserInBattle;

        public bool FightRedDot;

        /// <summary>
        /// Keyed by tier ID. A tier is added only when the server's reply for it arrives.
        /// </summary>
        public Dictionary<int, List<PlayOffGuildShowInfo>> PlayOffFightDic = new Dictionary<int, List<PlayOffGuildShowInfo>>();

        public Dictionary<int, List<GuildBattleSeasonRankData>> SeasonRankDic = new Dictionary<int, List<GuildBattleSeasonRankData>>();

        public GuildBattleSeasonRankData MyGuildSeasonRankData;

        public List<GuildBattleSeasonRankLineLoopData> LoopList = new List<GuildBattleSeasonRankLineLoopData>();
    }

    public class PlayOffGuildShowInfo
    {
        public int RoundID;

        public int Round;

        public long GuildID;

        public int IconID;

        public string Name;

        public bool isWin;
    }
}
