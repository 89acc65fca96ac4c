/*
 * Loads the resonance level table from a local JSON config, indexes its rows by level, and decides
 * which level-up entry the current player may use. LoadLocalData must run before PackingData,
 * because packing reads the raw list that loading fills. UnloadData empties only that raw list, so
 * the indexed dictionary keeps serving lookups afterwards.
 */
using System.Collections.Generic;
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 圣殿数据类
    /// </summary>
    public class GoddessTempleManager : HUSingleton<GoddessTempleManager>, IDataManagerInitializer
    {
        #region Member

        private string _goddessLevelUPDataPath = "Assets/Contents/Json/ResonanceLevelData.txt";
        private List<GoddessLevelUpData> _goddessLevelUpDataList = new List<GoddessLevelUpData>();
        private Dictionary<int, GoddessLevelUpInfo> _goddessInfoDic = new Dictionary<int, GoddessLevelUpInfo>();

        #endregion

        #region IDataManagerInitializer
        public void LoadLocalData()
        {
            _goddessLevelUpDataList = MMJsonHelper.LocalJsonToClasses<GoddessLevelUpData>(ConfigManager.Instance.GetLocalConfigData(_goddessLevelUPDataPath));
        }

        public void PackingData()
        {
            // Clearing first means a repack rebuilds the index from the current list, so entries
            // from an earlier pack do not linger.
            _goddessInfoDic.Clear();
            for(int i = 0; i < _goddessLevelUpDataList.Count; i++)
            {
                GoddessLevelUpData data = _goddessLevelUpDataList[i];
                // When a row's levelLimit is already a key, the later row replaces the entry
                // stored under that key.
                if (_goddessInfoDic.ContainsKey(data.levelLimit))
                {
                    _goddessInfoDic[data.levelLimit] = new GoddessLevelUpInfo(data);
                }
                else
                {
                    GoddessLevelUpInfo info = new GoddessLevelUpInfo(data);
                    _goddessInfoDic.Add(info.Level,info);
                }
            }
        }



        public void UnloadData()
        {
            _goddessLevelUpDataList.Clear();
        }

        #endregion

        #region Local
        public GoddessLevelUpInfo GetGoddessLevelUpInfoByLevel(int level)
        {
            // Counts the player's heroes whose template star is at or above the configured key
            // star; the result is compared with the entry's StarNumNeed below.
            int mStarNum = User.Me.GetHeroes().FindAll(hero => hero.HeroTemplate.Star >= GameConfig.SpeModuleUnlockConfigs.GoddessHeroKeyStar).Count;
            if (_goddessInfoDic.ContainsKey(level))
            {
                // An entry is returned only if it costs gold and enough heroes qualify. For
                // example, 3 qualifying heroes against a StarNumNeed of 4, or a GoldCost of 0,
                // give null, the same result as a level that is not in the table.
                if (_goddessInfoDic[level].GoldCost > 0 && mStarNum >= _goddessInfoDic[level].StarNumNeed)
                {
                    MMLogger.Log($"存在的  mStarNum：{mStarNum}StarNumNeed :{_goddessInfoDic[level].StarNumNeed}level：{level}");
                    return _goddessInfoDic[level];
                }
                else
                    return null;
            }
            else
                return null;
        }

        #endregion

    }

}
