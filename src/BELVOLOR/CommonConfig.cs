/*
 * Holds game-wide lookup tables read from local JSON text assets and answers queries on them:
 * combat power, experience per level, module unlock rules, activity images, head frames, reward
 * sound effects and a few display tables. LoadLocalData parses each file into a raw list, and
 * PackingData must run after it to rebuild the keyed dictionaries and Info lists that most queries
 * read. UnloadData then empties several raw lists while the packed forms stay in place. The class
 * is reached as a singleton through HUSingleton, and the sound-effect helpers choose one entry to
 * play from the highest item level or hero star among their inputs.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class CommonConfig : HUSingleton<CommonConfig>,IDataManagerInitializer
    {
        /// <summary>
        /// Asset paths resolved through ConfigManager.GetLocalConfigData; each one feeds one raw
        /// list below.
        /// </summary>
        string _attriPowerDataPath = "Assets/Contents/Json/AttriPowerData.txt";
        string _userExpDataPath = "Assets/Contents/Json/UserExpData.txt";
        string _userModuleUnlockDataPath = "Assets/Contents/Json/ModuleUnlockData.txt";
        string _localActivityMapPath = "Assets/Contents/Json/LocalActivityMapSourceData.txt";
        string _headFrameDataPath = "Assets/Contents/Json/HeadFrameData.txt";
        string _itemSEDataPath = "Assets/Contents/Json/ItemSoundEffectData.txt";
        string _heroSEDataPath = "Assets/Contents/Json/HeroSoundEffectData.txt";
        string _commonSEDataPath = "Assets/Contents/Json/CommonSoundEffectData.txt";
        string _gameResGainDataPath = "Assets/Contents/Json/GameResGainData.txt";
        string _kanbanDataPath = "Assets/Contents/Json/KanbanData.txt";
        string _horseRaceTemplateDataPath = "Assets/Contents/Json/HorseRaceLamp.txt";
        string _heroStarDisplayConfigPath = "Assets/Contents/Json/HeroStarDisplayConfig.txt";

        /// <summary>
        /// Raw lists are replaced wholesale by LoadLocalData; the dictionaries and Info lists are
        /// rebuilt from them by PackingData.
        /// </summary>
        List<AttriPowerMapData> _attriPowerMapData = new List<AttriPowerMapData>();
        List<UserExpData> _userExpData = new List<UserExpData>();
        /// <summary>
        /// Weight per AttriType, used by both GetPower overloads.
        /// </summary>
        Dictionary<AttriType, int> _attriPowerMapInfo = new Dictionary<AttriType, int>();
        /// <summary>
        /// Maps a level to the experience needed at that level, taken from UserExpData.CurLevel and
        /// ExpNeed.
        /// </summary>
        Dictionary<int, double> _userExpInfo = new Dictionary<int, double>();
        List<ModuleUnlockMapData> _moduleUnlockData = new List<ModuleUnlockMapData>();
        List<LocalActivityMapData> _activityMapData = new List<LocalActivityMapData>();
        /// <summary>
        /// This dictionary and _moduleUnlockDic are both keyed by ModuleId from the same raw list;
        /// this one keeps only UnlockLevel.
        /// </summary>
        Dictionary<int, int> _moduleUnlockMapInfo = new Dictionary<int, int>();
        Dictionary<int, ModuleUnlockInfo> _moduleUnlockDic = new Dictionary<int, ModuleUnlockInfo>();
        Dictionary<int, LocalActivityMapInfo> _activityMapInfoDic = new Dictionary<int, LocalActivityMapInfo>();
        List<HeadFrameData> _headFrameDataList = new List<HeadFrameData>();
        List<HeadFrameInfo> _headFrameInfoList = new List<HeadFrameInfo>();

        List<ItemSoundEffectData> _itemSEData = new List<ItemSoundEffectData>();
        List<ItemSoundEffectInfo> _itemSEInfo = new List<ItemSoundEffectInfo>();
        List<HeroSoundEffectData> _heroSEData = new List<HeroSoundEffectData>();
        List<HeroSoundEffectInfo> _heroSEInfo = new List<HeroSoundEffectInfo>();
        List<CommonSoundEffectData> _commonSEData = new List<CommonSoundEffectData>();
        List<CommonSoundEffectInfo> _commonSEInfo = new List<CommonSoundEffectInfo>();
        List<GameResGainData> _gameResGainData = new List<GameResGainData>();
        List<GameResGainInfo> _gameResGainInfo = new List<GameResGainInfo>();
        List<KanBanData> _kanbanDataList = new List<KanBanData>();
        List<KanBanInfo> _kanbanInfoList = new List<KanBanInfo>();
        List<HorseRaceLampTemplateData> _horseRaceTemplateDataList = new List<HorseRaceLampTemplateData>();
        List<HorseRaceLampTemplateInfo> _horseRaceTemplateInfoList = new List<HorseRaceLampTemplateInfo>();
        /// <summary>
        /// Read directly by GetHeroStarDisplayConfig; PackingData builds no packed form for it.
        /// </summary>
        List<HeroStarDisplayConfigData> _heroStarDisplayConfigDataList = new List<HeroStarDisplayConfigData>();

        /// <summary>
        /// Replaces each raw list with a freshly parsed one, so calling it again discards earlier
        /// data; the lookup methods see none of it until PackingData runs afterwards.
        /// </summary>
        public void LoadLocalData()
        {
            _attriPowerMapData = MMJsonHelper.LocalJsonToClasses<AttriPowerMapData>(ConfigManager.Instance.GetLocalConfigData(_attriPowerDataPath));
            _userExpData = MMJsonHelper.LocalJsonToClasses<UserExpData>(ConfigManager.Instance.GetLocalConfigData(_userExpDataPath));
            _moduleUnlockData = MMJsonHelper.LocalJsonToClasses<ModuleUnlockMapData>(ConfigManager.Instance.GetLocalConfigData(_userModuleUnlockDataPath));
            _activityMapData = MMJsonHelper.LocalJsonToClasses<LocalActivityMapData>(ConfigManager.Instance.GetLocalConfigData(_localActivityMapPath));
            _headFrameDataList = MMJsonHelper.LocalJsonToClasses<HeadFrameData>(ConfigManager.Instance.GetLocalConfigData(_headFrameDataPath));
            _itemSEData = MMJsonHelper.LocalJsonToClasses<ItemSoundEffectData>(ConfigManager.Instance.GetLocalConfigData(_itemSEDataPath));
            _heroSEData = MMJsonHelper.LocalJsonToClasses<HeroSoundEffectData>(ConfigManager.Instance.GetLocalConfigData(_heroSEDataPath));
            _commonSEData = MMJsonHelper.LocalJsonToClasses<CommonSoundEffectData>(ConfigManager.Instance.GetLocalConfigData(_commonSEDataPath));
            _gameResGainData = MMJsonHelper.LocalJsonToClasses<GameResGainData>(ConfigManager.Instance.GetLocalConfigData(_gameResGainDataPath));
            _kanbanDataList = MMJsonHelper.LocalJsonToClasses<KanBanData>(ConfigManager.Instance.GetLocalConfigData(_kanbanDataPath));
            _horseRaceTemplateDataList = MMJsonHelper.LocalJsonToClasses<HorseRaceLampTemplateData>(ConfigManager.Instance.GetLocalConfigData(_horseRaceTemplateDataPath));
            _heroStarDisplayConfigDataList = MMJsonHelper.LocalJsonToClasses<HeroStarDisplayConfigData>(ConfigManager.Instance.GetLocalConfigData(_heroStarDisplayConfigPath));
        }

        /// <summary>
        /// Rebuilds every packed collection from the raw lists, clearing each one first so a
        /// repeated call does not double entries. Dictionary.Add throws ArgumentException on a
        /// duplicate key, so AttriType, CurLevel, ModuleId and activity UId must each be unique in
        /// their files.
        /// </summary>
        public void PackingData()
        {
            _attriPowerMapInfo.Clear();
            for(int i = 0; i < _attriPowerMapData.Count; i++)
            {
                // The stored integer is cast to AttriType, so keys follow the enum's numeric
                // values.
                _attriPowerMapInfo.Add((AttriType)_attriPowerMapData[i].AttriType, _attriPowerMapData[i].Power);
            }


            _userExpInfo.Clear();
            for (int i = 0; i < _userExpData.Count; i++)
            {
                _userExpInfo.Add(_userExpData[i].CurLevel, _userExpData[i].ExpNeed);
            }

            _moduleUnlockMapInfo.Clear();
            for (int i = 0; i < _moduleUnlockData.Count; i++)
            {
                _moduleUnlockMapInfo.Add(_moduleUnlockData[i].ModuleId, _moduleUnlockData[i].UnlockLevel);
            }

            _moduleUnlockDic.Clear();
            for (int i = 0; i < _moduleUnlockData.Count; i++)
            {
                _moduleUnlockDic.Add(_moduleUnlockData[i].ModuleId, new ModuleUnlockInfo(_moduleUnlockData[i]));
            }

            _activityMapInfoDic.Clear();
            for (int i = 0; i < _activityMapData.Count; i++)
            {
                LocalActivityMapInfo info = new LocalActivityMapInfo(_activityMapData[i]);
                // Keyed by the Info's UId rather than a raw-data field, so the
                // LocalActivityMapInfo constructor decides the key.
                _activityMapInfoDic.Add(info.UId, info);
            }

            _headFrameInfoList.Clear();
            for (int i = 0; i < _headFrameDataList.Count; i++)
            {
                _headFrameInfoList.Add(new HeadFrameInfo(_headFrameDataList[i]));
            }

            _itemSEInfo.Clear();
            for (int i = 0; i < _itemSEData.Count; i++)
            {
                _itemSEInfo.Add(new ItemSoundEffectInfo(_itemSEData[i]));
            }

            _heroSEInfo.Clear();
            for (int i = 0; i < _heroSEData.Count; i++)
            {
                _heroSEInfo.Add(new HeroSoundEffectInfo(_heroSEData[i]));
            }

            _commonSEInfo.Clear();
            for (int i = 0; i < _commonSEData.Count; i++)
            {
                _commonSEInfo.Add(new CommonSoundEffectInfo(_commonSEData[i]));
            }

            _gameResGainInfo.Clear();
            for (int i = 0; i < _gameResGainData.Count; i++)
            {
                _gameResGainInfo.Add(new GameResGainInfo(_gameResGainData[i]));
            }

            _kanbanInfoList.Clear();
            for (int i = 0; i < _kanbanDataList.Count; i++)
            {
                _kanbanInfoList.Add(new KanBanInfo(_kanbanDataList[i]));
            }

            _horseRaceTemplateInfoList.Clear();
            for (int i = 0; i < _horseRaceTemplateDataList.Count; i++)
            {
                _horseRaceTemplateInfoList.Add(new HorseRaceLampTemplateInfo(_horseRaceTemplateDataList[i]));
            }
        }

        /// <summary>
        /// Empties the raw lists named here; the packed dictionaries and Info lists are left
        /// intact, so lookups keep answering until the next LoadLocalData and PackingData pair.
        /// </summary>
        public void UnloadData()
        {
            _attriPowerMapData.Clear();
            _userExpData.Clear();
            _moduleUnlockData.Clear();
            _headFrameDataList.Clear();
            _itemSEData.Clear();
            _heroSEData.Clear();
            _commonSEData.Clear();
            _gameResGainData.Clear();
            _kanbanDataList.Clear();
            _horseRaceTemplateDataList.Clear();
        }

        /// <summary>
        /// Sums attri.GetAttri(type) times its weight over each AttriType in the map; types absent
        /// from the map add nothing. Example: weights 血量 2 and 物理攻击 5 with values 100 and 20 give
        /// 200 + 100 = 300.
        /// </summary>
        public int GetPower(FightAttri attri)
        {
            int power = 0;
            foreach(var map in _attriPowerMapInfo)
            {
                power += attri.GetAttri(map.Key) * map.Value;
            }
            return power;
        }

        /// <summary>
        /// Multiplies eleven system attributes by their weights and subtracts a fixed 130000, so a
        /// small weighted sum yields a negative result. Each listed AttriType must be in the map
        /// after PackingData; a missing key throws KeyNotFoundException.
        /// </summary>
        public int GetPower(IFightAttrInfo attri)
        {
            int power = 0;
            power += attri.SysMaxHP * _attriPowerMapInfo[AttriType.血量] +
                     attri.SysPhyAttack * _attriPowerMapInfo[AttriType.物理攻击] +
                     attri.SysMagicAttack * _attriPowerMapInfo[AttriType.魔法攻击] +
                     attri.SysArmour * _attriPowerMapInfo[AttriType.护甲] +
                     attri.SysMagicResist * _attriPowerMapInfo[AttriType.魔抗] +
                     attri.SysHitValue * _attriPowerMapInfo[AttriType.命中] +
                     attri.SysDodgeValue * _attriPowerMapInfo[AttriType.闪避] +
                     attri.SysCritValue * _attriPowerMapInfo[AttriType.暴击率] +
                     attri.SysAntiCritValue * _attriPowerMapInfo[AttriType.暴击抵抗] +
                     attri.SysCritHurtValue * _attriPowerMapInfo[AttriType.暴击伤害] +
                     attri.ExtraAttackSpeed * _attriPowerMapInfo[AttriType.额外攻击速度];
            power -= 130000;
            return power;
        }

        /// <summary>
        /// Returns the experience needed at curLevel, or logs an error and returns 0 when that
        /// level has no row.
        /// </summary>
        public double GetExpNeed(int curLevel)
        {
            if(_userExpInfo.ContainsKey(curLevel))
            {
                return _userExpInfo[curLevel];
            }
            else
            {
                MMLogger.LogError("no exp data for this level : " + curLevel);
                return 0;
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so any change made by a caller is seen by later
        /// callers.
        /// </summary>
        public Dictionary<int,int> GetModuleUnlockData()
        {
            return _moduleUnlockMapInfo;
        }

        /// <summary>
        /// Falls back to stage 1 with an error log when the module id has no entry.
        /// </summary>
        public int GetUnlockStageByModuleId(ModuleUnlockType moduleType)
        {
            if(_moduleUnlockDic.ContainsKey((int)moduleType))
            {
                return _moduleUnlockDic[(int)moduleType].UnlockStage;
            }
            else
            {
                MMLogger.LogError("no module for this id : " + moduleType);
                return 1;
            }
        }

        /// <summary>
        /// Looks up the unlock stage through StageManager and returns its LocalName; an unknown
        /// module logs an error and yields an empty string.
        /// </summary>
        public string GetUnlockStageNameByModuleId(ModuleUnlockType moduleType)
        {
            if (_moduleUnlockDic.ContainsKey((int)moduleType))
            {
                return StageManager.Instance.GetStageInfoById(_moduleUnlockDic[(int)moduleType].UnlockStage).LocalName;
            }
            else
            {
                MMLogger.LogError("no module for this id : " + moduleType);
                return "";
            }
        }

        /// <summary>
        /// A module counts as unlocked once User.Me.CurStageId reaches its UnlockStage; unknown
        /// modules log an error and report locked.
        /// </summary>
        public bool IsUnlockByModuleId(ModuleUnlockType moduleType)
        {
            if(_moduleUnlockDic.ContainsKey((int)moduleType))
            {
                return User.Me.CurStageId >= _moduleUnlockDic[(int)moduleType].UnlockStage;
            }
            else
            {
                MMLogger.LogError("no module for this id : " + moduleType);
                return false;
            }
        }

        /// <summary>
        /// 最新的解锁功能
        /// </summary>
        public ModuleUnlockInfo GetNewestUnlockModuleInfo(int lastLevel, int newLevel)
        {
            // Picks the module with the highest UnlockLevel inside (lastLevel, newLevel]; on a tie
            // the first one enumerated is kept, because only a strictly higher level replaces it.
            // Example: lastLevel 10, newLevel 15, modules at 12 and 15 give the level-15 module.
            ModuleUnlockInfo info = null;
            foreach (ModuleUnlockInfo value in _moduleUnlockDic.Values)
            {
                if (value.UnlockLevel > lastLevel && value.UnlockLevel <= newLevel)
                {
                    if (info == null)
                    {
                        info = value;
                    }
                    else if(value.UnlockLevel > info.UnlockLevel)
                    {
                        info = value;
                    }
                }
            }

            // If the winner is ModuleUnlockType.神器 the result is null, and no lower-level module
            // from the range is offered in its place.
            if(info != null && info.ModuleId == ModuleUnlockType.神器)
            {
                return null;
            }

            return info;
        }

        /// <summary>
        /// Finds the module with the lowest UnlockLevel strictly above level, counting only
        /// ModuleIds numerically below ModuleUnlockType.红点, and returns null when none qualifies.
        /// While temp equals level nothing has been found; the first match sets temp, and later
        /// matches replace it only when lower. Example: level 20 with modules at 30, 25 and 40 in
        /// that order: 30 sets temp, 25 replaces it, 40 is skipped, so the result is 25.
        /// </summary>
        public ModuleUnlockInfo GetUnlockModuleByLevel(int level)
        {
            ModuleUnlockInfo info = null;
            int temp = level;
            foreach (ModuleUnlockInfo value in _moduleUnlockDic.Values)
            {
                if (temp > level)
                {
                    if (temp > value.UnlockLevel && value.UnlockLevel > level && (int)value.ModuleId < (int)ModuleUnlockType.红点)
                    {
                        temp = value.UnlockLevel;
                        info = value;
                    }
                }
                else
                {
                    if (level < value.UnlockLevel && (int)value.ModuleId < (int)ModuleUnlockType.红点)
                    {
                        temp = value.UnlockLevel;
                        info = value;
                    }
                }

            }

            return info;
        }

        /// <summary>
        /// Same search as GetUnlockModuleByLevel but over UnlockStage: the nearest stage strictly
        /// after stage, ties keeping the first module enumerated.
        /// </summary>
        public ModuleUnlockInfo GetUnlockModuleByStage(int stage)
        {
            ModuleUnlockInfo info = null;
            int temp = stage;
            foreach (ModuleUnlockInfo value in _moduleUnlockDic.Values)
            {
                if (temp > stage)
                {
                    if (temp > value.UnlockStage && value.UnlockStage > stage && (int)value.ModuleId < (int)ModuleUnlockType.红点)
                    {
                        temp = value.UnlockStage;
                        info = value;
                    }
                }
                else
                {
                    if (stage < value.UnlockStage && (int)value.ModuleId < (int)ModuleUnlockType.红点)
                    {
                        temp = value.UnlockStage;
                        info = value;
                    }
                }

            }

            return info;
        }

        /// <summary>
        /// Unknown UIds log an error and return null.
        /// </summary>
        public LocalActivityMapInfo GetActivityImageInfoById(int UId)
        {
            if(_activityMapInfoDic.ContainsKey(UId))
            {
                return _activityMapInfoDic[UId];
            }
            else
            {
                MMLogger.LogError(string.Format("ActivityImageInfo with id {0} does not exist",UId));
                return null;
            }
        }

        /// <summary>
        /// Unknown UIds log an error and fall back to ActivityType.普通类型.
        /// </summary>
        public ActivityType GetActiviyTypeById(int UId)
        {
            if(_activityMapInfoDic.ContainsKey(UId))
            {
                return _activityMapInfoDic[UId].ActivityType;
            }
            else
            {
                MMLogger.LogError(string.Format("ActivityImageInfo with id {0} does not exist", UId));
                return ActivityType.普通类型;
            }
        }

        public HeadFrameInfo GetHeadFrameInfo(int frameId)
        {
            return _headFrameInfoList.FindInternal(t => t.FrameId == frameId);
        }

        /// <summary>
        /// Collects the ids of frames whose channel set contains the current SDK channel id, in the
        /// order of the packed list.
        /// </summary>
        public List<int> GetAllHeadFrameIdList()
        {
            List<int> headFrameIdList = new List<int>();
            int curChannelId = MMSDKManager.Instance.ChannelID_INT;
            foreach (var frameInfo in _headFrameInfoList)
            {
                if (frameInfo.ContainsChannel(curChannelId))
                {
                    headFrameIdList.Add(frameInfo.FrameId);
                }
            }
            return headFrameIdList;
        }

        public void PlayItemGainSoundEffect(ItemInfo item)
        {
            PlayItemGainSoundEffect(item.ItemLevel);
        }

        /// <summary>
        /// Plays the matching entry only when the lookup finds one, so a level with no configured
        /// sound stays silent.
        /// </summary>
        public void PlayItemGainSoundEffect(int itemLevel)
        {
            var itemSE = _itemSEInfo.FindInternal(s => s.ItemLevel == itemLevel);
            if (itemSE != null)
            { itemSE.Play(); }
        }

        /// <summary>
        /// Plays the sound for the highest ItemLevel in the list; the running maximum starts at 0,
        /// so an empty list asks for level 0.
        /// </summary>
        public void PlayItemGainSoundEffect(List<ItemInfo> itemList)
        {
            int maxLevel = 0;
            for (int i = 0; i < itemList.Count; i++)
            {
                var itemLevel = itemList[i].ItemLevel;
                if (maxLevel < itemLevel)
                {
                    maxLevel = itemLevel;
                }
            }
            PlayItemGainSoundEffect(maxLevel);
        }

        /// <summary>
        /// Returns at once on an empty list; otherwise it plays 通用领取奖励 first and then at most one
        /// more sound.
        /// </summary>
        public void PlayMuchRewardsSoundEffect(List<CommonReward> rewardList)
        {
            if (rewardList.Count == 0) { return; }
            PlayCommonSoundEffect(ECommonSound.通用领取奖励);
            int maxLevel = 0;
            var isHero = true;
            // Tracks one maximum across item levels, hero stars and fragment stars, and isHero
            // follows whichever kind last raised it; only a strictly higher value switches kind.
            // Example: an item of level 4 followed by a hero of star 5 plays the hero sound for 5.
            for (int i = 0; i < rewardList.Count; i++)
            {
                if (rewardList[i].Type == RewardType.道具 &&
                    rewardList[i].itemInfo.ItemLevel > maxLevel)
                {
                    maxLevel = rewardList[i].itemInfo.ItemLevel;
                    isHero = false;
                }
                if (rewardList[i].Type == RewardType.英雄 &&
                    rewardList[i].heroInfo.HeroTemplate.Star > maxLevel)
                {
                    maxLevel = rewardList[i].heroInfo.HeroTemplate.Star;
                    isHero = true;
                }
                if (rewardList[i].Type == RewardType.英雄碎片 &&
                    rewardList[i].heroFragInfo.Star > maxLevel)
                {
                    maxLevel = rewardList[i].heroFragInfo.Star;
                    isHero = true;
                }
            }
            // When no item, hero or fragment scored above 0, the diamond sound takes precedence
            // over the gold sound; other reward types add no second sound.
            if (maxLevel > 0)
            {
                if (isHero)
                { HUSingleton<CommonConfig>.Instance.PlayHeroSoundEffect(maxLevel); }
                else
                { HUSingleton<CommonConfig>.Instance.PlayItemGainSoundEffect(maxLevel); }
            }
            else if (rewardList.FindInternal(t => t.Type == RewardType.钻石) != null)
            {
                PlayCommonSoundEffect(ECommonSound.获得钻石);
            }
            else if (rewardList.FindInternal(t => t.Type == RewardType.金币) != null)
            {
                PlayCommonSoundEffect(ECommonSound.获得金币);
            }
        }

        public void PlayHeroSoundEffect(int star)
        {
            var heroSE = _heroSEInfo.FindInternal(t => t.Star == star);
            if (heroSE != null)
            { heroSE.Play(); }
        }

        /// <summary>
        /// Plays the hero sound for the highest star in the list, never below 1 since the maximum
        /// starts there; null or empty lists play nothing.
        /// </summary>
        public void PlayHeroSoundEffect(List<HeroInfo> heroList)
        {
            if(heroList == null || heroList.Count == 0)
            { return; }
            var star = 1;
            for (int i = 0; i < heroList.Count; i++)
            {
                var heroInfo = heroList[i];
                if (heroInfo.HeroTemplate.Star > star)
                { star = heroInfo.HeroTemplate.Star; }
            }
            PlayHeroSoundEffect(star);
        }

        /// <summary>
        /// Same as the HeroInfo overload but reads Star directly from each fragment.
        /// </summary>
        public void PlayHeroSoundEffect(List<HeroFragInfo> heroFragList)
        {
            if (heroFragList == null || heroFragList.Count == 0)
            { return; }
            var star = 1;
            for (int i = 0; i < heroFragList.Count; i++)
            {
                var heroInfo = heroFragList[i];
                if (heroInfo.Star > star)
                { star = heroInfo.Star; }
            }
            PlayHeroSoundEffect(star);
        }

        public void PlayCommonSoundEffect(ECommonSound type)
        {
            var commonSE = _commonSEInfo.FindInternal(t => t.SEType == type);
            if (commonSE != null)
            { commonSE.Play(); }
        }

        /// <summary>
        /// Includes modules whose UnlockStage lies between the chapter's StartStageID and
        /// EndStageID, both ends inclusive.
        /// </summary>
        public List<ModuleUnlockInfo> GetUnlockModulesInChapter(ChapterInfo chapter)
        {
            List<ModuleUnlockInfo> list = new List<ModuleUnlockInfo>();
            foreach (ModuleUnlockInfo value in _moduleUnlockDic.Values)
            {
                if (value.UnlockStage >= chapter.StartStageID &&
                        value.UnlockStage <= chapter.EndStageID)
                {
                    list.Add(value);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the packed list itself, so callers share it with this class.
        /// </summary>
        public List<GameResGainInfo> GetGameResGainData()
        { return _gameResGainInfo; }

        public List<KanBanInfo> GetKanBanData()
        { return _kanbanInfoList; }

        public KanBanInfo GetKanBanInfoById(int id)
        {
            return _kanbanInfoList.FindInternal(t => t.Id == id);
        }

        /// <summary>
        /// Matches on the LampType enum cast to int against typeId.
        /// </summary>
        public HorseRaceLampTemplateInfo GetHorseRaceLampTemplateInfo(int typeId)
        {
            return _horseRaceTemplateInfoList.FindInternal(t => (int)t.LampType == typeId);
        }

        /// <summary>
        /// Searches the raw parsed list, which UnloadData leaves untouched.
        /// </summary>
        public HeroStarDisplayConfigData GetHeroStarDisplayConfig(int star)
        {
            return _heroStarDisplayConfigDataList.FindInternal(h => h.HeroStar == star);
        }
    }

}
