/*
 * Loads mine config from three JSON text assets and packs it into lookups. LoadLocalData must run
 * before PackingData, which builds a mine-by-id dictionary, per-mine level lists and an event
 * list. UnloadData then frees only the raw lists, so the lookups keep working. The battle
 * callbacks read the current mine type from the blackboard and report the result to the server
 * handler.
 */
using System.Collections.Generic;
using System.Linq;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public class MineInfo
    {
        public int MineId;
        public string IconPath;
        public string NameTag;
        /// <summary>
        /// Resolved through localization on every read, not cached.
        /// </summary>
        public string LocalName => LocalizationHelper.FormatString(NameTag);

        public MineInfo(MineInfoData data)
        {
            MineId = data.Id;
            IconPath = data.IconPath;
            NameTag = data.NameTag;
        }
    }

    public class MineLevelUpInfo
    {
        public int MineId;
        public int Level;
        public int CostItemId;
        public int CostAmount;
        public int OutputRate;

        public MineLevelUpInfo(MineLevelUpData data)
        {
            // PitId in the data becomes MineId, ConsumeDetailId becomes CostItemId and
            // IncomeAmount becomes OutputRate.
            MineId = data.PitId;
            Level = data.Level;
            CostItemId = data.ConsumeDetailId;
            CostAmount = data.ConsumeAmount;
            OutputRate = data.IncomeAmount;
        }
    }

    public class MineEventInfo
    {
        public MineEventType EventType;
        public string EventNameTag;

        public MineEventInfo(MineEventData data)
        {
            EventType = (MineEventType)data.EventType;
            EventNameTag = data.EventNameTag;
        }
    }

    public class MineManager : HUSingleton<MineManager>, IDataManagerInitializer
    {
        private string _mineDataPath = "Assets/Contents/Json/MineData.txt";
        private string _mineLevelUpDataPath = "Assets/Contents/Json/MineLevelUpData.txt";
        private string _mineEventDataPath = "Assets/Contents/Json/MineEventData.txt";

        private List<MineInfoData> _mineDataList = new List<MineInfoData>();
        private List<MineLevelUpData> _mineLevelUpDataList = new List<MineLevelUpData>();
        private List<MineEventData> _mineEventDataList = new List<MineEventData>();

        private Dictionary<int, MineInfo> _mineInfoDic = new Dictionary<int, MineInfo>();
        private Dictionary<int, List<MineLevelUpInfo>> _mineLeveUpInfoDic = new Dictionary<int, List<MineLevelUpInfo>>();
        private List<MineEventInfo> _mineEventInfoList = new List<MineEventInfo>();
        
        public void LoadLocalData()
        {
            // Each call replaces the lists instead of appending to them.
            _mineDataList = MMJsonHelper.LocalJsonToClasses<MineInfoData>(ConfigManager.Instance.GetLocalConfigData(_mineDataPath));
            _mineLevelUpDataList = MMJsonHelper.LocalJsonToClasses<MineLevelUpData>(ConfigManager.Instance.GetLocalConfigData(_mineLevelUpDataPath));
            _mineEventDataList = MMJsonHelper.LocalJsonToClasses<MineEventData>(ConfigManager.Instance.GetLocalConfigData(_mineEventDataPath));
        }

        public void PackingData()
        {
            // Each rebuild starts from empty, so calling PackingData twice does not duplicate
            // entries.
            _mineInfoDic.Clear();
            for (int i = 0; i < _mineDataList.Count; i++)
            {
                // If two records share an Id, the first one wins and later ones are dropped.
                if (!_mineInfoDic.ContainsKey(_mineDataList[i].Id))
                {
                    _mineInfoDic.Add(_mineDataList[i].Id, new MineInfo(_mineDataList[i]));
                }
            }
            _mineLeveUpInfoDic.Clear();
            for (int i = 0; i < _mineLevelUpDataList.Count; i++)
            {
                // Groups level records by PitId in file order. Duplicate levels are all kept, but
                // GetMineLevelUpInfo returns the first.
                if (!_mineLeveUpInfoDic.ContainsKey(_mineLevelUpDataList[i].PitId))
                {
                    _mineLeveUpInfoDic[_mineLevelUpDataList[i].PitId] = new List<MineLevelUpInfo>();
                }
                
                MineLevelUpData data = _mineLevelUpDataList[i];
                _mineLeveUpInfoDic[data.PitId].Add(new MineLevelUpInfo(data));
            }
            _mineEventInfoList.Clear();
            for (int i = 0; i < _mineEventDataList.Count; i++)
            {
                _mineEventInfoList.Add(new MineEventInfo(_mineEventDataList[i]));
            }
        }

        /// <summary>
        /// After this, PackingData would rebuild empty lookups until LoadLocalData runs again.
        /// </summary>
        public void UnloadData()
        {
            _mineDataList.Clear();
            _mineLevelUpDataList.Clear();
            _mineEventDataList.Clear();
        }

        /// <summary>
        /// 根据矿点Id获取矿点配置数据
        /// </summary>
        /// <param name="id">矿点Id</param>
        /// <returns>矿点配置数据</returns>
        public MineInfo GetMineById(int id)
        {
            // Scans the values, which gives the same result as a key lookup because each key
            // equals its MineId. Returns null for an unknown id.
            foreach (var mine in _mineInfoDic.Values)
            {
                if (mine.MineId == id)
                {
                    return mine;
                }
            }

            return null;
        }

        /// <summary>
        /// 获取所有的矿点数据
        /// </summary>
        public List<MineInfo> GetAllMine()
        {
            // A new list on each call, in the dictionary's enumeration order.
            return _mineInfoDic.Values.ToList();
        }


        /// <summary>
        /// 获取升级矿点的等级信息
        /// </summary>
        /// <param name="level">等级</param>
        /// <param name="mineId">矿点Id</param>
        /// <returns>矿点升级信息</returns>
        public MineLevelUpInfo GetMineLevelUpInfo(int level, int mineId)
        {
            // Returns null when either the mine or the level is absent.
            if (_mineLeveUpInfoDic.ContainsKey(mineId))
            {
                foreach (var mineLevelupInfo in _mineLeveUpInfoDic[mineId])
                {
                    if (mineLevelupInfo.Level == level)
                    {
                        return mineLevelupInfo;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 根据矿点事件类型返回矿点事件介绍
        /// </summary>
        /// <param name="eventType">矿点事件类型</param>
        public string GetMineEventTag(MineEventType eventType)
        {
            // Returns the first matching event's tag, or an empty string if none matches.
            for (int i = 0; i < _mineEventInfoList.Count; i++)
            {
                if (_mineEventInfoList[i].EventType == eventType)
                {
                    return _mineEventInfoList[i].EventNameTag;
                }
            }

            return "";
        }
        
        /// <summary>
        /// 矿点战斗胜利回调
        /// </summary>
        public void MineBattleWin()
        {
            // The blackboard key must hold the battle's mine type before the battle ends; the same
            // value is sent with the result.
            int mineType = GS2CSHandler.BlackBoard.GetInt("currentMineBattleType");
            CS2GSHandler_Mine.ReqUpdateMineBattleResult(true, mineType);
        }

        /// <summary>
        /// 矿点战斗失败回调
        /// </summary>
        public void MineBattleLose()
        {
            int mineType = GS2CSHandler.BlackBoard.GetInt("currentMineBattleType");
            CS2GSHandler_Mine.ReqUpdateMineBattleResult(false, mineType);
        }
    }
}
