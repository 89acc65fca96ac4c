/*
 * Loads the privilege badge and badge item tables from local JSON, wraps them in Info objects and
 * answers lookups by id. LoadLocalData must run before PackingData, which clears and refills both
 * Info lists. UnloadData then drops only the raw rows. CreateUserInitPbData seeds a new user's
 * progress with one zeroed record per badge.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class PrivilegeCenter : HUSingleton<PrivilegeCenter>,IDataManagerInitializer
    {
        private string _privilegeBadgeDataPath = "Assets/Contents/Json/PrivilegeBadgeData.txt";
        private string _privilegeBadgeItemDataPath = "Assets/Contents/Json/PrivilegeBadgeItemData.txt";
        private List<PrivilegeBadgeItemData> _pbItemDataList = new List<PrivilegeBadgeItemData>();
        private List<PrivilegeBadgeItemInfo> _pbItemInfoList = new List<PrivilegeBadgeItemInfo>();
        private List<PrivilegeBadgeData> _pbDataList = new List<PrivilegeBadgeData>();
        private List<PrivilegeBadgeInfo> _pbInfoList = new List<PrivilegeBadgeInfo>(); 
        public void LoadLocalData()
        {
            _pbItemDataList = MMJsonHelper.LocalJsonToClasses<PrivilegeBadgeItemData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_privilegeBadgeItemDataPath));
            _pbDataList = MMJsonHelper.LocalJsonToClasses<PrivilegeBadgeData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_privilegeBadgeDataPath));
        }

        public void PackingData()
        {
            // Clearing first keeps repeated packing from duplicating entries.
            _pbItemInfoList.Clear();
            for (int i = 0; i < _pbItemDataList.Count; i++)
            {
                _pbItemInfoList.Add(new PrivilegeBadgeItemInfo(_pbItemDataList[i]));
            }
            _pbInfoList.Clear();
            for (int i = 0; i < _pbDataList.Count; i++)
            {
                _pbInfoList.Add(new PrivilegeBadgeInfo(_pbDataList[i]));
            }
        }

        public void UnloadData()
        {
            // The Info lists stay, so GetPbItemInfo, GetPbInfo and GetAllPbInfos still work after
            // unloading.
            _pbDataList.Clear();
            _pbItemDataList.Clear();
        }

        public PrivilegeBadgeItemInfo GetPbItemInfo(int itemId)
        {
            return _pbItemInfoList.FindInternal(t => t.PbItemId == itemId);
        }

        public PrivilegeBadgeInfo GetPbInfo(int pbId)
        {
            return _pbInfoList.FindInternal(t => t.PbId == pbId);
        }

        public List<PrivilegeBadgeInfo> GetAllPbInfos()
        {
            // Returns the internal list itself, not a copy, so any change a caller makes alters
            // the center's data.
            return _pbInfoList;
        }

        public List<UserPbData> CreateUserInitPbData()
        {
            List<UserPbData> tmpData = new List<UserPbData>();
            // Order follows _pbInfoList; each badge starts at level 0 with 0 experience.
            for (int i = 0; i < _pbInfoList.Count; i++)
            {
                PrivilegeBadgeInfo temp = _pbInfoList[i];
                tmpData.Add(new UserPbData()
                {
                    PbId = temp.PbId,
                    PbLevel = 0,
                    PbExpValue = 0
                });
            }
            return tmpData;
        }
    }
}
