/*
 * Loads the equipment, artifact and hero engraving configuration tables from local JSON text,
 * turns them into lookup structures, and answers queries from other game code. The lifecycle needs
 * a fixed order: LoadLocalData fills the raw lists through ConfigManager and MMJsonHelper,
 * PackingData rebuilds every dictionary and info list from those lists, and UnloadData empties
 * only the raw lists. Every query reads the packed structures, so before PackingData has run they
 * find nothing. Keyed tables live in dictionaries, while the remaining tables are lists searched
 * linearly by one field. The list getters fall back to 0, null or an empty list, except
 * GetMaxEquipStarByHeroRank, which falls back to 10.
 */
using Gamelogic;
using System.Collections.Generic;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 装备管理类
    /// 负责管理游戏中所有装备的数据存储和业务逻辑
    /// 包括装备模板数据、附加属性映射、套装信息等的加载和管理
    /// 实现HUSingleton单例模式和IDataManagerInitializer数据管理初始化接口
    /// </summary>
    public class EquipManager : HUSingleton<EquipManager>, IDataManagerInitializer
    {
        /// <summary>
        /// 装备配置数据，用于获取装备系统相关配置参数
        /// 如强化相关配置等
        /// </summary>
        private EquipConfigs _equipConfig { get { return GameConfig.EquipConfigs; } }

        /// <summary>
        /// 数据管理器初始化接口实现，加载本地数据
        /// 从配置文件中读取装备模板数据、附加属性映射数据和套装数据
        /// 使用MMJsonHelper工具类将JSON格式的本地数据转换为对应的数据列表
        /// 使用ConfigManager获取配置文件路径
        /// </summary>
        public void LoadLocalData()
        {
            // 将JSON数据转换为EquipTemplateData列表
            _equipTemplateData = MMJsonHelper.LocalJsonToClasses<EquipTemplateData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_equipDataPath));
                
            // 将JSON数据转换为EquipAttriMapData列表
            _equipMapData = MMJsonHelper.LocalJsonToClasses<EquipAttriMapData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_equipMapDataPath));
                
            // 将JSON数据转换为EquipSuitData列表
            _equipSuitData = MMJsonHelper.LocalJsonToClasses<EquipSuitData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_equipSuitDataPath));

            //神器数据
            _artifactData = MMJsonHelper.LocalJsonToClasses<ArtifactData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_artifactDataPath));

            //神器等级消耗
            _artifactCostData = MMJsonHelper.LocalJsonToClasses<ArtifactCostData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_artifactCostDataPath));

            // The next eight tables are read the same way: each assignment replaces the list field
            // with the newly parsed list, so calling LoadLocalData again does not append to
            // earlier rows.
            _levelUpCostDataList = MMJsonHelper.LocalJsonToClasses<EquipLevelUpCostData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_equipLevelUpCostDataPath));
            _equipStarDefinedDataList = MMJsonHelper.LocalJsonToClasses<EquipStarDefinedData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_equipStarDefinedDataPath));
            _equipStarUpDataList = MMJsonHelper.LocalJsonToClasses<EquipStarUpData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_equipStarUpDataPath));
            _equipWashDataList = MMJsonHelper.LocalJsonToClasses<EquipWashData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_equipWashDataPath));
            _equipWashLockDataList = MMJsonHelper.LocalJsonToClasses<EquipWashLockData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_equipWashLockDataPath));
            // The hero level limit rows come from _equipLevelLimitDataPath, whose name differs
            // from the list it fills.
            _equipHeroLevelLimitDataList = MMJsonHelper.LocalJsonToClasses<EquipHeroLevelLimitData>(
                 HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_equipLevelLimitDataPath));
            _equipStarUpCostDataList = MMJsonHelper.LocalJsonToClasses<EquipStarUpCostData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_equipStarUpCostDataPath));
            _equipConvertDataList = MMJsonHelper.LocalJsonToClasses<EquipConvertData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_equipConvertDataPath));

            //英雄铭刻数据
            _heroEngravingData = MMJsonHelper.LocalJsonToClasses<HeroEngravingData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_heroEngravingDataPath));
            // 金币消耗数据
            _heroEngravingCostData = MMJsonHelper.LocalJsonToClasses<HeroEngravingCostData>(
                HUSingleton<ConfigManager>.Instance.GetLocalConfigData(_heroEngravingCostDataPath));
        }

        /// <summary>
        /// 数据管理器初始化接口实现，打包数据
        /// 将原始的JSON数据转换为可供游戏逻辑使用的数据结构
        /// </summary>
        public void PackingData()
        {
            // 清空装备基础信息字典
            _equipTemplateInfoDic.Clear();
            // 遍历装备模板数据列表
            for (int i = 0; i < _equipTemplateData.Count; i++)
            {
                // 创建装备信息模板对象
                EquipInfoTemplate info = new EquipInfoTemplate(_equipTemplateData[i]);
                // 将装备信息模板添加到字典中
                _equipTemplateInfoDic.Add(info.EquipId, info);
            }

            // 清空属性映射数据
            _attriMapData.Clear();
            // 遍历装备附加属性映射数据列表
            for (int i = 0; i < _equipMapData.Count; i++)
            {
                // 创建装备附加属性对象
                EquipExtraAttri attri = new EquipExtraAttri(_equipMapData[i]);
                // 将属性映射数据添加到字典中
                AddAttriMapData(attri.AttriType, attri.Star, attri);
            }

            // 清空套装信息字典
            _equipSuitInfoDic.Clear();
            // 遍历装备套装数据列表
            for (int i = 0; i < _equipSuitData.Count; i++)
            {
                // 创建装备套装信息对象
                EquipSuitInfo info = new EquipSuitInfo(_equipSuitData[i]);
                // 将套装信息添加到字典中
                _equipSuitInfoDic.Add(info.SuitId, info);
            }

            //清理神器数据信息
            _artifactInfoDic.Clear();
            //遍历神器数据数据列表
            for (int i = 0; i < _artifactData.Count; i++)
            {
                //创建神器数据信息
                ArtifactInfo info = new ArtifactInfo(_artifactData[i]);
                //将神器数据信息添加到字典中
                _artifactInfoDic.Add(info.ArtiId, info);
            }

            //清理神器等级消耗
            _artifactCostInfoDic.Clear();
            //遍历神器等级消耗数据列表
            for (int i = 0; i < _artifactCostData.Count; i++)
            {
                //创建神器等级消耗信息
                ArtifactCostInfo info = new ArtifactCostInfo(_artifactCostData[i]);
                //将神器等级消耗信息添加到字典中
                _artifactCostInfoDic.Add(info.Level, info);
            }

            //清空装备强化消耗数据
            _equipLevelUpCostInfo.Clear();
            // Each table below is packed by clearing its info list and then adding one wrapper per
            // raw row, so running PackingData twice leaves one copy of each row, not two.
            for (int i = 0; i < _levelUpCostDataList.Count; i++)
            {
                // Rows keep their raw order, which matters because the getters below use List.Find
                // and return the first match.
                var info = new EquipLevelUpCostInfo(_levelUpCostDataList[i]);
                _equipLevelUpCostInfo.Add(info);
            }
            //清空装备星级数据
            _equipStarDefinedInfo.Clear();
            // The star-defined table feeds both GetMeltenReturnNum and GetLimitMaxLevel, which
            // search it by EquipStar.
            for (int i = 0; i < _equipStarDefinedDataList.Count; i++)
            {
                var info = new EquipStarDefinedInfo(_equipStarDefinedDataList[i]);
                _equipStarDefinedInfo.Add(info);
            }
            //清空装备星级突破数据 
            _equipStarUpInfo.Clear();
            // Star-up rows are not keyed; GetEquipStarUpInfo later collects every row sharing a
            // GroupId.
            for (int i = 0; i < _equipStarUpDataList.Count; i++)
            {
                var info = new EquipStarUpInfo(_equipStarUpDataList[i]);
                _equipStarUpInfo.Add(info);
            }
            //清空装备洗炼数据
            _equipWashInfo.Clear();
            for (int i = 0; i < _equipWashDataList.Count; i++)
            {
                var info = new EquipWashInfo(_equipWashDataList[i]);
                _equipWashInfo.Add(info);
            }
            //清空装备洗炼锁定数据
            _equipWashLockInfo.Clear();
            // Wash lock rows are searched by LockNum in GetEquipWashLockCost.
            for (int i = 0; i < _equipWashLockDataList.Count; i++)
            {
                var info = new EquipWashLockInfo(_equipWashLockDataList[i]);
                _equipWashLockInfo.Add(info);
            }
            //清空英雄等级限制数据
            _equipHeroLevelLimitInfo.Clear();
            for (int i = 0; i < _equipHeroLevelLimitDataList.Count; i++)
            {
                var info = new EquipHeroLevelLimitInfo(_equipHeroLevelLimitDataList[i]);
                _equipHeroLevelLimitInfo.Add(info);
            }
            //清空装备星级突破消耗数据
            _equipStarUpCostInfoList.Clear();
            // Star-up cost rows are read by both GetEquipStarUpGoldCost and
            // GetEquipStarUpItemCost.
            for (int i = 0; i < _equipStarUpCostDataList.Count; i++)
            {
                var info = new EquipStarUpCostInfo(_equipStarUpCostDataList[i]);
                _equipStarUpCostInfoList.Add(info);
            }
            //清空装备星级突破转化数据
            _equipConvertInfoList.Clear();
            for (int i = 0; i < _equipConvertDataList.Count; i++)
            {
                var info = new EquipConvertInfo(_equipConvertDataList[i]);
                _equipConvertInfoList.Add(info);
            }

            //清空英雄铭刻数据
            _heroEngravingInfoDic.Clear();
            // Keyed by the raw row's Level, so two rows with the same Level make Dictionary.Add
            // throw and stop packing partway, leaving later tables unbuilt.
            for (int i = 0; i < _heroEngravingData.Count; i++)
            {
                _heroEngravingInfoDic.Add(_heroEngravingData[i].Level, new HeroEngravingInfo(_heroEngravingData[i]));
            }
            //英雄铭刻金币消耗数据
            _heroEngravingCostInfoDic.Clear();
            // Same keying rule as the engraving table above: duplicate levels throw.
            for (int i = 0; i < _heroEngravingCostData.Count; i++)
            {
                _heroEngravingCostInfoDic.Add(_heroEngravingCostData[i].Level,
                    new HeroEngravingCostInfo(_heroEngravingCostData[i]));
            }
        }

        /// <summary>
        /// 添加装备属性映射数据到字典中
        /// 按照属性类型和装备星级进行分类存储
        /// </summary>
        /// <param name="type">属性类型</param>
        /// <param name="star">装备星级</param>
        /// <param name="attri">装备附加属性对象</param>
        private void AddAttriMapData(AttriType type, int star, EquipExtraAttri attri)
        {
            // 判断属性类型是否已存在，不存在则添加新的键值对
            if (!_attriMapData.ContainsKey(type))
            {
                // Creates the inner star dictionary the first time a type appears. For rows (A,
                // star 1), (A, star 2), (B, star 1) the outer map gets two keys and A holds two
                // stars; a repeated type and star pair makes the Add below throw.
                _attriMapData.Add(type, new Dictionary<int, EquipExtraAttri>());
            }
            // 将装备附加属性按星级添加到对应属性类型的字典中
            _attriMapData[type].Add(star, attri);
        }

        /// <summary>
        /// 数据管理器初始化接口实现，卸载数据
        /// 清理内存中已加载的所有装备业务数据，防止内存泄漏
        /// </summary>
        public void UnloadData()
        {
            // 清空装备模板数据列表
            _equipTemplateData.Clear();
            // 清空装备附加属性映射数据列表
            _equipMapData.Clear();
            // 清空装备套装数据列表
            _equipSuitData.Clear();
            //清理神器数据
            _artifactData.Clear();
            //清理神器消耗数据
            _artifactCostData.Clear();
            // Only the raw lists are emptied here; the packed dictionaries and info lists keep
            // answering queries until the next PackingData, which after this call would rebuild
            // them empty.
            _levelUpCostDataList.Clear();
            _equipStarDefinedDataList.Clear();
            _equipStarUpDataList.Clear();
            _equipWashDataList.Clear();
            _equipWashLockDataList.Clear();
            _equipHeroLevelLimitDataList.Clear();

            _equipStarUpCostDataList.Clear();
            _equipConvertDataList.Clear();
            _heroEngravingData.Clear();
            _heroEngravingCostData.Clear();
        }

        /// <summary>
        /// 获取装备等级升级消耗信息
        /// </summary>
        /// <param name="curLevel">当前等级</param>
        /// <returns>指定等级的升级消耗信息对象，如果不存在则返回null</returns>
        public EquipLevelUpCostInfo GetLevelUpInfo(int curLevel)
        {
            // Returns the first row whose Level equals curLevel, or null when no row matches.
            return _equipLevelUpCostInfo.Find((EquipLevelUpCostInfo t) => t.Level == curLevel);
        }

        /// <summary>
        /// 获取装备熔炼返还数值
        /// </summary>
        /// <param name="star">装备星级</param>
        /// <returns>对应星级的熔炼返还装备数</returns>
        public int GetMeltenReturnNum(int star)
        {
            // Shares the star-defined table with GetLimitMaxLevel; a star with no row returns 0.
            EquipStarDefinedInfo info = _equipStarDefinedInfo.Find((EquipStarDefinedInfo t) => t.EquipStar == star);
            if (info != null)
            {
                return info.MeltenItemNum;
            }
            return 0;
        }

        /// <summary>
        /// 根据装备GroupId获取星级突破信息
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public List<EquipStarUpInfo> GetEquipStarUpInfo(int groupId)
        {
            // Collects every row with a matching GroupId in list order and returns an empty list,
            // not null, when none match.
            return _equipStarUpInfo.FindAll((EquipStarUpInfo e) => e.GroupId == groupId);
        }


        /// <summary>
        /// 获取装备额外属性值
        /// 根据属性类型、星级和等级获取对应的属性值
        /// </summary>
        /// <param name="type">属性类型</param>
        /// <param name="star">装备星级</param>
        /// <param name="level">装备等级</param>
        /// <returns>对应的额外属性值</returns>
        public int GetExtraAttriValue(AttriType type, int star, int level)
        {
            // Both indexers throw KeyNotFoundException if the type or the star was absent from the
            // mapper table; there is no fallback value.
            return _attriMapData[type][star].GetValue(level);
        }

        /// <summary>
        /// 获取指定属性类型和星级的装备额外属性对象
        /// </summary>
        /// <param name="type">属性类型</param>
        /// <param name="star">装备星级</param>
        /// <returns>装备额外属性对象</returns>
        public EquipExtraAttri GetExtraAttri(AttriType type, int star)
        {
            // Same lookup as GetExtraAttriValue without applying a level, and it throws in the
            // same way on an unknown type or star.
            return _attriMapData[type][star];
        }

        /// <summary>
        /// 从装备模板创建新的装备实例
        /// 使用指定的基础ID从装备模板字典中获取装备模板，然后创建新的装备实例
        /// </summary>
        /// <param name="baseId">装备基础ID</param>
        /// <returns>新创建的装备实例</returns>
        public EquipInfo GetNewEquipInstance(int baseId)
        {
            // Throws KeyNotFoundException for an unknown baseId, unlike GetEquipInfoTemplate,
            // which returns null.
            return new EquipInfo(_equipTemplateInfoDic[baseId]);
        }

        /// <summary>
        /// 获取装备基础信息模板
        /// </summary>
        /// <param name="baseId">装备基础信息ID</param>
        /// <returns>装备信息模板</returns>
        public EquipInfoTemplate GetEquipInfoTemplate(int baseId)
        {
            if (_equipTemplateInfoDic.ContainsKey(baseId))
            {
                return _equipTemplateInfoDic[baseId];
            }
            return null;
        }

        /// <summary>
        /// 获取装备强化需要消耗的数值
        /// 根据装备星级和目标强化等级获取所需的强化材料数值
        /// </summary>
        /// <param name="star">装备星级</param>
        /// <param name="targetLevel">目标强化等级</param>
        /// <returns>强化所需的消耗数值（当前等级需要的经验数值的一半）</returns>
        public int GetEnhanceCost(int star, int targetLevel)
        {
            // Integer division truncates toward zero: an experience need of 211 gives a cost of
            // 105.
            return GetLevelUpExpNeed(star, targetLevel) / 2;
        }

        /// <summary>
        /// 获取装备升级需要的经验值
        /// 根据装备星级和目标等级通过GameConfig配置数据计算所需经验值
        /// 计算公式：基础经验 + 参数 * (装备星级 + 装备目标等级 + 装备星级 * 装备目标等级)
        /// </summary>
        /// <param name="star">装备星级</param>
        /// <param name="targetLevel">目标强化等级</param>
        /// <returns>升级需要的经验值总和</returns>
        public int GetLevelUpExpNeed(int star, int targetLevel)
        {
            // _equipConfig reads GameConfig.EquipConfigs on every call. The bracket equals (star +
            // 1) × (targetLevel + 1) − 1; with a base of 100 and a parameter of 10, star 2 and
            // target 3 give 100 + 10 × (2 + 3 + 6) = 210.
            return _equipConfig.EquipEnhanceBaseExpNeed + _equipConfig.EquipEnhanceExpParam * (star + targetLevel + star * targetLevel);
        }

        /// <summary>
        /// 获取指定ID的装备套装信息
        /// </summary>
        /// <param name="suitId">套装ID</param>
        /// <returns>套装信息对象，如果不存在则返回null</returns>
        public EquipSuitInfo GetSuit(int suitId)
        {
            // Stays null when suitId is not a packed suit, so callers must check the result.
            EquipSuitInfo suit = null;
            if (_equipSuitInfoDic.ContainsKey(suitId))
            {
                _equipSuitInfoDic.TryGetValue(suitId, out suit);
            }
            return suit;
        }

        /// <summary>
        /// 获取所有装备套装信息
        /// </summary>
        /// <returns>所有装备套装信息的字典</returns>
        public Dictionary<int, EquipSuitInfo> GetAllSuit()
        {
            // Returns the manager's own dictionary, not a copy, so a caller's changes affect later
            // lookups and a later PackingData clears it under the caller.
            return _equipSuitInfoDic;
        }

        /// <summary>
        /// 创建一个选择套装的数据列表
        /// </summary>
        /// <returns></returns>
        public List<UISuitSelectItemData> GetAllSuitSelectListData()
        {
            // The list always begins with a default entry whose suitId is -1 and which starts
            // selected.
            List<UISuitSelectItemData> result = new List<UISuitSelectItemData>();
            UISuitSelectItemData defaultData = new UISuitSelectItemData();
            defaultData.suitId = -1;
            defaultData.suitName = LocalizationHelper.FormatString("Local_CS_ZYY_148");
            defaultData.isSelect = true;
            result.Add(defaultData);

            // One unselected entry follows per packed suit in dictionary enumeration order; with
            // two suits packed the result holds three entries.
            foreach (var item in _equipSuitInfoDic)
            {
                UISuitSelectItemData data = new UISuitSelectItemData();
                data.suitId = item.Value.SuitId;
                // LocalName formats the suit's name tag through LocalizationHelper on each read.
                data.suitName = item.Value.LocalName;
                data.isSelect = false;
                result.Add(data);
            }
            return result;
        }

        /// <summary>
        /// 根据ID获取神器信息
        /// </summary>
        /// <param name="id">神器ID</param>
        /// <returns>神器信息对象，如果不存在则返回null</returns>
        public ArtifactInfo GetArtifactById(int id)
        {
            // Ids of zero or below return null without logging; only a positive id missing from
            // the table is logged as an error.
            if (id <= 0)
            {
                return null;
            }

            ArtifactInfo artifactInfo = null;
            if(_artifactInfoDic.ContainsKey(id))
            {
                artifactInfo = _artifactInfoDic[id];
            }
            else
            {
                MMLogger.LogError($"Artifact with id {id} does not exist!");
            }

            return artifactInfo;
        }

        /// <summary>
        /// 根据等级获取神器等级消耗信息
        /// </summary>
        /// <param name="level">神器等级</param>
        /// <returns>神器等级消耗信息对象，如果不存在则返回null</returns>
        public ArtifactCostInfo GetArtifactCostByLevel(int level)
        {
            ArtifactCostInfo artifactCostInfo = null;

            // A missing level logs an error and returns null instead of throwing.
            if (_artifactCostInfoDic.ContainsKey(level))
            {
                _artifactCostInfoDic.TryGetValue(level, out artifactCostInfo);
            }
            else
            {
                MMLogger.LogError($"Artifact with id {level} does not exist!");
            }

            return artifactCostInfo;
        }

        /// <summary>
        /// 根据等级拿到对应的英雄铭刻数据
        /// </summary>
        public HeroEngravingInfo GetHeroEngravingInfoByLevel(int level)
        {
            HeroEngravingInfo heroEngravingInfo = null;
            // A level missing from the engraving table logs an error and returns null; callers get
            // no exception.
            if (_heroEngravingInfoDic.ContainsKey(level))
            {
                heroEngravingInfo = _heroEngravingInfoDic[level];
            }
            else
            {
                MMLogger.LogError($"HeroEngravingI with level {level} does not exist!");
            }

            return heroEngravingInfo;
        }
        /// <summary>
        /// 根据等级拿到对应的英雄铭刻金币消耗数据
        /// </summary>
        public HeroEngravingCostInfo GetHeroEngravingCostByLevel(int level)
        {
            HeroEngravingCostInfo heroEngravingInfo = null;
            // Same behaviour as GetHeroEngravingInfoByLevel, but over the gold cost table.
            if (_heroEngravingCostInfoDic.ContainsKey(level))
            {
                heroEngravingInfo = _heroEngravingCostInfoDic[level];
            }
            else
            {
                MMLogger.LogError($"HeroEngravingCostInfo with level {level} does not exist!");
            }

            return heroEngravingInfo;
        }

        /// <summary>
        /// 装备洗炼 获取锁定数消耗
        /// </summary>
        /// <param name="lockNum">词条已锁定数</param>
        /// <returns></returns>
        public int GetEquipWashLockCost(int lockNum)
        {
            // Any lock count with no row, such as one beyond the table, costs 0.
            EquipWashLockInfo info = _equipWashLockInfo.Find((EquipWashLockInfo t) => t.LockNum == lockNum);
            if (info != null)
            {
                return info.Cost;
            }
            return 0;
        }
        /// <summary>
        /// 装备洗炼 获取洗炼消耗
        /// </summary>
        /// <param name="equipStar">装备星级</param>
        /// <returns></returns>
        public int GetEquipWashCost(int equipStar)
        {
            // An equipment star with no wash row costs 0.
            EquipWashInfo info = _equipWashInfo.Find((EquipWashInfo t) => t.EquipStar == equipStar);
            if (info != null)
            {
                return info.ItemCost;
            }
            return 0;
        }

        /// <summary>
        /// 获得对应星级的最大等级
        /// </summary>
        /// <param name="star">装备星级</param>
        /// <returns></returns>
        public int GetLimitMaxLevel(int star)
        {
            // A star with no row reports a maximum level of 0.
            EquipStarDefinedInfo info = _equipStarDefinedInfo.Find((EquipStarDefinedInfo t) => t.EquipStar == star);
            if (info != null)
            {
                return info.MaxLevel;
            }
            return 0;
        }

        /// <summary>
        /// 获得对应英雄稀有度 可升装备星级数
        /// </summary>
        /// <param name="HeroRank">英雄稀有度</param>
        /// <returns></returns>
        public int GetMaxEquipStarByHeroRank(int HeroRank)
        {
            // Searches by HeroRank and returns the first matching row's AllowedMaxEquipStar.
            EquipHeroLevelLimitInfo info = _equipHeroLevelLimitInfo.Find((EquipHeroLevelLimitInfo t) => t.HeroRank == HeroRank);
            if (info != null)
            {
                return info.AllowedMaxEquipStar;
            }
            // Falls back to 10 rather than 0 when the rank has no row.
            return 10;
        }

        /// <summary>
        /// 获得对应星级需要的金币消耗
        /// </summary>
        /// <param name="EquipStar">装备星级</param>
        /// <returns></returns>
        public int GetEquipStarUpGoldCost(int EquipStar)
        {
            // Both star-up cost getters search the same list separately, so asking for gold and
            // item cost scans it twice.
            var info = _equipStarUpCostInfoList.Find((EquipStarUpCostInfo t) => t.EquipStar == EquipStar);
            if (info != null)
            {
                return info.GoldCost;
            }
            return 0;
        }
        /// <summary>
        /// 获得对应星级需要的道具消耗
        /// </summary>
        /// <param name="EquipStar">装备星级</param>
        /// <returns></returns>
        public int GetEquipStarUpItemCost(int EquipStar)
        {
            var info = _equipStarUpCostInfoList.Find((EquipStarUpCostInfo t) => t.EquipStar == EquipStar);
            if (info != null)
            {
                return info.ItemCost;
            }
            return 0;
        }

        /// <summary>
        /// 获得对应结构类型可转化的装备信息
        /// </summary>
        /// <param name="type">装备位置类型</param>
        /// <returns></returns>
        public List<EquipConvertInfo> GetAllEquipConvertInfoByType(EquipType type)
        {
            // The result keeps the order of the convert table.
            List<EquipConvertInfo> result = new List<EquipConvertInfo>();
            foreach (var item in _equipConvertInfoList)
            {
                // Every EquipID in the convert table must have a template: GetEquipInfoTemplate
                // returns null for an unknown id, and reading EquipType on it throws
                // NullReferenceException.
                if (GetEquipInfoTemplate(item.EquipID).EquipType == type)
                {
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// 装备模板数据的本地配置表路径
        /// 用于存储装备基础信息
        /// </summary>
        private string _equipDataPath = "Assets/Contents/Json/EquipTemplateData.txt";

        /// <summary>
        /// 装备附加属性映射数据的本地配置表路径
        /// 用于获取不同类型和星级装备额外属性的数值
        /// </summary>
        private string _equipMapDataPath = "Assets/Contents/Json/EquipAttriMapper.txt";

        /// <summary>
        /// 装备套装数据的本地配置表路径
        /// 用于获取不同装备套装搭配的额外属性
        /// </summary>
        private string _equipSuitDataPath = "Assets/Contents/Json/EquipSuitData.txt";


        //点击进入 可升级装备等级
        private string _equipLevelUpCostDataPath = "Assets/Contents/Json/EquipLevelUpCostData.txt";

        //可以进行突破,可返还的装备数
        private string _equipStarDefinedDataPath = "Assets/Contents/Json/EquipStarDefinedData.txt";

        //点击进入 装备星级突破
        private string _equipStarUpDataPath = "Assets/Contents/Json/EquipStarUpData.txt";

        //点击进入 洗练（锁定）
        private string _equipWashLockDataPath = "Assets/Contents/Json/EquipWashLockData.txt";

        //点击进入 洗练（进入洗练装备条目）
        private string _equipWashDataPath = "Assets/Contents/Json/EquipWashData.txt";

        //装备 英雄等级
        private string _equipLevelLimitDataPath = "Assets/Contents/Json/EquipHeroLevelLimitData.txt";

        //装备星级突破 消耗
        private string _equipStarUpCostDataPath = "Assets/Contents/Json/EquipStarUpCost.txt";
        //装备星级突破 转化
        private string _equipConvertDataPath = "Assets/Contents/Json/EquipConvertData.txt";

        /// <summary>
        /// 神器数据的本地路径
        /// </summary>
        private string _artifactDataPath = "Assets/Contents/Json/ArtifactData.txt";

        //英雄铭刻数据
        private string _heroEngravingDataPath = "Assets/Contents/Json/HeroEngravingData.txt";
        //英雄铭刻金币消耗数据
        private string _heroEngravingCostDataPath = "Assets/Contents/Json/HeroEngravingCostData.txt";

        /// <summary>
        /// 神器等级消耗数据的本地路径
        /// </summary>
        private string _artifactCostDataPath = "Assets/Contents/Json/ArtifactCostData.txt";

        /// <summary>
        /// 装备模板数据列表，存储从JSON文件加载的原始装备信息
        /// </summary>
        private List<EquipTemplateData> _equipTemplateData = new List<EquipTemplateData>();
        /// <summary>
        /// 装备信息模板字典，键为装备ID，值为装备信息对象
        /// 用于根据装备ID快速查找装备信息
        /// </summary>
        private Dictionary<int, EquipInfoTemplate> _equipTemplateInfoDic = new Dictionary<int, EquipInfoTemplate>();

        /// <summary>
        /// 装备附加属性映射数据列表，存储从JSON文件加载的原始属性映射数据
        /// </summary>
        private List<EquipAttriMapData> _equipMapData = new List<EquipAttriMapData>();
        /// <summary>
        /// 属性映射数据字典，嵌套字典结构
        /// 外层键为属性类型，内层键为装备星级，值为装备附加属性对象
        /// 用于根据属性类型和星级快速查找装备附加属性
        /// </summary>
        private Dictionary<AttriType, Dictionary<int, EquipExtraAttri>> _attriMapData = new Dictionary<AttriType, Dictionary<int, EquipExtraAttri>>();

        /// <summary>
        /// 装备套装数据列表，存储从JSON文件加载的原始套装数据
        /// </summary>
        private List<EquipSuitData> _equipSuitData = new List<EquipSuitData>();
        /// <summary>
        /// 装备套装信息字典，键为套装ID，值为套装信息对象
        /// 用于根据套装ID快速查找套装信息
        /// </summary>
        private Dictionary<int, EquipSuitInfo> _equipSuitInfoDic = new Dictionary<int, EquipSuitInfo>();

        /// <summary>
        /// 神器数据列表，存储从JSON文件加载的原始神器数据
        /// </summary>
        private List<ArtifactData> _artifactData = new List<ArtifactData>();
        /// <summary>
        /// 神器信息字典，键为神器ID，值为神器信息对象
        /// 用于根据神器ID快速查找神器信息
        /// </summary>
        private Dictionary<int, ArtifactInfo> _artifactInfoDic = new Dictionary<int, ArtifactInfo>();

        /// <summary>
        /// 神器等级消耗数据列表，存储从JSON文件加载的原始神器等级消耗数据
        /// </summary>
        private List<ArtifactCostData> _artifactCostData = new List<ArtifactCostData>();
        /// <summary>
        /// 神器等级消耗信息字典，键为神器等级，值为神器等级消耗信息对象
        /// 用于根据神器等级快速查找神器等级消耗信息
        /// </summary>
        private Dictionary<int, ArtifactCostInfo> _artifactCostInfoDic = new Dictionary<int, ArtifactCostInfo>();

        //英雄铭刻数据
        private List<HeroEngravingData> _heroEngravingData = new List<HeroEngravingData>();
        /// <summary>
        /// Keyed by engraving Level and rebuilt from _heroEngravingData in PackingData.
        /// </summary>
        private Dictionary<int, HeroEngravingInfo> _heroEngravingInfoDic = new Dictionary<int, HeroEngravingInfo>();
        //英雄铭刻金币消耗数据
        private List<HeroEngravingCostData> _heroEngravingCostData = new List<HeroEngravingCostData>();
        /// <summary>
        /// Keyed by Level and rebuilt from _heroEngravingCostData in PackingData.
        /// </summary>
        private Dictionary<int, HeroEngravingCostInfo> _heroEngravingCostInfoDic = new Dictionary<int, HeroEngravingCostInfo>();

        /// <summary>
        /// Raw level-up cost rows; PackingData wraps them into _equipLevelUpCostInfo, which
        /// GetLevelUpInfo searches.
        /// </summary>
        private List<EquipLevelUpCostData> _levelUpCostDataList = new List<EquipLevelUpCostData>();
        /// <summary>
        /// 装备等级升级消耗信息数据列表
        /// 用于存储和管理所有装备等级升级相关的消耗信息
        /// </summary>
        private List<EquipLevelUpCostInfo> _equipLevelUpCostInfo = new List<EquipLevelUpCostInfo>();

        /// <summary>
        /// Raw star-defined rows, wrapped into _equipStarDefinedInfo during packing.
        /// </summary>
        private List<EquipStarDefinedData> _equipStarDefinedDataList = new List<EquipStarDefinedData>();
        /// <summary>
        /// 装备星级定义信息数据列表
        /// 用于存储不同星级装备的最大等级和熔炼返还数
        /// </summary>
        private List<EquipStarDefinedInfo> _equipStarDefinedInfo = new List<EquipStarDefinedInfo>();

        /// <summary>
        /// Raw star-up rows from EquipStarUpData.
        /// </summary>
        private List<EquipStarUpData> _equipStarUpDataList = new List<EquipStarUpData>();
        /// <summary>
        /// Packed star-up rows, searched by GroupId.
        /// </summary>
        private List<EquipStarUpInfo> _equipStarUpInfo = new List<EquipStarUpInfo>();

        /// <summary>
        /// Raw wash rows; the packed list below is searched by EquipStar.
        /// </summary>
        private List<EquipWashData> _equipWashDataList = new List<EquipWashData>();
        private List<EquipWashInfo> _equipWashInfo = new List<EquipWashInfo>();

        /// <summary>
        /// Raw wash lock rows; the packed list below is searched by LockNum.
        /// </summary>
        private List<EquipWashLockData> _equipWashLockDataList = new List<EquipWashLockData>();
        private List<EquipWashLockInfo> _equipWashLockInfo = new List<EquipWashLockInfo>();

        /// <summary>
        /// Raw hero rank limit rows; the packed list below is searched by HeroRank.
        /// </summary>
        private List<EquipHeroLevelLimitData> _equipHeroLevelLimitDataList = new List<EquipHeroLevelLimitData>();
        private List<EquipHeroLevelLimitInfo> _equipHeroLevelLimitInfo = new List<EquipHeroLevelLimitInfo>();

        /// <summary>
        /// Raw star-up cost rows; the packed list below is searched by EquipStar.
        /// </summary>
        private List<EquipStarUpCostData> _equipStarUpCostDataList = new List<EquipStarUpCostData>();
        private List<EquipStarUpCostInfo> _equipStarUpCostInfoList = new List<EquipStarUpCostInfo>();


        /// <summary>
        /// Raw convert rows from EquipConvertData.
        /// </summary>
        private List<EquipConvertData> _equipConvertDataList = new List<EquipConvertData>();
        /// <summary>
        /// Public, unlike the other tables, so outside code can read or replace it; PackingData
        /// clears and refills whatever list this field holds at that moment.
        /// </summary>
        public List<EquipConvertInfo> _equipConvertInfoList = new List<EquipConvertInfo>();


    }
}
