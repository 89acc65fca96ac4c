/*
 * Loads the fortress configuration tables from local JSON, turns each raw row into an info object,
 * and serves lookups by id. The steps run in order: LoadLocalData fills the raw lists, PackingData
 * builds the info lists and the result dictionary from them, and only after that do the getters
 * find entries. UnloadData then drops the raw lists but keeps the info objects. A map lookup also
 * builds that map's node tree the first time it is requested.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MMLib;

namespace BELVOLOR
{
    public class FortressManager : HUSingleton<FortressManager>, IDataManagerInitializer
    {
        /// <summary>
        /// Fortress event ids, from CSMsg_Fortress_L2U.MsgId (DQPreloadEvent_Fortress2Battle from
        /// CSMsg_Fortress_U2U.MsgId).
        /// </summary>
        public enum EventType
        {
            /// <summary>
            /// FortressPositionChange and FortressGridPositionChange have the same message id, so
            /// they are one value and a switch cannot give them separate cases.
            /// </summary>
            FortressPositionChange = CSMsg_Fortress_L2U.MsgId.GOTO_NEXT_NODE,
            FortressGridPositionChange = CSMsg_Fortress_L2U.MsgId.GOTO_NEXT_NODE,
            FortressTeamUpdate = CSMsg_Fortress_L2U.MsgId.UPDATE_TEAM_POSITION,
            FortressGridToggleImmediately = CSMsg_Fortress_L2U.MsgId.EVENT_DEAL_OVER,
            FortressRouteUpdate = CSMsg_Fortress_L2U.MsgId.REFRESH_MAP_UI,
            FortressHeroDataUpdate = CSMsg_Fortress_L2U.MsgId.REFRESH_HERO_UI,
            FortressDataUpdate = CSMsg_Fortress_L2U.MsgId.REFRESH_OTHER_UI,
            FortressGridToggle = CSMsg_Fortress_L2U.MsgId.GOTO_NEXT_MAP,
            /// <summary>
            /// This is the only member taken from the U2U message ids; the others come from L2U.
            /// </summary>
            DQPreloadEvent_Fortress2Battle = CSMsg_Fortress_U2U.MsgId.CONFIRM_FIGHT,
        }

        private string _fortressMapDataPath = "Assets/Contents/Json/FortressMapData.txt";
        private string _fortressEventDataPath = "Assets/Contents/Json/FortressEventData.txt";
        private string _fortressEventOptionDataPath = "Assets/Contents/Json/FortressEventOptionData.txt";
        /// <summary>
        /// The names do not match the files: _fortressItemDataPath reads FortressRelicData.txt into
        /// relics, while _fortressPotionDataPath reads FortressItemData.txt into items.
        /// </summary>
        private string _fortressItemDataPath = "Assets/Contents/Json/FortressRelicData.txt";
        private string _fortressPotionDataPath = "Assets/Contents/Json/FortressItemData.txt";
        private string _fortressAttriBonusDataPath = "Assets/Contents/Json/FortressAttriBonusData.txt";
        private string _fortressResultDataPath = "Assets/Contents/Json/FortressEvenRes.txt";

        /// <summary>
        /// Each table has a raw list filled by LoadLocalData and an info list built from it by
        /// PackingData; the getters search only the info lists.
        /// </summary>
        private List<FortressMapInfo> _fortressMapInfoList = new List<FortressMapInfo>();
        private List<FortressMapData> _fortressMapDataList = new List<FortressMapData>();

        private List<FortressEventInfo> _fortressEventInfoList = new List<FortressEventInfo>();
        private List<FortressEventData> _fortressEventDataList = new List<FortressEventData>();

        private List<FortressEventOptionInfo> _fortressEventOptionInfoList = new List<FortressEventOptionInfo>();
        private List<FortressEventOptionData> _fortressEventOptionDataList = new List<FortressEventOptionData>();

        private List<FortressRelicInfo> _fortressRelicInfoList = new List<FortressRelicInfo>();
        private List<FortressRelicData> _fortressRelicDataList = new List<FortressRelicData>();

        private List<FortressItemInfo> _fortressItemInfoList = new List<FortressItemInfo>();
        private List<FortressItemData> _fortressItemDataList = new List<FortressItemData>();

        private List<FortressAttriBonusInfo> _fortressAttriBonusInfoList = new List<FortressAttriBonusInfo>();
        private List<FortressAttriBonusData> _fortressAttriBonusDataList = new List<FortressAttriBonusData>();

        /// <summary>
        /// Results are keyed by ResultUTag, so lookups by tag are direct instead of a list search.
        /// </summary>
        private Dictionary<int, FortressResultInfo> _fortressResultInfoDic = new Dictionary<int, FortressResultInfo>();
        private List<FortressResultData> _fortressResultDataList = new List<FortressResultData>();


        public void LoadLocalData()
        {
            // Each line replaces a raw list with a freshly deserialized one and leaves the info
            // lists as they are.
            _fortressMapDataList = MMJsonHelper.LocalJsonToClasses<FortressMapData>(ConfigManager.Instance.GetLocalConfigData(_fortressMapDataPath));
            _fortressEventDataList = MMJsonHelper.LocalJsonToClasses<FortressEventData>(ConfigManager.Instance.GetLocalConfigData(_fortressEventDataPath));
            _fortressRelicDataList = MMJsonHelper.LocalJsonToClasses<FortressRelicData>(ConfigManager.Instance.GetLocalConfigData(_fortressItemDataPath));
            _fortressItemDataList = MMJsonHelper.LocalJsonToClasses<FortressItemData>(ConfigManager.Instance.GetLocalConfigData(_fortressPotionDataPath));
            _fortressEventOptionDataList = MMJsonHelper.LocalJsonToClasses<FortressEventOptionData>(ConfigManager.Instance.GetLocalConfigData(_fortressEventOptionDataPath));
            _fortressAttriBonusDataList = MMJsonHelper.LocalJsonToClasses<FortressAttriBonusData>(ConfigManager.Instance.GetLocalConfigData(_fortressAttriBonusDataPath));
            _fortressResultDataList = MMJsonHelper.LocalJsonToClasses<FortressResultData>(ConfigManager.Instance.GetLocalConfigData(_fortressResultDataPath));
        }

        /// <summary>
        /// Appends to the info lists without clearing them, so a second run adds every row again;
        /// only the result dictionary skips tags it already holds.
        /// </summary>
        public void PackingData()
        {
            for (int i = 0; i < _fortressMapDataList.Count; i++)
            {
                _fortressMapInfoList.Add(new FortressMapInfo(_fortressMapDataList[i]));
            }
            for (int i = 0; i < _fortressEventDataList.Count; i++)
            {
                _fortressEventInfoList.Add(new FortressEventInfo(_fortressEventDataList[i]));
            }
            for (int i = 0; i < _fortressRelicDataList.Count; i++)
            {
                _fortressRelicInfoList.Add(new FortressRelicInfo(_fortressRelicDataList[i]));
            }
            for (int i = 0; i < _fortressItemDataList.Count; i++)
            {
                _fortressItemInfoList.Add(new FortressItemInfo(_fortressItemDataList[i]));
            }
            for (int i = 0; i < _fortressEventOptionDataList.Count; i++)
            {
                _fortressEventOptionInfoList.Add(new FortressEventOptionInfo(_fortressEventOptionDataList[i]));
            }
            for (int i = 0; i < _fortressAttriBonusDataList.Count; i++)
            {
                _fortressAttriBonusInfoList.Add(new FortressAttriBonusInfo(_fortressAttriBonusDataList[i]));
            }
            for (int i = 0; i < _fortressResultDataList.Count; i++)
            {
                // The first row with a given tag wins; rows tagged 5, 7, 5 leave two entries, and
                // the second row tagged 5 is ignored.
                int UTag = _fortressResultDataList[i].ResultUTag;
                if (!_fortressResultInfoDic.ContainsKey(UTag))
                {
                    _fortressResultInfoDic.Add(UTag, new FortressResultInfo(_fortressResultDataList[i]));
                }
            }
        }

        /// <summary>
        /// Clears only the raw rows; the info objects built by PackingData remain, so the getters
        /// keep working after unload.
        /// </summary>
        public void UnloadData()
        {
            _fortressMapDataList.Clear();
            _fortressEventDataList.Clear();
            _fortressRelicDataList.Clear();
            _fortressItemDataList.Clear();
            _fortressEventOptionDataList.Clear();
            _fortressAttriBonusDataList.Clear();
            _fortressResultDataList.Clear();
        }


        public FortressMapInfo GetMapInfo(int mapId)
        {
            var res = _fortressMapInfoList.FindInternal(t => (t.MapId == mapId));
            if (res == null)
            {
                MMLogger.LogError("远征（堡垒突袭）地图ID不存在");
                return null;
            }
            // The node tree is built before the map is returned; BuildNodeTree returns early on
            // later calls, so the work happens once per map.
            res.BuildNodeTree();
            return res;
        }

        /// <summary>
        /// Unlike GetMapInfo, this getter and the ones below log nothing for an unknown id; callers
        /// handle the empty result themselves.
        /// </summary>
        public FortressAttriBonusInfo GetAttriBonusInfo(int attriBonusId)
        {
            var res = _fortressAttriBonusInfoList.FindInternal(t => (t.AttriBonusId == attriBonusId));
            return res;
        }

        public FortressEventInfo GetEventData(int eventID)
        {
            var res = _fortressEventInfoList.FindInternal(t => (t.EventId == eventID));
            return res;
        }

        public FortressEventOptionInfo GetEventOptionData(int optionId)
        {
            var res = _fortressEventOptionInfoList.FindInternal(t => (t.OptionId == optionId));
            return res;
        }

        public FortressRelicInfo GetFortressRelicInfoByID(int relicId)
        {
            var res = _fortressRelicInfoList.FindInternal(t => (t.RelicID == relicId));
            return res;
        }

        public FortressItemInfo GetFortressItemInfoByID(int itemId)
        {
            var res = _fortressItemInfoList.FindInternal(t => (t.ItemID == itemId));
            return res;
        }

        public FortressResultInfo GetFortressEventResultInfo(int uId)
        {
            FortressResultInfo fortressResultInfo = null;
            // TryGetValue leaves the variable null for an unknown uId, so a missing result comes
            // back as null without throwing.
            _fortressResultInfoDic.TryGetValue(uId, out fortressResultInfo);
            return fortressResultInfo;
        }
    }

}
