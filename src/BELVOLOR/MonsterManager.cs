/*
 * Singleton registry of monster, boss and special-boss templates, built in two steps from local
 * JSON config files. LoadLocalData parses each file into a raw list. PackingData then turns every
 * raw row into a template object stored in a dictionary keyed by its id, and the Get methods look
 * templates up there. Each GetNew call builds a fresh actor around a looked-up template, so
 * instances share templates but not state. UnloadData empties only the raw lists and leaves the
 * packed dictionaries usable. The file also holds the per-actor user data classes, which start at
 * level 1 and rank 0.
 */
using BELVOLOR;
using MMLib;
using System.Collections.Generic;
using UnityEngine;

namespace BELVOLOR
{
    public class MonsterManager : HUSingleton<MonsterManager>, IDataManagerInitializer
    {
        public void LoadLocalData()
        {
            // Each list is replaced by the parsed result rather than appended to, so calling this
            // again drops rows loaded before.
            _templateMonsterData = MMJsonHelper.LocalJsonToClasses<MonsterTemplateData>(
                ConfigManager.Instance.GetLocalConfigData(_MonsterTemplateDataPath));

            _templateBossData = MMJsonHelper.LocalJsonToClasses<BossTemplateData>(
                ConfigManager.Instance.GetLocalConfigData(_BossTemplateDataPath));

            _templateSpeBossData = MMJsonHelper.LocalJsonToClasses<SpeBossTemplateData>(
                ConfigManager.Instance.GetLocalConfigData(_SpeBossTemplateDataPath));
        }

        // 打包数据
        public void PackingData()
        {
            // Clearing first makes a repeated call rebuild the dictionaries instead of adding to
            // them. Dictionary.Add throws ArgumentException if two rows share an id.
            _templateMonsterInfoList.Clear();
            _templateBossInfoList.Clear();
            _templateSpeBossInfoList.Clear();

            for (int i = 0; i < _templateMonsterData.Count; ++i)
            {
                var data = new MonsterInfoTemplate(_templateMonsterData[i]);
                _templateMonsterInfoList.Add(data.MonsterId, data);
            }

            for (int i = 0; i < _templateBossData.Count; ++i)
            {
                var data = new BossInfoTemplate(_templateBossData[i]);
                _templateBossInfoList.Add(data.BossId, data);
            }

            for (int i = 0; i < _templateSpeBossData.Count; ++i)
            {
                var data = new SpeBossInfoTemplate(_templateSpeBossData[i]);
                _templateSpeBossInfoList.Add(data.SpeBossId, data);
            }
        }

        /// <summary>
        /// The dictionaries stay filled, so lookups still work after unloading. Calling PackingData
        /// again without LoadLocalData would leave them empty.
        /// </summary>
        public void UnloadData()
        {
            _templateMonsterData.Clear();
            _templateBossData.Clear();
            _templateSpeBossData.Clear();
        }

        /// <summary>
        /// An unknown monster id returns null without logging, unlike the boss and special-boss
        /// lookups.
        /// </summary>
        public MonsterInfoTemplate GetTemplateMonsterInfo(int monsterId)
        {
            if(_templateMonsterInfoList.ContainsKey(monsterId))
            {
                return _templateMonsterInfoList[monsterId];
            }
            return null;
        }

        public BossInfoTemplate GetTemplateBossInfo(int bossId)
        {
            if (_templateBossInfoList.ContainsKey(bossId))
            {
                return _templateBossInfoList[bossId];
            }
            MMLogger.LogError(string.Format("boss with id {0} does not exist", bossId));
            return null;
        }

        public SpeBossInfoTemplate GetTemplateSpeBossInfo(int speBossId)
        {
            SpeBossInfoTemplate speBossInfo = null;
            // On a miss TryGetValue leaves speBossInfo null, so that null is returned after the
            // error is logged.
            if (!_templateSpeBossInfoList.TryGetValue(speBossId, out speBossInfo))
            {
                MMLogger.LogError(string.Format("speBoss with id {0} does not exist", speBossId));
            }
            return speBossInfo;
        }

        public MonsterInfo GetNewMonsterInstance(int monsterId)
        {
            // There is no null check here, unlike the boss factories, so an unknown id passes null
            // to the MonsterInfo constructor.
            return new MonsterInfo(GetTemplateMonsterInfo(monsterId));
        }

        public BossInfo GetNewBossInstance(int bossId)
        {
            var bossTemplate = GetTemplateBossInfo(bossId);
            // An unknown id has already been logged by GetTemplateBossInfo, so this just returns
            // null.
            if(bossTemplate != null)
            {
                BossInfo newBossInfo = new BossInfo(bossTemplate);
                return newBossInfo;
            }
            return null;
        }

        public SpeBossInfo GetNewSpeBossInstance(int speBossId)
        {
            var speBossTemplate = GetTemplateSpeBossInfo(speBossId);
            if(speBossTemplate != null)
            {
                SpeBossInfo newSpeBossInfo = new SpeBossInfo(speBossTemplate);
                return newSpeBossInfo;
            }
            return null;
        }

        // 数据路径
        string _MonsterTemplateDataPath = "Assets/Contents/Json/MonsterTemplateData.txt";
        /// <summary>
        /// These paths, like the monster path above, are handed to ConfigManager.GetLocalConfigData
        /// by LoadLocalData.
        /// </summary>
        string _BossTemplateDataPath = "Assets/Contents/Json/BossTemplateData.txt";
        string _SpeBossTemplateDataPath = "Assets/Contents/Json/SpecialBossTemplateData.txt";

        // 原始数据
        List<MonsterTemplateData> _templateMonsterData = new List<MonsterTemplateData>();
        /// <summary>
        /// Keyed by MonsterId and filled only by PackingData; the raw list above is the source.
        /// </summary>
        Dictionary<int, MonsterInfoTemplate> _templateMonsterInfoList = new Dictionary<int, MonsterInfoTemplate>();

        List<BossTemplateData> _templateBossData = new List<BossTemplateData>();
        Dictionary<int, BossInfoTemplate> _templateBossInfoList = new Dictionary<int, BossInfoTemplate>();

        List<SpeBossTemplateData> _templateSpeBossData = new List<SpeBossTemplateData>();
        Dictionary<int, SpeBossInfoTemplate> _templateSpeBossInfoList = new Dictionary<int, SpeBossInfoTemplate>();
    }

    public class BaseActorUserData
    {
        public int Level;
        public int Rank;

        public BaseActorUserData()
        {
            // New actors start at level 1 and rank 0 until LoadUserData or other code changes
            // them.
            Level = 1;
            Rank = 0;
        }
    }

    public class MonsterUserData : BaseActorUserData
    {

    }

    public class BossUserData : BaseActorUserData
    {
        public int BossTeamUId;
    }

    public class SpeBossUserData : BaseActorUserData
    {
        /// <summary>
        /// LeftHp starts at -1 rather than 0.
        /// </summary>
        public int LeftHp = -1;
    }
}
