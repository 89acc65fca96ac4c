/*
 * Loads four JSON config texts, for items, hero fragments, equip boxes and hang-up boxes, and
 * turns them into id-keyed lookup tables for the getters. LoadLocalData must run before
 * PackingData. Loading fills the raw lists; packing wraps each row in its Info class and indexes
 * it by that object's id. UnloadData then drops only the raw lists, so the tables stay usable.
 * Each getter returns the matching Info, or logs an error for an unknown id.
 */
using MMLib;
using System.Collections.Generic;
using UnityEngine;

namespace BELVOLOR
{
    public class GoodDataManager : HUSingleton<GoodDataManager>, IDataManagerInitializer
    {
        private string _itemDataPath = "Assets/Contents/Json/ItemData.txt";
        private string _fragDataPath = "Assets/Contents/Json/HeroFragData.txt";
        private string _equipBoxDataPath = "Assets/Contents/Json/EquipBoxData.txt";
        private string _hangUpBoxDataPath = "Assets/Contents/Json/HangUpBoxData.txt";
        
        /// <summary>
        /// Raw rows parsed from JSON. LoadLocalData replaces these lists, and they are empty until
        /// then, so running PackingData before loading produces empty tables.
        /// </summary>
        private List<ItemData> _itemData = new List<ItemData>();
        private List<HeroFragData> _fragData = new List<HeroFragData>();
        private List<EquipBoxData> _equipBoxData = new List<EquipBoxData>();
        private List<HangUpBoxData> _hangUpBoxData = new List<HangUpBoxData>();

        /// <summary>
        /// Lookup tables built by PackingData, keyed by each Info object's own id property rather
        /// than by row position.
        /// </summary>
        private Dictionary<int, ItemInfo> _itemInfo = new Dictionary<int, ItemInfo>();
        private Dictionary<int, HeroFragInfo> _heroFragInfo = new Dictionary<int, HeroFragInfo>();
        private Dictionary<int, EquipBoxInfo> _equipBoxInfo = new Dictionary<int, EquipBoxInfo>();
        private Dictionary<int, HangUpBoxInfo> _hangUpBoxInfo = new Dictionary<int, HangUpBoxInfo>();

        public void LoadLocalData()
        {
            _itemData = MMJsonHelper.LocalJsonToClasses<ItemData>(ConfigManager.Instance.GetLocalConfigData(_itemDataPath));
            _fragData = MMJsonHelper.LocalJsonToClasses<HeroFragData>(ConfigManager.Instance.GetLocalConfigData(_fragDataPath));
            _equipBoxData = MMJsonHelper.LocalJsonToClasses<EquipBoxData>(ConfigManager.Instance.GetLocalConfigData(_equipBoxDataPath));
            _hangUpBoxData = MMJsonHelper.LocalJsonToClasses<HangUpBoxData>(ConfigManager.Instance.GetLocalConfigData(_hangUpBoxDataPath));
        }
        /// <summary>
        /// Clears and rebuilds each table from its raw list in turn. Dictionary.Add throws
        /// ArgumentException on a repeated id; that stops packing part-way and leaves the later
        /// tables with their old contents. Running this again after UnloadData, without reloading,
        /// leaves every table empty.
        /// </summary>
        public void PackingData()
        {
            _itemInfo.Clear();
            for (int i = 0; i < _itemData.Count; i++)
            {
                var info = new ItemInfo(_itemData[i]);
                _itemInfo.Add(info.ItemId, info);
            }

            _heroFragInfo.Clear();
            for (int i = 0; i < _fragData.Count; i++)
            {
                var info = new HeroFragInfo(_fragData[i]);
                _heroFragInfo.Add(info.Id, info);
            }

            _equipBoxInfo.Clear();
            for (int i = 0; i < _equipBoxData.Count; i++)
            {
                var data = _equipBoxData[i];
                var info = new EquipBoxInfo(data);
                _equipBoxInfo.Add(info.EquipBoxId, info);
            }

            _hangUpBoxInfo.Clear();
            for (int i = 0; i < _hangUpBoxData.Count; i++)
            {
                var data = _hangUpBoxData[i];
                var info = new HangUpBoxInfo(data);
                _hangUpBoxInfo.Add(info.BoxId, info);
            }
           
        }

        /// <summary>
        /// Frees only the raw lists; the packed tables stay filled, so the getters keep working
        /// after unloading.
        /// </summary>
        public void UnloadData()
        {
            _itemData.Clear();
            _fragData.Clear();
            _equipBoxData.Clear();
            _hangUpBoxData.Clear();
        }

        /// <summary>
        /// Checks ContainsKey before indexing, so a missing id is logged and returns null instead
        /// of throwing KeyNotFoundException.
        /// </summary>
        public ItemInfo GetItemInfo(int itemId)
        {
            ItemInfo info = null;
            if (_itemInfo.ContainsKey(itemId))
                info = _itemInfo[itemId];
            else
                MMLogger.LogError(string.Format("item with id {0} does not exist!", itemId));
            return info;
        }

        public HeroFragInfo GetFragInfo(int fragId)
        {
            HeroFragInfo info = null;
            if (_heroFragInfo.ContainsKey(fragId))
                info = _heroFragInfo[fragId];
            else
                MMLogger.LogError(string.Format("hero frag with id {0} does not exist!", fragId));
            return info;
        }

        /// <summary>
        /// TryGetValue checks and reads in one lookup. On a miss, info holds the type's default
        /// value, which is returned after the error is logged.
        /// </summary>
        public EquipBoxInfo GetEquipBoxInfo(int equipBoxId)
        {
            EquipBoxInfo info;
            if (_equipBoxInfo.TryGetValue(equipBoxId, out info) == false)
                MMLogger.LogError(string.Format("equip box with id {0} does not exist!", equipBoxId.ToString()));
            return info;
        }

        public HangUpBoxInfo GetHangUpBoxInfo(int boxId)
        {
            HangUpBoxInfo info;
            if (_hangUpBoxInfo.TryGetValue(boxId, out info) == false)
                MMLogger.LogError(string.Format("hangup box with id {0} does not exist!", boxId.ToString()));
            return info;
        }
    }
}
