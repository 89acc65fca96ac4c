/*
 * Declares the data objects passed to the mine detail popups: a mine's miner, base and times info
 * with remaining counters and a cost, and a user's display data, level, power and hero lists.
 */
using MMLib;
using MMLib.UI;
using UnityEngine;
using UnityEngine.UI;

namespace BELVOLOR
{
    public class UIMineDetailPopupData : UIBaseData
    {
        public MineUserSimpleInfo minerInfo;
        public MineBaseInfo mineBaseInfo;
        public MineUserTimesInfo mineUserTimesInfo;
        public int minerLevyRemain;
        public int minerInspiredRemian;
        public int inspireCost;

        public bool isSlaveLeft;//挑战时优先奴隶位
    }
    
    
    
    
    
    /// <summary>
    ///     矿工测试 矿工用户信息
    /// </summary>
    public class MineUserSimpleInfo
    {
        public PersonalDisplayData userPD;
        public string UserID;
        public string Name;
        public int Level;
        public string GuildName;
        public long TotalPower;
        /// <summary>
        /// Five slots by default; hero list refreshes index these arrays by slot.
        /// </summary>
        public int[] HeroIDArray = new int[5];
        public int[] HeroLevelArray = new int[5];

    }
}
