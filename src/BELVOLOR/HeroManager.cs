/*
 * Loads the hero-related tables from JSON text, converts them into info objects and answers
 * lookups on them. LoadLocalData must run first to replace the raw row lists; PackingData then
 * clears the derived collections and rebuilds them from those lists. UnloadData clears only the
 * raw lists, so lookups keep serving the packed data, but packing again without reloading leaves
 * the derived collections empty. The icon path dictionary is filled during packing and is never
 * cleared, so entries survive repacks. The file also declares the small copy classes for the cost
 * and star-up rows, plus the per-hero team and equipment state.
 */
using MMLib;
using System;
using System.Collections.Generic;
using UnityEngine;
using Gamelogic;

namespace BELVOLOR
{
    /// <summary>
    /// 英雄数据管理类
    /// </summary>
    public class HeroManager : HUSingleton<HeroManager>, IDataManagerInitializer
    {
        //英雄Template数据
        private string _heroTemplateDataPath = "Assets/Contents/Json/HeroTemplateData.txt";

        //特性Template数据
        private string _specialityDataPath = "Assets/Contents/Json/SpecialityData.txt";

        //英雄等级升级数据路径
        private string _heroLevelUpCostDataPath = "Assets/Contents/Json/HeroLevelUpData.txt";
        //英雄突破路径
        private string _heroRankUpCostDataPath = "Assets/Contents/Json/HeroRankUpData.txt";
        //英雄进阶路径
        private string _heroStarUpDataPath = "Assets/Contents/Json/HeroStarUpData.txt";
        //英雄进阶消耗
        private string _heroStarUpCostDataPath = "Assets/Contents/Json/HeroStarUpCostData.txt";

        //英雄模板类
        private List<HeroTemplateData> _templateHeroData = new List<HeroTemplateData>();
        //英雄信息模板类
        private List<HeroInfoTemplate> _templateHeroInfoList = new List<HeroInfoTemplate>();
        //英雄升级消耗
        private List<HeroLevelUpData> _heroLevelUpData = new List<HeroLevelUpData>();
        //英雄突破消耗模板类
        private List<HeroRankUpData> _heroRankUpData = new List<HeroRankUpData>();
        //英雄进阶模板类
        private List<HeroStarUpData> _heroStarUpData = new List<HeroStarUpData>();
        //英雄进阶消耗
        private List<HeroStarUpCostData> _heroStarUpCostData = new List<HeroStarUpCostData>();

        //特性模板数据
        private List<SpecialityData> _specialityDataList = new List<SpecialityData>();
        //特性模板管理
        private List<SpecialityTemplate> _specialityTemplateList = new List<SpecialityTemplate>();

        //英雄升级消耗存储
        private Dictionary<int, HeroLevelUpInfo> _heroLevelUpInfoDic = new Dictionary<int, HeroLevelUpInfo>();
        //英雄突破消耗信息
        private List<HeroRankUpInfo> _heroRankUpInfoList = new List<HeroRankUpInfo>();
        //英雄进阶信息
        private List<HeroStarUpInfo> _heroStarUpInfoList = new List<HeroStarUpInfo>();
        //英雄进阶消耗
        private List<HeroStarUpCostInfo> _heroStarUpCostInfoList = new List<HeroStarUpCostInfo>();

        //所有UserIcon path
        private Dictionary<int, string> _userIconPathDic = new Dictionary<int, string>();

        /// <summary>
        /// 获取本地数据
        /// </summary>
        public void LoadLocalData()
        {
            // Each call replaces the list field with the list the JSON helper returns, so the
            // empty lists created at declaration are discarded.
            _templateHeroData = MMJsonHelper.LocalJsonToClasses<HeroTemplateData>(ConfigManager.Instance.GetLocalConfigData(_heroTemplateDataPath));
            _specialityDataList = MMJsonHelper.LocalJsonToClasses<SpecialityData>(ConfigManager.Instance.GetLocalConfigData(_specialityDataPath));
            _heroLevelUpData = MMJsonHelper.LocalJsonToClasses<HeroLevelUpData>(ConfigManager.Instance.GetLocalConfigData(_heroLevelUpCostDataPath));
            _heroRankUpData = MMJsonHelper.LocalJsonToClasses<HeroRankUpData>(ConfigManager.Instance.GetLocalConfigData(_heroRankUpCostDataPath));
            _heroStarUpData = MMJsonHelper.LocalJsonToClasses<HeroStarUpData>(ConfigManager.Instance.GetLocalConfigData(_heroStarUpDataPath));
            _heroStarUpCostData = MMJsonHelper.LocalJsonToClasses<HeroStarUpCostData>(ConfigManager.Instance.GetLocalConfigData(_heroStarUpCostDataPath));
        }

