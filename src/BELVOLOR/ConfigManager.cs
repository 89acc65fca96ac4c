/*
 * Loads all game configuration at startup. Initialize first validates important data, which fills
 * a path-to-text map, then loads GameConfig. It then makes three passes over a fixed list of data
 * providers: LoadLocalData on all, PackingData on all, then UnloadData on all. Next it hands a
 * list of translation asset paths to LocalizationHelper and finally empties the map. While the map
 * is filled, GetLocalConfigData serves text from it, and after that every request falls back to
 * ResourceManager. The returned flag reflects only the validation step.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class ConfigManager : HUSingleton<ConfigManager>
    {
        public bool Initialize()
        {
            // Loading continues even when validation fails; the flag is only passed back to the
            // caller.
            bool success = LoadImportantConfigData();

            GameConfig.LoadConfigs();

            // The order of this list is the order in which every pass visits the providers.
            List<IDataManagerInitializer> cacheProviderList = new List<IDataManagerInitializer>();
            cacheProviderList.Add(AnimDataProvider.Instance);
            cacheProviderList.Add(GeometryAreaDataProvider.Instance);
            cacheProviderList.Add(BuffDataProvider.Instance);
            cacheProviderList.Add(EffectDataProvider.Instance);
            cacheProviderList.Add(ProjectileDataProvider.Instance);
            cacheProviderList.Add(CameraDataProvider.Instance);
            cacheProviderList.Add(RoomDataProvider.Instance);
            cacheProviderList.Add(SceneDataProvider.Instance);
            cacheProviderList.Add(ControlPointProvider.Instance);
            cacheProviderList.Add(MapDataProvider.Instance);
            cacheProviderList.Add(AudioDataProvider.Instance);
            cacheProviderList.Add(ActorConfigDataManager.Instance);
            cacheProviderList.Add(HeroManager.Instance);
            cacheProviderList.Add(SkillManager.Instance);
            cacheProviderList.Add(MonsterManager.Instance);
            cacheProviderList.Add(StageManager.Instance);
            cacheProviderList.Add(EquipManager.Instance);
            cacheProviderList.Add(GoodDataManager.Instance);
            cacheProviderList.Add(CommonConfig.Instance);
            cacheProviderList.Add(UserNameManager.Instance);
            cacheProviderList.Add(GuildManager.Instance);
            cacheProviderList.Add(HaloManager.Instance);
            cacheProviderList.Add(TutoManager.Instance);
            cacheProviderList.Add(EmotionManager.Instance);
            cacheProviderList.Add(AdventureDataManager.Instance);
            cacheProviderList.Add(UISoundDataProvider.Instance);
            cacheProviderList.Add(TimeLimitedSummonManager.Instance);
            cacheProviderList.Add(AdvancedHeroChangeManager.Instance);
            cacheProviderList.Add(FortressManager.Instance);
            cacheProviderList.Add(PetManager.Instance);
            cacheProviderList.Add(PrivilegeCenter.Instance);
            cacheProviderList.Add(MineManager.Instance);
            cacheProviderList.Add(GoddessTempleManager.Instance);

            // Because the passes are separate, every provider has run LoadLocalData before any
            // runs PackingData, and none unloads until all have packed.
            for (int i = 0; i < cacheProviderList.Count; i++)
            {
                cacheProviderList[i].LoadLocalData();
            }

            for (int i = 0; i < cacheProviderList.Count; i++)
            {
                cacheProviderList[i].PackingData();
            }

            for (int i = 0; i < cacheProviderList.Count; i++)
            {
                cacheProviderList[i].UnloadData();
            }

            // Asset paths of translation text files, read in this order by InitLocalData.
            List<string> languageDataList = new List<string>();
            languageDataList.Add("Assets/Contents/Json/Local_Trans_Static.txt");
            languageDataList.Add("Assets/Contents/Json/Local_CS_Trans_Hypnus.txt");
            languageDataList.Add("Assets/Contents/Json/Local_CS_Trans_JG.txt");
            languageDataList.Add("Assets/Contents/Json/Local_CS_Trans_ZYY.txt");
            languageDataList.Add("Assets/Contents/Json/LocalCommonTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalHeroTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalEquipTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalMonsterTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalBossTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalItemDesTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalItemNameTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalSkillNameTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalSkillDesTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalStageTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalHeroFragNameTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalHeroFragDesTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalPopupTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalHeroStoryTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalHaloNameTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalHaloDesTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalTutoTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalSuitTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalItemSource.txt");
            languageDataList.Add("Assets/Contents/Json/LocalSpecialityDesTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalSpecialityNameTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalActivityDesTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalDialogTrans.txt");
            languageDataList.Add("Assets/Contents/Json/Local_ServerText.txt");
            languageDataList.Add("Assets/Contents/Json/LocalModuleUnlockTrans.txt");
            languageDataList.Add("Assets/Contents/Json/Local_ServerMailText.txt");
            languageDataList.Add("Assets/Contents/Json/Local_ArtiTrans.txt");
            languageDataList.Add("Assets/Contents/Json/Local_AdvEventTrans.txt");
            languageDataList.Add("Assets/Contents/Json/Local_KingTask_Trans.txt");
            languageDataList.Add("Assets/Contents/Json/Local_AdvResultTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalAchievementDesTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalActivityTaskDesTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalCarnivalTaskDesTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalDailyTimeGiftNameTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalNewMonthDesTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalTaskDesTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalTaskNameTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalCarnivalTabTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalActivityTabTrans.txt");
            languageDataList.Add("Assets/Contents/Json/Local_HeadFrameTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalHeroTitleTrans.txt");
            languageDataList.Add("Assets/Contents/Json/Local_SpeBossTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalTipTrans.txt");
            languageDataList.Add("Assets/Contents/Json/Local_EquipBox_Name.txt");
            languageDataList.Add("Assets/Contents/Json/Local_EquipBox_Des.txt");
            languageDataList.Add("Assets/Contents/Json/Local_GRG_Content_Trans.txt");
            languageDataList.Add("Assets/Contents/Json/Local_GRG_Major_Trans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalTimeLimitedSummonNameTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalTimeLimitSummonDetailTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalTimeLimitSummonSimpleTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalAutoArenaTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalFortressTrans.txt");
            languageDataList.Add("Assets/Contents/Json/Local_KanbanTransData.txt");
            languageDataList.Add("Assets/Contents/Json/LocalForEventResultTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalPetFragTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalPetHaloTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalPetTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalPetTalentTrans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalPetBoxName.txt");
            languageDataList.Add("Assets/Contents/Json/LocalPetBoxDes.txt");
            languageDataList.Add("Assets/Contents/Json/Local_HorseRace_Trans.txt");
            languageDataList.Add("Assets/Contents/Json/Local_Pb_Trans.txt");
            languageDataList.Add("Assets/Contents/Json/LocalMineTrans.txt");
            languageDataList.Add("Assets/Contents/Json/Local_HangUpBox_Name.txt");
            languageDataList.Add("Assets/Contents/Json/Local_HangUpBox_Des.txt");
            languageDataList.Add("Assets/Contents/Json/LocalChapterTrans.txt");

            // Runs while the validated map is still filled, before it is cleared below.
            LocalizationHelper.Instance.InitLocalData(languageDataList);

            // After this, GetLocalConfigData can only load through ResourceManager.
            ClearLocalConfigData();
            
            return success;
        }

        private bool LoadImportantConfigData()
        {
            // The map is cleared so that ResourceValidator fills it from empty; its result is the
            // validity flag.
            _localDataMap.Clear();
            return ResourceValidator.Instance.IsValid(_localDataMap);
        }

        private void ClearLocalConfigData()
        {
            _localDataMap.Clear();
        }

        public string GetLocalConfigData(string path)
        {
            string configData = string.Empty;
            // On a miss TryGetValue sets configData to null, replacing the string.Empty
            // initializer, so a missing path, or one stored as null, goes to LoadConfig below.
            _localDataMap.TryGetValue(path, out configData);
            if (configData == null)
                configData = ResourceManager.Instance.LoadConfig(path).text;
            return configData;
        }

        /// <summary>
        /// Maps asset path to text; it holds entries only between LoadImportantConfigData and
        /// ClearLocalConfigData.
        /// </summary>
        private Dictionary<string, string> _localDataMap = new Dictionary<string, string>();
    }
}
