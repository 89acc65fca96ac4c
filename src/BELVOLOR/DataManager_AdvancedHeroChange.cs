/*
 * Loads two JSON config tables through ConfigManager: star-to-pool rules and pool entries.
 * LoadLocalData fills the raw row lists, and PackingData must run next to build dictionaries keyed
 * by SourceStar and by HeroID. UnloadData clears only the raw lists, so queries keep working on
 * the packed dictionaries. The queries scan these dictionaries, and the Min/Max properties derive
 * the configured star range from the star keys.
 */
using System.Collections.Generic;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Raw row deserialized from the star-to-pool JSON table.
    /// </summary>
    public class AdvancedHeroChangeStarData
    {
        public int SourceStar;
        public int TargetPoolID;
        public int Type;
        public int Detail;
        public int ItemCost;
    }

    /// <summary>
    /// Packed copy of a star row; SourceStar is its dictionary key.
    /// </summary>
    public class AdvancedHeroChangeStarInfo
    {
        public int SourceStar;
        public int TargetPoolID;
        public int Type;
        public int Detail;
        public int ItemCost;

        public AdvancedHeroChangeStarInfo(AdvancedHeroChangeStarData data)
        {
            SourceStar = data.SourceStar;
            TargetPoolID = data.TargetPoolID;
            Type = data.Type;
            Detail = data.Detail;
            ItemCost = data.ItemCost;
        }
    }

    /// <summary>
    /// Raw row deserialized from the pool JSON table.
    /// </summary>
    public class AdvancedHeroChangePoolData
    {
        public int PoolID;
        public int HeroID;
        public int Type;
        public int NeedHeroID;
        public int Star;
        public int Value;
    }

    /// <summary>
    /// Packed copy of a pool row; HeroID is its dictionary key.
    /// </summary>
    public class AdvancedHeroChangePoolInfo
    {
        public int PoolID;
        public int HeroID;
        public int Type;
        public int NeedHeroID;
        public int Star;
        public int Value;

        public AdvancedHeroChangePoolInfo(AdvancedHeroChangePoolData data)
        {
            PoolID = data.PoolID;
            HeroID = data.HeroID;
            Type = data.Type;
            NeedHeroID = data.NeedHeroID;
            Value = data.Value;
            Star = data.Star;
        }
    }

    public class AdvancedHeroChangeManager : HUSingleton<AdvancedHeroChangeManager>, IDataManagerInitializer
    {
        private string changeDataPath = "Assets/Contents/Json/AdvancedHeroChangeStarData.txt";
        private string changePoolDataPath = "Assets/Contents/Json/AdvancedHeroChangePoolData.txt";

        /// <summary>
        /// Raw lists are filled by LoadLocalData; the dictionaries beside them are rebuilt from
        /// those lists by PackingData.
        /// </summary>
        private List<AdvancedHeroChangeStarData> _starToPoolDataList = new List<AdvancedHeroChangeStarData>();
        private Dictionary<int, AdvancedHeroChangeStarInfo> _starToPoolInfoDic = new Dictionary<int, AdvancedHeroChangeStarInfo>();

        private List<AdvancedHeroChangePoolData> _advancedChangePoolDataList = new List<AdvancedHeroChangePoolData>();
        private Dictionary<int, AdvancedHeroChangePoolInfo> _advancedChangePoolInfoDic = new Dictionary<int, AdvancedHeroChangePoolInfo>();

        public void LoadLocalData()
        {
            _starToPoolDataList = MMJsonHelper.LocalJsonToClasses<AdvancedHeroChangeStarData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(changeDataPath));
            _advancedChangePoolDataList = MMJsonHelper.LocalJsonToClasses<AdvancedHeroChangePoolData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(changePoolDataPath));
        }

        public void PackingData()
        {
            // Clearing first lets PackingData run again without the new rows colliding with keys
            // from the previous pass.
            _starToPoolInfoDic.Clear();
            _advancedChangePoolInfoDic.Clear();
            for (int i = 0; i < _starToPoolDataList.Count; i++)
            {
                AdvancedHeroChangeStarInfo info = new AdvancedHeroChangeStarInfo(_starToPoolDataList[i]);
                // Dictionary.Add throws when two rows share a SourceStar, so the table must have
                // one row per star.
                _starToPoolInfoDic.Add(info.SourceStar, info);
            }
            for (int i = 0; i < _advancedChangePoolDataList.Count; i++)
            {
                AdvancedHeroChangePoolInfo info = new AdvancedHeroChangePoolInfo(_advancedChangePoolDataList[i]);
                // Keyed by HeroID, so each target hero may appear in only one pool row; a
                // duplicate HeroID makes Add throw.
                _advancedChangePoolInfoDic.Add(info.HeroID, info);
            }
        }
        public void UnloadData()
        {
            _starToPoolDataList.Clear();
            _advancedChangePoolDataList.Clear();
        }

        /// <summary>
        /// Scans every packed pool entry and returns a new list, which is empty when no entry has
        /// this PoolID.
        /// </summary>
        public List<AdvancedHeroChangePoolInfo> GetAllPoolInfoByPoolID(int poolID)
        {
            List<AdvancedHeroChangePoolInfo> result = new List<AdvancedHeroChangePoolInfo>();
            foreach (var info in _advancedChangePoolInfoDic.Values)
            {
                if (info.PoolID == poolID)
                {
                    result.Add(info);
                }
            }
            return result;
        }

        /// <summary>
        /// Scans the values for a matching HeroID, the same field used as the key, and returns null
        /// when none matches.
        /// </summary>
        public AdvancedHeroChangePoolInfo GetPoolInfoByTargetID(int targetID)
        {
            foreach (var info in _advancedChangePoolInfoDic.Values)
            {
                if (info.HeroID == targetID)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null when the star is not configured, unlike GetTargetPoolID.
        /// </summary>
        public AdvancedHeroChangeStarInfo GetAdvancedStarInfoByStar(int star)
        {
            foreach (var info in _starToPoolInfoDic.Values)
            {
                if (info.SourceStar == star)
                {
                    return info;
                }
            }
            return null;
        }

        /// <summary>
        /// The search starts at 8, so the result never exceeds 8. For keys {3, 5} it returns 3, for
        /// keys {9, 10} it returns 8, and an empty table gives 8.
        /// </summary>
        public int MinAllowedStar
        {
            get
            {
                int min = 8;
                var iter = _starToPoolInfoDic.Keys.GetEnumerator();
                while (iter.MoveNext())
                {
                    if (iter.Current < min)
                    {
                        min = iter.Current;
                    }
                }
                return min;
            }
        }

        /// <summary>
        /// The search starts at 0. For keys {3, 5} it returns 5, and an empty table gives 0.
        /// </summary>
        public int MaxAllowedStar
        {
            get
            {
                int max = 0;
                var iter = _starToPoolInfoDic.Keys.GetEnumerator();
                while (iter.MoveNext())
                {
                    if (iter.Current > max)
                    {
                        max = iter.Current;
                    }
                }
                return max;
            }
        }

        /// <summary>
        /// The indexer throws KeyNotFoundException for a star with no row;
        /// GetAdvancedStarInfoByStar returns null instead.
        /// </summary>
        public int GetTargetPoolID(int star)
        {
            return _starToPoolInfoDic[star].TargetPoolID;
        }
    }
}