        /// <summary>
        /// 打包数据
        /// </summary>
        public void PackingData()
        {
            // Clearing first keeps a repeated call from appending duplicates. It also keeps the
            // level dictionary's Add from throwing on levels that were packed before.
            _templateHeroInfoList.Clear();
            _specialityTemplateList.Clear();
            _heroLevelUpInfoDic.Clear();
            _heroRankUpInfoList.Clear();
            _heroStarUpInfoList.Clear();
            _heroStarUpCostInfoList.Clear();


            //添加英雄模板信息
            for (int i = 0; i < _templateHeroData.Count; i++)
            {
                HeroInfoTemplate data = new HeroInfoTemplate(_templateHeroData[i]);
                _templateHeroInfoList.Add(data);
                //添加
                if (!_userIconPathDic.ContainsKey(data.IconId))
                {
                    _userIconPathDic.Add(data.IconId, data.IconPath);
                }
            }

            //添加特性模板信息
            for (int i = 0; i < _specialityDataList.Count; i++)
            {
                SpecialityTemplate data = new SpecialityTemplate(_specialityDataList[i]);
                _specialityTemplateList.Add(data);
            }

            //添加英雄升级消耗
            for (int i = 0; i < _heroLevelUpData.Count; i++)
            {
                // Dictionary.Add throws ArgumentException when two rows share a Level. That stops
                // the method here and leaves the rank-up and star-up collections unfilled.
                _heroLevelUpInfoDic.Add(_heroLevelUpData[i].Level, new HeroLevelUpInfo(_heroLevelUpData[i]));
            }

            //添加突破消耗信息
            for (int i = 0; i < _heroRankUpData.Count; i++)
            {
                _heroRankUpInfoList.Add(new HeroRankUpInfo(_heroRankUpData[i]));
            }

            //添加进阶信息
            for (int i = 0; i < _heroStarUpData.Count; i++)
            {
                _heroStarUpInfoList.Add(new HeroStarUpInfo(_heroStarUpData[i]));
            }

            //添加进阶消耗
            for (int i = 0; i < _heroStarUpCostData.Count; i++)
            {
                _heroStarUpCostInfoList.Add(new HeroStarUpCostInfo(_heroStarUpCostData[i]));
            }
        }

        /// <summary>
        /// 卸载数据
        /// </summary>
        public void UnloadData()
        {
            // Only the raw rows are dropped; the packed templates, cost infos and icon paths stay
            // available.
            _templateHeroData.Clear();
            _specialityDataList.Clear();
            _heroLevelUpData.Clear();
            _heroRankUpData.Clear();
            _heroStarUpData.Clear();
            _heroStarUpCostData.Clear();
        }

        /// <summary>
        /// 根据ID获取模板特性信息
        /// </summary>
        /// <param name="specID"></param>
        /// <returns></returns>
        public SpecialityTemplate GetTemplateSpecData(int specID)
        {
            // List.Find returns the first template with this ID, or null when none matches. A null
            // result goes straight into the overload below.
            return _specialityTemplateList.Find((s) => { return s.ID == specID; });
        }

        /// <summary>
        /// 获取新特性实例
        /// </summary>
        /// <returns></returns>
        public SpecialityInfo GetNewSpecInstance(int specID, HeroInfo owner = null)
        {
            return GetNewSpecInstance(GetTemplateSpecData(specID), owner);
        }

        /// <summary>
        /// 获取新特性实例
        /// </summary>
        /// <param name="template"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public SpecialityInfo GetNewSpecInstance(SpecialityTemplate template, HeroInfo owner)
        {
            return new SpecialityInfo(template, owner);
        }

        /// <summary>
        /// 根据ID获取英雄信息模板
        /// </summary>
        /// <param name="heroId"></param>
        /// <returns></returns>
        public HeroInfoTemplate GetTemplateHeroInfo(int heroId)
        {
            // A missing id is only logged. Null is returned, and the GetNewHeroInstance overloads
            // pass it on to the HeroInfo constructor.
            var heroTemplate = _templateHeroInfoList.Find((h) => h.HeroId == heroId);
            if (heroTemplate == null)
            {
                MMLogger.Log(string.Format("英雄ID为{0}的英雄不存在", heroId.ToString()));
            }
            return heroTemplate;
        }

