/*
 * Loads three JSON config tables (time-limited summon activities, automatic arena rewards and
 * level activities) and turns each raw row into an Info object for lookup. LoadLocalData fills the
 * raw lists. PackingData must run after it to build the two lookup dictionaries, keyed by
 * ActivityID and by KeyValue, and the arena reward list. The two getters then read those
 * dictionaries. The manager is a singleton, so every step acts on one shared instance, and each
 * Info class copies its Data row field by field.
 */
using System.Collections.Generic;
using MMLib;
using UnityEngine;


namespace BELVOLOR
{
    /// <summary>
    /// 限时活动表数据。召唤、竞技场奖励以及等级活动
    /// </summary>
    public class TimeLimitedSummonManager : HUSingleton<TimeLimitedSummonManager>,IDataManagerInitializer
    {
        /// <summary>
        /// Each table is read by passing its asset path to ConfigManager.GetLocalConfigData and
        /// deserializing the text into a list. The old lists are replaced, not appended to.
        /// </summary>
        public void LoadLocalData()
        {
            _SummonDataList = MMJsonHelper.LocalJsonToClasses<TimeLimitedSummonActivityData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(summonDataPath));
            _autoArenaRewardDataList = MMJsonHelper.LocalJsonToClasses<AutoArenaRewardData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(autoArenaRewardPath));
            _levelActivityList = MMJsonHelper.LocalJsonToClasses<LevelActivityData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(levelActivityDataPath));
        }
        
        /// <summary>
        /// Clearing first means a second call rebuilds the lookups instead of stacking duplicates.
        /// Dictionary.Add throws if two rows share an ActivityID or KeyValue, so those keys must be
        /// unique within each table. Arena rows get no key check and keep file order.
        /// </summary>
        public void PackingData()
        {
            _SummonInfoDic.Clear();
            _autoArenaInfoList.Clear();
            _levelActivityDic.Clear();
            for (int i = 0; i < _SummonDataList.Count; i++)
            {
                TimeLimitedSummonActivityInfo memberData = new TimeLimitedSummonActivityInfo(_SummonDataList[i]);
                _SummonInfoDic.Add(memberData.ActivityID, memberData);
            }
            for (int i = 0; i < _autoArenaRewardDataList.Count; i++)
            {
                AutoArenaRewardInfo memberData = new AutoArenaRewardInfo(_autoArenaRewardDataList[i]);
                _autoArenaInfoList.Add(memberData);
            }
            
            for (int i = 0; i < _levelActivityList.Count; i++)
            {
                LevelActivityInfo memberData = new LevelActivityInfo(_levelActivityList[i]);
                _levelActivityDic.Add(memberData.KeyValue, memberData);
            }
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void UnloadData()
        {
            // Only the raw lists are emptied. The packed dictionaries and _autoArenaInfoList keep
            // their entries, so lookups still answer until PackingData runs again.
            _SummonDataList.Clear();
            _autoArenaRewardDataList.Clear();
            _levelActivityList.Clear();
        }


        /// <summary>
        /// 根据活动id获取 限时召唤活动信息
        /// </summary>
        /// <param name="activityID"></param>
        /// <returns></returns>
        public TimeLimitedSummonActivityInfo GetTimeLimitedSummonActivityInfoByID(int activityID)
        {
            // Returns null for an unknown ID rather than throwing, so callers must check for null.
            if (_SummonInfoDic.ContainsKey(activityID))
            {
                return _SummonInfoDic[activityID];
            }
            return null;
        }


        /// <summary>
        /// Same contract as the summon lookup: the key is the row's KeyValue, and a missing key
        /// yields null.
        /// </summary>
        public LevelActivityInfo GetLevelActivityInfoByID(int taskId)
        {
            if (_levelActivityDic.ContainsKey(taskId))
            {
                return _levelActivityDic[taskId];
            }
            return null;
        }

        #region 私有变量
        
        /// <summary>
        /// Asset path handed to ConfigManager. Each of these three paths names one JSON table read
        /// by LoadLocalData.
        /// </summary>
        private string summonDataPath = "Assets/Contents/Json/TimeLimitedSummonData.txt";

        private string autoArenaRewardPath = "Assets/Contents/Json/AutoArenaRewardData.txt";

        private string levelActivityDataPath = "Assets/Contents/Json/TaskTimeGiftLocalData.txt";

        /// <summary>
        /// Raw deserialized rows, filled by LoadLocalData and read by PackingData.
        /// </summary>
        private List<TimeLimitedSummonActivityData> _SummonDataList = new List<TimeLimitedSummonActivityData>();

        /// <summary>
        /// Summon lookup keyed by ActivityID, rebuilt by PackingData.
        /// </summary>
        private Dictionary<int, TimeLimitedSummonActivityInfo> _SummonInfoDic = new Dictionary<int, TimeLimitedSummonActivityInfo>();

        private List<LevelActivityData> _levelActivityList = new List<LevelActivityData>();

        private Dictionary<int, LevelActivityInfo> _levelActivityDic = new Dictionary<int, LevelActivityInfo>();

        private List<AutoArenaRewardData> _autoArenaRewardDataList = new List<AutoArenaRewardData>();

        /// <summary>
        /// Packed arena rewards in config file order. This table has no keyed lookup, so readers
        /// scan this public list.
        /// </summary>
        public List<AutoArenaRewardInfo> _autoArenaInfoList = new List<AutoArenaRewardInfo>();

        #endregion
    }

    /// <summary>
    /// 竞技场自动战斗奖励数据
    /// </summary>
    public class AutoArenaRewardData
    {
        public int UID;
        /// <summary>
        /// 根据哪个id排序 暂时没用
        /// </summary>
        public int OrderID;
        /// <summary>
        /// 名次的唯一key
        /// </summary>
        public int RankEnum;
        /// <summary>
        /// Each rank row has two reward slots, each made of a type, an ID and an amount; they are
        /// copied unchanged into AutoArenaRewardInfo.
        /// </summary>
        public int RewardType1;
        public int RewardID1;
        public int RewardValue1;
        public int RewardType2;
        public int RewardID2;
        public int RewardValue2;
    }

    /// <summary>
    /// 竞技场自动战斗奖励数据
    /// </summary>
    public class AutoArenaRewardInfo
    {
        public int UID;
        /// <summary>
        /// 根据哪个id排序 暂时没用
        /// </summary>
        public int OrderID;
        /// <summary>
        /// 名次的唯一key
        /// </summary>
        public int RankEnum;
        public int RewardType1;
        public int RewardID1;
        public int RewardValue1;
        public int RewardType2;
        public int RewardID2;
        public int RewardValue2;

        /// <summary>
        /// Plain field copy of one config row with no checks or defaults.
        /// </summary>
        public AutoArenaRewardInfo(AutoArenaRewardData data)
        {
            UID = data.UID;
            OrderID = data.OrderID;
            RankEnum = data.RankEnum;
            RewardType1 = data.RewardType1;
            RewardID1 = data.RewardID1;
            RewardValue1 = data.RewardValue1;
            RewardType2 = data.RewardType2;
            RewardID2 = data.RewardID2;
            RewardValue2 = data.RewardValue2;
        }
    }

    public class TimeLimitedSummonActivityData
    {
        public int ActivityID;

        public string Name;

        public string TexturePath;

        public string DesSpritePath;

        public string DetailInfo;

        public string SimpleDes;

        public string ActivityTexturePath;

        public string ActivityHeroDesPath;

        public string ActivityNamePath;
    }

    public class TimeLimitedSummonActivityInfo
    {
        public int ActivityID;

        public string Name;

        public string TexturePath;

        public string DesSpritePath;

        public string DetailInfo;

        public string SimpleDes;

        public string ActivityTexturePath;

        public string ActivityHeroDesPath;

        public string ActivityNamePath;

        /// <summary>
        /// Copies every field of the raw row. The strings are shared references, which is harmless
        /// because strings are immutable.
        /// </summary>
        public TimeLimitedSummonActivityInfo(TimeLimitedSummonActivityData data)
        {
            ActivityID = data.ActivityID;

            Name = data.Name;

            TexturePath = data.TexturePath;

            DesSpritePath =data.DesSpritePath;

            DetailInfo = data.DetailInfo;

            SimpleDes = data.SimpleDes;

            ActivityTexturePath = data.ActivityTexturePath;

            ActivityHeroDesPath = data.ActivityHeroDesPath;

            ActivityNamePath = data.ActivityNamePath;
        }
    }


    public class LevelActivityData
    {
        public int KeyValue;

        public string TitlePath;

        public string BgPath;

        public string PopBgPath;
    }

    public class LevelActivityInfo
    {
        public int KeyValue;

        public string TitlePath;

        public string BgPath;

        public string PopBgPath;

        /// <summary>
        /// Field-for-field copy; KeyValue becomes this row's key in the level activity dictionary.
        /// </summary>
        public LevelActivityInfo(LevelActivityData data)
        {
            KeyValue = data.KeyValue;

            TitlePath = data.TitlePath;

            BgPath = data.BgPath;

            PopBgPath = data.PopBgPath;
        }

    }

}
