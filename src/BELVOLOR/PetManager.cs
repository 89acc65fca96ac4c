/*
 * Holds the pet configuration tables, read as JSON text through ConfigManager and queried by id,
 * star or level. LoadLocalData deserializes every table. PackingData then wraps the raw pet, halo,
 * talent, fragment and box template rows in their Info types. UnloadData clears the raw pet, halo,
 * talent and fragment lists but keeps the Info lists the lookups read, so PackingData must follow
 * LoadLocalData and precede UnloadData. Star, upgrade, level-attribute and fix tables stay as raw
 * rows and are queried directly. CreateAllInitPetInfo builds a fresh PetInfo for every pet
 * template, and PetInfo calls back here for halos and star rows.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class PetManager : HUSingleton<PetManager>, IDataManagerInitializer
    {
        /// <summary>
        /// LoadLocalData hands each path below to ConfigManager.GetLocalConfigData and parses the
        /// returned text into the matching list.
        /// </summary>
        private string _petHaloAttriLevelDataPath = "Assets/Contents/Json/PetHaloAttriLevelData.txt";
        
        private string _petHaloAttriFixDataPath = "Assets/Contents/Json/PetHaloAttriFixData.txt";
        
        private string _petTemplateDataPath = "Assets/Contents/Json/PetTemplateData.txt";
        private string _petHaloTemplateDataPath = "Assets/Contents/Json/PetHaloTemplateData.txt";
        
        private string _petStarConfigDataPath = "Assets/Contents/Json/PetStarConfig.txt";
        
       

        private string _petTalentTemplateDataPath = "Assets/Contents/Json/PetTalentTemplateData.txt";

        private string _petFragDataPath = "Assets/Contents/Json/PetFragData.txt";
        private string _petFragBoxDataPath = "Assets/Contents/Json/PetBoxData.txt";
        
        private string _petStarUpDataPath = "Assets/Contents/Json/PetStarUpData.txt";
        private string _petHaloUpData = "Assets/Contents/Json/PetHaloUpData.txt";
        private string _petTalentUpDataPath = "Assets/Contents/Json/PetTalentUpData.txt";
        private string _petTamerUpDataPath = "Assets/Contents/Json/PetTrainerUpData.txt";

        private string _petTalentWashDataPath = "Assets/Contents/Json/PetTalentWashData.txt";
        
        /// <summary>
        /// Raw rows from LoadLocalData; the level-attribute, fix, star and upgrade lists are
        /// queried as they are and never wrapped.
        /// </summary>
        private List<PetHaloLevelAttriData> _petHaloLevelAttriDataList = new List<PetHaloLevelAttriData>();
        private List<PetHaloAttriFixData> _petHaloAttriFixDataList = new List<PetHaloAttriFixData>();
        private List<PetStarConfigData> _petStarConfigDataList = new List<PetStarConfigData>();
        
        private List<PetStarUpData> _petStarUpDataList = new List<PetStarUpData>();
        private List<PetCommonUpData> _petHaloUpDataList = new List<PetCommonUpData>();
        private List<PetCommonUpData> _petTalentUpDataList = new List<PetCommonUpData>();
        private List<PetCommonUpData> _petTamerUpDataList = new List<PetCommonUpData>();

        private List<PetHaloTemplateData> _petHaloTemplateDataList = new List<PetHaloTemplateData>();
        /// <summary>
        /// Info lists are filled only by PackingData and are left intact by UnloadData.
        /// </summary>
        private List<PetHaloTemplateInfo> _petHaloTemplateInfoList = new List<PetHaloTemplateInfo>();

        private List<PetTemplateData> _petTemplateDataList = new List<PetTemplateData>();
        private List<PetTemplateInfo> _petTemplateInfoList = new List<PetTemplateInfo>();

        private List<PetTalentTemplateData> _petTalentTemplateDataList = new List<PetTalentTemplateData>();
        private List<PetTalentTemplateInfo> _petTalentTemplateInfoList = new List<PetTalentTemplateInfo>();

        private List<PetFragData> _petFragDataList = new List<PetFragData>();
        private List<PetFragInfo> _petFragInfoList = new List<PetFragInfo>();

        private List<PetBoxData> _petBoxDataList = new List<PetBoxData>();
        private List<PetBoxInfo> _petBoxInfoList = new List<PetBoxInfo>();
        
        //数据存储
        private PetTalentWashData _petTalentWashCostData;

        /// <summary>
        /// Each assignment replaces a whole list with a newly deserialized one; the talent wash
        /// cost is read as a single object through Deserialize rather than as a list.
        /// </summary>
        public void LoadLocalData()
        {
            _petHaloLevelAttriDataList = MMJsonHelper.LocalJsonToClasses<PetHaloLevelAttriData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_petHaloAttriLevelDataPath));
            _petHaloAttriFixDataList = MMJsonHelper.LocalJsonToClasses<PetHaloAttriFixData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_petHaloAttriFixDataPath));
            _petStarConfigDataList = MMJsonHelper.LocalJsonToClasses<PetStarConfigData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_petStarConfigDataPath));
            _petStarUpDataList = MMJsonHelper.LocalJsonToClasses<PetStarUpData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_petStarUpDataPath));
            _petHaloUpDataList = MMJsonHelper.LocalJsonToClasses<PetCommonUpData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_petHaloUpData));
            _petTalentUpDataList = MMJsonHelper.LocalJsonToClasses<PetCommonUpData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_petTalentUpDataPath));
            _petTamerUpDataList = MMJsonHelper.LocalJsonToClasses<PetCommonUpData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_petTamerUpDataPath));
            _petTalentWashCostData = MMJsonHelper.Deserialize<PetTalentWashData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_petTalentWashDataPath));
            _petHaloTemplateDataList = MMJsonHelper.LocalJsonToClasses<PetHaloTemplateData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_petHaloTemplateDataPath));
            _petTemplateDataList = MMJsonHelper.LocalJsonToClasses<PetTemplateData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_petTemplateDataPath));
            _petTalentTemplateDataList = MMJsonHelper.LocalJsonToClasses<PetTalentTemplateData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_petTalentTemplateDataPath));
            _petFragDataList = MMJsonHelper.LocalJsonToClasses<PetFragData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_petFragDataPath));
            _petBoxDataList = MMJsonHelper.LocalJsonToClasses<PetBoxData>(HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_petFragBoxDataPath));
        }

        public void PackingData()
        {
            // Each Info list is cleared first, so running PackingData again rebuilds it instead of
            // duplicating entries. PetTalentTemplateInfo resolves its skill from SkillManager
            // while being built here, so skill data must be loaded by then.
            _petHaloTemplateInfoList.Clear();
            for (int i = 0; i < _petHaloTemplateDataList.Count; i++)
            {
                _petHaloTemplateInfoList.Add(new PetHaloTemplateInfo(_petHaloTemplateDataList[i]));
            }

            _petTemplateInfoList.Clear();
            for (int i = 0; i < _petTemplateDataList.Count; i++)
            {
                _petTemplateInfoList.Add(new PetTemplateInfo(_petTemplateDataList[i]));
            }

            _petTalentTemplateInfoList.Clear();
            for (int i = 0; i < _petTalentTemplateDataList.Count; i++)
            {
                _petTalentTemplateInfoList.Add(new PetTalentTemplateInfo(_petTalentTemplateDataList[i]));
            }

            _petFragInfoList.Clear();
            for (int i = 0; i < _petFragDataList.Count; i++)
            {
                _petFragInfoList.Add(new PetFragInfo(_petFragDataList[i]));
            }

            _petBoxInfoList.Clear();
            for (int i = 0; i < _petBoxDataList.Count; i++)
            {
                _petBoxInfoList.Add(new PetBoxInfo(_petBoxDataList[i]));
            }
        }

        public void UnloadData()
        {
            // Frees raw rows that PackingData has already wrapped; lookups keep working because
            // they read the Info lists or the unwrapped tables, which stay.
            _petHaloTemplateDataList.Clear();
            _petTemplateDataList.Clear();
            _petTalentTemplateDataList.Clear();
            _petFragDataList.Clear();
        }

        public int PetMaxStar
        {
            // Treats the star rows as one per star starting at 0, so six rows give a maximum star
            // of 5.
            get { return _petStarConfigDataList.Count-1; }
        }

        public int PetHaloMaxLevel
        {
            // Each max level is the row count of its upgrade table, one row per level.
            get { return _petHaloUpDataList.Count; }
        }

        public int PetTalentMaxLevel
        {
            get { return _petTalentUpDataList.Count; }
        }

        public int MaxTamerLevel
        {
            get { return _petTamerUpDataList.Count; }
        }

        public PetHaloLevelAttriData GetHaloLevelAttriData(int level,int index)
        {
            // Rows are keyed by halo level and a position index together.
            return _petHaloLevelAttriDataList.FindInternal(t => t.Level == level && t.Index == index);
        } 

        public PetHaloAttriFixData GetHaloAttriFixData(int fixId)
        {
            return _petHaloAttriFixDataList.FindInternal(t => t.FixConfigId == fixId);
        }

        public List<PetInfo> CreateAllInitPetInfo(IPetOwner owner)
        {
            List<PetInfo> tmpList = new List<PetInfo>();
            // One pet per template, in template order. UpdateAll loads each pet's star row and
            // sums its halos, so the star config must already be loaded.
            for (int i = 0; i < _petTemplateInfoList.Count; i++)
            {
                PetInfo temp = new PetInfo(_petTemplateInfoList[i], owner);
                temp.UpdateAll();
                tmpList.Add(temp);
            }
            return tmpList;
        }

        public PetTemplateInfo GetPetTemplate(int baseId)
        {
            return _petTemplateInfoList.FindInternal(t => t.BaseId == baseId);
        }

        public PetHaloTemplateInfo GetPetHaloTemplate(int baseId)
        {
            return _petHaloTemplateInfoList.FindInternal(t => t.BaseId == baseId);
        }

        public PetHaloInfo GetInitPetHalo(int baseId,PetInfo owner)
        {
            // Builds a new halo on each call rather than sharing one; whatever the template lookup
            // returns for the id is passed on as is.
            return new PetHaloInfo(GetPetHaloTemplate(baseId), owner);
        }
        
        public PetStarConfigData GetStarConfig(int star)
        {
            // PetInfo uses this row both as CurrentConfig and for HaloNum in UpdateAttri.
            return _petStarConfigDataList.FindInternal(t => t.PetStar == star);
        }

        public PetTalentTemplateInfo GetPetTalentTemplate(int baseId)
        {
            return _petTalentTemplateInfoList.FindInternal(t => t.BaseId == baseId);
        }

        public PetFragInfo GetPetFratInfo(int baseId)
        {
            return _petFragInfoList.FindInternal(t => t.BaseId == baseId);
        }

        public PetBoxInfo GetPetBoxInfo(int boxId)
        {
            return _petBoxInfoList.FindInternal(t => t.PetBoxId == boxId);
        }

        public PetStarUpData GetPetStarUpData(int star)
        {
            return _petStarUpDataList.FindInternal(t => t.Star == star);
        }

        /// <summary>
        /// Matches Level against the caller's current level, so GetPetHaloUpData(3) returns the row
        /// whose Level is 3; the talent and tamer lookups below work the same way.
        /// </summary>
        public PetCommonUpData GetPetHaloUpData(int currentLevel)
        {
            return _petHaloUpDataList.FindInternal(t => t.Level == currentLevel);
        }

        public PetCommonUpData GetPetTalentUpData(int currentLevel)
        {
            return _petTalentUpDataList.FindInternal(t => t.Level == currentLevel);
        }

        public PetCommonUpData GetPetTamerUpData(int currentLevel)
        {
            return _petTamerUpDataList.FindInternal(t => t.Level == currentLevel);
        }

        public PetTalentWashData GetPetTalentWashCost()
        {
            // Returns the single cost object loaded in LoadLocalData, shared by every caller.
            return _petTalentWashCostData;
        }
    }
}
