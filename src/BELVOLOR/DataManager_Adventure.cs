/*
 * Holds the adventure-mode config: grids, events, results and the client grid reward map.
 * LoadLocalData reads the four JSON tables through ConfigManager into raw lists. PackingData must
 * run after it to wrap each row in an info object. The lookups run a linear List.Find over the
 * info lists and return the first match, or null when nothing matches. UnloadData clears only the
 * raw lists, so lookups still work on the packed data afterwards.
 */
using System.Collections.Generic;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    #region Info
    /// <summary>
    /// Packed grid row; GridUId is the id GetAdvGrid matches on.
    /// </summary>
    public class AdvGridInfo
    {
        public int GridUId;
        public AdvGridType Type;
        public int EventId;
        public string GridIconPath;
        public string GridImagePath;

        public AdvGridInfo(AdvGridData gridData)
        {
            GridUId = gridData.GridUId;
            // The integer type is cast straight to AdvGridType with no check that it names a
            // defined member.
            Type = (AdvGridType) gridData.Type;
            EventId = gridData.EventId;
            GridIconPath = gridData.GridIconPath;
            GridImagePath = gridData.GridImagePath;
        }
    }

    /// <summary>
    /// Packed event row; the Local* properties localize their tags on every read.
    /// </summary>
    public class AdvEventInfo
    {
        public int EventId;
        public string MainTextTag;
        public string ConBtnTag;
        public string LocalMainText
        {
            get { return LocalizationHelper.FormatString(MainTextTag); }
        }

        public string LocalConBtnText
        {
            get { return LocalizationHelper.FormatString(ConBtnTag); }
        }

        public AdvEventInfo(AdvEventData eventData)
        {
            EventId = eventData.EventId;
            MainTextTag = eventData.MainTextTag;
            ConBtnTag = eventData.ConBtnTag;
        }
    }

    /// <summary>
    /// Packed result row; Param refers to the same array as the source row, so changing an element
    /// affects both.
    /// </summary>
    public class AdvResultInfo
    {
        public int ResultId;
        public int ResultType;
        public int[] Param;
        public string DesTag;

        public string LocalDes
        {
            get { return LocalizationHelper.FormatString(DesTag); }
        }

        public AdvResultInfo(AdvResultData resultData)
        {
            ResultId = resultData.ResultId;
            ResultType = resultData.ResultType;
            Param = resultData.Param;
            DesTag = resultData.DesTag;
        }
    }

    /// <summary>
    /// One reward-map entry, found by the pair of FloorGroupId and GridId.
    /// </summary>
    public class AdvGridRewardMapInfo
    {
        public int FloorGroupId;      //战斗数据Map层级组Id
        public int GridId;            //tile刷新ID
        public int RewardPool;        //奖励池ID
        public int Cost;              //操作玩一次的消耗

        public AdvGridRewardMapInfo(AdvGridRewardMapData data)
        {
            FloorGroupId = data.FloorGroupId;
            GridId = data.GridId;
            RewardPool = data.RewardPool;
            Cost = data.Cost;
        }
    }
    #endregion

    public class AdventureDataManager : HUSingleton<AdventureDataManager>, IDataManagerInitializer
    {
        private string _gridDataPath = "Assets/Contents/Json/GridData.txt";                        //格子配置表
        private string _eventDataPath = "Assets/Contents/Json/EventData.txt";                      //事件配置表
        private string _resultDataPath = "Assets/Contents/Json/AdvResultData.txt";                 //结局表
        private string _rewardMapDataPath = "Assets/Contents/Json/ClientGridRewardMapData.txt";    //客户端地图数据表

        private List<AdvGridData> _advGridDataList = new List<AdvGridData>();
        private List<AdvGridInfo> _advGridInfoList = new List<AdvGridInfo>(); 
        private List<AdvEventData> _advEventDataList = new List<AdvEventData>();
        private List<AdvEventInfo> _advEventInfoList = new List<AdvEventInfo>(); 
        private List<AdvResultData> _advResultDataList = new List<AdvResultData>();
        private List<AdvResultInfo> _advResultInfoList = new List<AdvResultInfo>();
        private List<AdvGridRewardMapData> _advRewardMapDataList = new List<AdvGridRewardMapData>();
        private List<AdvGridRewardMapInfo> _advRewardMapInfoList = new List<AdvGridRewardMapInfo>();

        public void LoadLocalData()
        {
            _advGridDataList = MMJsonHelper.LocalJsonToClasses<AdvGridData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_gridDataPath));
            _advEventDataList = MMJsonHelper.LocalJsonToClasses<AdvEventData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_eventDataPath));
            _advResultDataList = MMJsonHelper.LocalJsonToClasses<AdvResultData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_resultDataPath));
            _advRewardMapDataList = MMJsonHelper.LocalJsonToClasses<AdvGridRewardMapData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_rewardMapDataPath));
        }

        public void PackingData()
        {
            // Each info list is cleared before refilling, so calling PackingData again rebuilds
            // rather than appends duplicates.
            _advGridInfoList.Clear();
            for (int i = 0; i < _advGridDataList.Count; i++)
            {
                _advGridInfoList.Add(new AdvGridInfo(_advGridDataList[i]));
            }

            _advEventInfoList.Clear();
            for (int i = 0; i < _advEventDataList.Count; i++)
            {
                _advEventInfoList.Add(new AdvEventInfo(_advEventDataList[i]));
            }

            _advResultInfoList.Clear();
            for (int i = 0; i < _advResultDataList.Count; i++)
            {
                _advResultInfoList.Add(new AdvResultInfo(_advResultDataList[i]));
            }

            _advRewardMapInfoList.Clear();
            for (int i = 0; i < _advRewardMapDataList.Count; i++)
            {
                _advRewardMapInfoList.Add(new AdvGridRewardMapInfo(_advRewardMapDataList[i]));
            }
        }

        /// <summary>
        /// Only the raw row lists are emptied; the packed info lists stay populated for later
        /// lookups.
        /// </summary>
        public void UnloadData()
        {
            _advGridDataList.Clear();
            _advEventDataList.Clear();
            _advResultDataList.Clear();
            _advRewardMapDataList.Clear();
        }

        /// <summary>
        /// If several grids share an id, the first one in table order is returned.
        /// </summary>
        public AdvGridInfo GetAdvGrid(int gridId)
        {
            return _advGridInfoList.Find(g => g.GridUId == gridId);
        }

        public AdvEventInfo GetAdvEvent(int eventId)
        {
            return _advEventInfoList.Find(e => e.EventId == eventId);
        }

        public AdvResultInfo GetAdvResult(int resultId)
        {
            return _advResultInfoList.Find(r => r.ResultId == resultId);
        }

        /// <summary>
        /// Both the floor group and the grid id must match; a grid id in another floor group is not
        /// returned.
        /// </summary>
        public AdvGridRewardMapInfo GetAdvRewardMapInfo(int floorGroupId, int gridId)
        {
            return _advRewardMapInfoList.Find(t => t.FloorGroupId == floorGroupId && t.GridId == gridId);
        }
    }
}