        /// <summary>
        /// 获取新英雄实例
        /// </summary>
        /// <param name="heroId"></param>
        /// <returns></returns>
        public HeroInfo GetNewHeroInstance(int heroId, User owner)
        {
            return GetNewHeroInstance(GetTemplateHeroInfo(heroId), owner);
        }
        /// <summary>
        /// 获取新英雄实例
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        public HeroInfo GetNewHeroInstance(HeroInfoTemplate template, User owner = null)
        {
            return new BELVOLOR.HeroInfo(template, owner);
        }
        /// <summary>
        /// 获取新英雄实例 用战报
        /// </summary>
        /// <param name="userHeroInfo"></param>
        /// <returns></returns>
        public HeroInfo GetNewHeroInstance(UserHeroInfo userHeroInfo,User owner)
        {
            // Builds the hero from its base id, then applies the saved user data. UpdateAllInfo
            // runs last, so it works on the loaded values.
            HeroInfo heroInfo = GetNewHeroInstance(userHeroInfo.HeroBaseID, owner);
            heroInfo.LoadFromUserHeroInfo(userHeroInfo);
            heroInfo.UpdateAllInfo();
            return heroInfo;
        }

        /// <summary>
        /// 获取所有英雄图鉴列表
        /// </summary>
        /// <returns></returns>
        public List<HeroInfo> GetGalleryHeroList()
        {
            List<HeroInfo> list = new List<HeroInfo>();

            for (int i = 0; i < _templateHeroInfoList.Count; i++)
            {
                HeroInfoTemplate templateData = _templateHeroInfoList[i];
                // Keeps one entry per BaseConfigId, and the first template in list order wins.
                // Later star variants of the same hero are skipped.
                if (!list.Exists(h => h.HeroTemplate.BaseConfigId == templateData.BaseConfigId))
                {
                    HeroInfo info = GetNewHeroInstance(templateData, null);
                    list.Add(info);
                }
            }
            return list;
        }

        /// <summary>
        /// 获取所有可选英雄
        /// 3星
        /// </summary>
        /// <returns></returns>
        public List<ITeamPosHero> GetAllAvailableHeroes()
        {
            //获取所有配置Id，全部转化为3星
            List<int> baseConfigIdList = new List<int>();
            for (int i = 0; i < _templateHeroInfoList.Count; i++)
            {
                HeroInfoTemplate templateData = _templateHeroInfoList[i];
                if (!baseConfigIdList.Contains(templateData.BaseConfigId))
                {
                    baseConfigIdList.Add(templateData.BaseConfigId);
                }
            }

            List<ITeamPosHero> result = new List<ITeamPosHero>();
            int star = GameConfig.TrainingConfig.TrainHeroStar;
            for (int i = 0; i < baseConfigIdList.Count; i++)
            {
                // The template id is formed as BaseConfigId * 10 + star, so BaseConfigId 101 with
                // star 3 gives 1013. The ids stay distinct only while star is between 0 and 9. If
                // no template has the computed id, a null template is logged and passed to
                // TrainHeroInfo.
                int heroId = baseConfigIdList[i] * 10 + star;
                TrainHeroInfo info = new TrainHeroInfo(GetTemplateHeroInfo(heroId));
                info.UpdateAllInfo();
                result.Add(info);
            }
            return result;
        }

        /// <summary>
        /// 展示用的英雄
        /// </summary>
        /// <param name="heroId"></param>
        /// <returns></returns>
        public TrainHeroInfo GetNewTrainHero(int heroId)
        {
            TrainHeroInfo info = new TrainHeroInfo(GetTemplateHeroInfo(heroId));
            info.UpdateAllInfo();
            return info;
        }

        /// <summary>
        /// 获取基础信息
        /// </summary>
        /// <param name="baseConfigId"></param>
        /// <returns></returns>
        public ActorBaseConfigInfo GetHeroBaseConfigInfo(int baseConfigId)
        {
            // Takes the first template with this BaseConfigId. It returns null with a warning when
            // none is found, unlike GetTemplateHeroInfo, which only logs.
            HeroInfoTemplate heroInfoTemplate = _templateHeroInfoList.Find(h => h.BaseConfigId == baseConfigId);
            if (heroInfoTemplate == null)
            {
                MMLogger.LogWarning(string.Format("BaseConfigId为{0}的英雄未找到", baseConfigId));
                return null;
            }

            return heroInfoTemplate.BaseConfigInfo;
        }

        /// <summary>
        /// 获得升级信息
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public HeroLevelUpInfo GetHeroLevelUpInfo(int level)
        {
            // The dictionary indexer throws KeyNotFoundException for a level that was not packed.
            return _heroLevelUpInfoDic[level];
        }

