/*
 * Plain info classes for equipment configuration rows: level-up cost, per-star limits, wash lock
 * cost, hero rank limit, star-up cost, wash cost and conversion. Each info constructor copies its
 * data row field by field with no checks or lookups. EquipConvertData is itself the row shape,
 * with no constructor, and EquipConvertInfo copies all of its fields one to one.
 */
using UnityEngine;

namespace BELVOLOR
{
    public class EquipLevelUpCostInfo
    {
        public int Level;
        public int GoldCost;
        public int ItemCostId;
        public int ItemCostNum;
        
        public EquipLevelUpCostInfo(EquipLevelUpCostData data)
        {
            Level = data.Level;
            GoldCost = data.GoldCost;
            ItemCostId = data.ItemCostId;
            ItemCostNum = data.ItemCostNum;
        }
    }

    public class EquipStarDefinedInfo
    {
        public int EquipStar;
        public int MeltenItemNum;
        public int MaxLevel;

        public EquipStarDefinedInfo(EquipStarDefinedData data)
        {
            EquipStar = data.EquipStar;
            MeltenItemNum = data.MeltenItemNum;
            MaxLevel = data.MaxLevel;
        }
    }

    public class EquipWashLockInfo
    {
        public int LockNum;
        public int Cost;

        public EquipWashLockInfo(EquipWashLockData data)
        {
            LockNum = data.LockNum;
            Cost = data.Cost;
        }
    }

    public class EquipHeroLevelLimitInfo //英雄品质对装备等级的限制的读取表的信息用于打包
    {
        public int HeroRank; //英雄的品级
        public int AllowedMaxEquipStar;//允许佩戴的最大星级

        public EquipHeroLevelLimitInfo(EquipHeroLevelLimitData data)
        {
            HeroRank = data.HeroRank;
            AllowedMaxEquipStar = data.AllowedMaxEquipStar;
        }
    }

    public class EquipStarUpCostInfo //消耗装备到下个星级的Info
    {
        public int EquipStar;
        public int GoldCost;
        public int ItemCost;

        public EquipStarUpCostInfo(EquipStarUpCostData data)
        {
            EquipStar = data.EquipStar;
            GoldCost = data.GoldCost;
            // ItemCost is filled from the row's MeltenItemNum field, because the star-up data type
            // has no field named ItemCost.
            ItemCost = data.MeltenItemNum;
        }
    }

    public class EquipWashInfo
    {
        public int EquipStar;
        public int ItemCost;
        public EquipWashInfo(EquipWashData data)
        {
            EquipStar = data.EquipStar;
            ItemCost = data.ItemCost;
        }
    }


    /// <summary>
    /// Row shape for conversion entries; EquipConvertInfo copies every field of it unchanged.
    /// </summary>
    public class EquipConvertData
    {
        public int UID;
        public int ItemID;
        // 转化后的装备
        public int EquipID;
        public int SuitID;
        public int ItemID1;
        public int CostID;
        public int NeedItemNum;
        public int Star;
    }

    public class EquipConvertInfo
    {
        public int UID;
        public int ItemID;
        // 转化后的装备
        public int EquipID;
        public int SuitID;
        public int ItemID1;
        public int CostID;
        public int NeedItemNum;
        public int Star;

        public EquipConvertInfo(EquipConvertData data)
        {
            UID = data.UID;
            ItemID = data.ItemID;
            EquipID = data.EquipID;
            SuitID = data.SuitID;
            ItemID1 = data.ItemID1;
            CostID = data.CostID;
            NeedItemNum = data.NeedItemNum;
            Star = data.Star;
        }
    }
}