        /// <summary>
        /// 获得升级消耗
        /// </summary>
        /// <returns></returns>
        public HeroLevelUpInfo GetHeroLevelUpInfoByUpNum(int level, int levelUpNum)
        {
            // Totals the costs of levelUpNum consecutive steps starting at level. The item id
            // comes from the starting level only, and the result's Level stays 0. The starting
            // level must exist even when levelUpNum is 0 or negative, in which case the totals
            // stay 0.
            HeroLevelUpInfo result = new HeroLevelUpInfo(new HeroLevelUpData()
            {
                GoldCost = 0,
                ItemCostNum = 0,
                ItemCostId = _heroLevelUpInfoDic[level].ItemCostId
            });
            
            // Level 5 with levelUpNum 3 adds the rows for levels 5, 6 and 7. A missing level
            // anywhere in that range throws KeyNotFoundException, and the sums are plain int
            // additions.
            for(int i = 0; i<levelUpNum ; i++)
            {
                HeroLevelUpInfo nextLevelCost = _heroLevelUpInfoDic[level+i];
                result.GoldCost += nextLevelCost.GoldCost;
                result.ItemCostNum += nextLevelCost.ItemCostNum;
            }
            return result;
        }

        /// <summary>
        /// 获得突破信息
        /// </summary>
        /// <param name="rank"></param>
        /// <param name="rarity"></param>
        /// <returns></returns>
        public HeroRankUpInfo GetRankUpInfo(int rank, int rarity)
        {
            // Returns the first row matching both Rank and Rarity, or null.
            return _heroRankUpInfoList.Find(h => h.Rank == rank && h.Rarity == rarity);
        }

        /// <summary>
        /// 是否有下一个突破信息
        /// </summary>
        /// <returns></returns>
        public bool HaveNextRank(int curRank)
        {
            // Rarity is not checked: any row of any rarity with Rank curRank + 1 makes this true.
            return _heroRankUpInfoList.Exists(r => r.Rank == (curRank + 1));
        }

        /// <summary>
        /// 获取进阶消耗
        /// </summary>
        /// <param name="curStar"></param>
        /// <returns></returns>
        public HeroStarUpCostInfo GetStarUpCostInfo(int curStar)
        {
            // Returns the first cost row for this star, or null when none exists.
            return _heroStarUpCostInfoList.Find(h => h.Star == curStar);
        }

        /// <summary>
        /// 根据过程星级组别分组获取需求对应的进阶数据
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public List<HeroStarUpInfo> GetHeroStarUpData(int groupId)
        {
            // FindAll returns a new list that is empty when the group has no rows; it is never
            // null.
            return _heroStarUpInfoList.FindAll(d => d.GroupId == groupId);
        }

        /// <summary>
        /// 获取所有（模板）英雄
        /// </summary>
        /// <returns></returns>
        public List<HeroInfoTemplate> GetAllHeroTemplate()
        {
            // Returns the manager's own list, not a copy. Caller changes affect later lookups, and
            // the next PackingData clears this same instance.
            return _templateHeroInfoList;
        }

        /// <summary>
        /// 获取头像图片路径
        /// </summary>
        /// <param name="iconId"></param>
        /// <returns></returns>
        public string GetUserIconPath(int iconId)
        {
            // Throws KeyNotFoundException for an icon id that no packed hero supplied.
            return _userIconPathDic[iconId];
        }

        public Dictionary<int, string> GetUserIconPathList()
        {
            // Returns the live dictionary, which keeps growing across repacks.
            return _userIconPathDic;
        }
    }


    /// <summary>
    /// Fields are public and writable because GetHeroLevelUpInfoByUpNum uses an instance as the
    /// running total.
    /// </summary>
    public class HeroLevelUpInfo
    {
        public int Level;
        public int GoldCost;
        public int ItemCostId;
        public int ItemCostNum;

        public HeroLevelUpInfo(HeroLevelUpData data)
        {
            Level = data.Level;
            GoldCost = data.GoldCost;
            ItemCostId = data.ItemCostId;
            ItemCostNum = data.ItemCostNum;
        }
    }

    public class HeroRankUpInfo
    {
        public int Rarity;
        public int MaxLevel;
        public int Rank;
        public int GoldCost;
        public int ItemCostId;
        public int ItemCostNum;
        public int RebornItemID;
        public int RebornItemNeedValue;

        public HeroRankUpInfo(HeroRankUpData data)
        {
            Rarity = data.Rarity;
            MaxLevel = data.MaxLevel;
            Rank = data.Rank;
            GoldCost = data.GoldCost;
            ItemCostId = data.ItemCostId;
            ItemCostNum = data.ItemCostNum;
            RebornItemID = data.RebornItemID;
            RebornItemNeedValue = data.RebornItemNeedValue;
        }
    }

    public class HeroStarUpInfo
    {
        //组Id
        public int GroupId { get; private set; }
        //进阶类型
        public HeroStarUpType Type { get; private set; }
        //对应细节Id
        public int DetailId { get; private set; }
        //当前英雄星级
        public int Star { get; private set; }
        //需求数量
        public int NumNeed { get; private set; }

        public HeroStarUpInfo(HeroStarUpData data)
        {
            this.GroupId = data.GroupId;
            // Cast without a range check; an unknown code gives an unnamed HeroStarUpType value.
            this.Type = (HeroStarUpType)data.Type;
            this.DetailId = data.DetailId;
            this.Star = data.Star;
            this.NumNeed = data.NumNeed;
        }
    }

    public class HeroStarUpCostInfo
    {
        //当前星级
        public int Star { get; private set; }
        //要求最高阶级
        public int MaxRank { get; private set; }
        //需要金钱数量
        public double GoldCost { get; private set; }
        //消耗物品Id
        public int ItemCostId { get; private set; }
        //消耗物品数量
        public int ItemCostNum { get; private set; }
        //是否最高星级
        public int IsMaxStar { get; private set; }

        public HeroStarUpCostInfo(HeroStarUpCostData data)
        {
            Star = data.Star;
            MaxRank = data.MaxRank;
            GoldCost = data.GoldCost;
            ItemCostId = data.ItemCostId;
            ItemCostNum = data.ItemCostNum;
            IsMaxStar = data.IsMaxStar;
        }
    }

    /// <summary>
    /// HeroUserData sets both ids to -1 for a slot that has not been assigned.
    /// </summary>
    public class TeamPosData
    {
        public TeamPosType Type;
        public int TeamPosId;
        public int SkillPosId;

        public TeamPosData() { }
    }

    /// <summary>
    /// The constructor creates six empty equipment slots and six team configs keyed 1 to 6. The
    /// team getters and setters index PosConfigData by the enum's int value.
    /// </summary>
    public class HeroUserData : BaseActorUserData
    {
        //玩家英雄唯一Id
        public int UserHeroId;
        //是否锁定
        public bool IsLocked;
        //当前套装
        public int TargetSuitId;
        //装备信息
        public EquipInfo[] EquipArray;
        //特性信息
        public SpecialityInfo[] SpecialityArray;
        //神器
        public ArtifactInfo Artifact;
        //队伍配置
        public Dictionary<int, TeamPosData> PosConfigData;
        //当前雕纹属性信息
        public HeroEngravingInfo HeroEngravingInfo;
        //是否是最优队伍
        public bool IsResonance;

        public int RealLevel;
        public int RealRank;

        /// <summary>
        /// 判断这个角色是不是已经部署在队伍中了
        /// </summary>
        public bool IsInAnyTeam 
        {
            get
            {
                bool tmp = false;
                // Checks the configs for team types 1 to 6 and stops at the first one whose
                // TeamPosId is not -1, logging that type. Any other value, including 0, counts as
                // deployed.
                for (int i = 1; i < 7;i++ )
                {
                    if (GetTeamPos((TeamPosType)i) != -1)
                    {
                        MMLogger.Log(((TeamPosType)i).ToString() + "!!!!!");
                        tmp = true;
                        break;
                    }
                }
                return tmp;
            }
        }

        public HeroUserData()
        {
            // The six elements stay null until equipment is assigned. SpecialityArray, Artifact
            // and HeroEngravingInfo are not set here.
            EquipArray = new EquipInfo[6];
            PosConfigData = new Dictionary<int, TeamPosData>();
            // The keys run from 1 to 6, so a TeamPosType whose int value falls outside that range
            // makes the get and set methods throw KeyNotFoundException.
            for (int i = 1; i < 7;i++)
            {
                TeamPosData data = new TeamPosData();
                data.Type = (TeamPosType)i;
                data.SkillPosId = -1;
                data.TeamPosId = -1;
                PosConfigData.Add(i, data);
            }
        }

        public int GetTeamPos(TeamPosType type)
        {
             return PosConfigData[(int)type].TeamPosId;
        }

        public int GetSkillPos(TeamPosType type)
        {
            return PosConfigData[(int)type].SkillPosId;
        }

        public void SetTeamPos(TeamPosType type,int value)
        {
            // TeamPosData is a class, so changing the stored instance in place updates the
            // dictionary without reinserting it.
            PosConfigData[(int)type].TeamPosId = value;
        }

        public void SetSkillPos(TeamPosType type, int value)
        {
            PosConfigData[(int)type].SkillPosId = value;
        }
    }
}
