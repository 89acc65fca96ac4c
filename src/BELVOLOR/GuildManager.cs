/*
 * Reads nine guild tables from local JSON configs: tech nodes, upgrade costs, effects, max levels,
 * the three battle reward kinds, boss rewards and boss data. PackingData then wraps each row in a
 * matching Info object and keeps it in a public list, and the methods here answer guild tech tree
 * questions from those lists. LoadLocalData must run before PackingData, because packing reads the
 * raw template lists. Tech lookups join two lists: a node found by line and position, or by UId,
 * gives an EffectId that selects a row in the effect table. The unlock rules compare nodes with
 * the player's own tech levels in User.Me.GuildTechData.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Guild 数据类
    /// </summary>
    public class GuildManager : HUSingleton<GuildManager>, IDataManagerInitializer
    {
        #region member

        private string _guildTechDataPath = "Assets/Contents/Json/GuildTechData.txt";
        private string _guildTechCostDataPath = "Assets/Contents/Json/GuildTechCostData.txt";
        private string _guildTechEffectDataPath = "Assets/Contents/Json/GuildTechEffectData.txt";
        private string _guildTechMaxLevelDataPath = "Assets/Contents/Json/GuildTechMaxLevelData.txt";
        private string _guildBattleFightRewardPath = "Assets/Contents/Json/GuildBattleFightRewardData.txt";
        private string _guildBattleRoundRewardPath = "Assets/Contents/Json/GuildBattleRoundRewardData.txt";
        private string _guildBattleSeasonRewardPath = "Assets/Contents/Json/GuildBattleSeasonRewardData.txt";
        private string _guildBossRewardPath = "Assets/Contents/Json/GuildBossRewardData.txt";
        private string _guildBossDataPath = "Assets/Contents/Json/GuildBossData.txt";

        /// <summary>
        /// Holds the raw rows exactly as parsed from JSON. Only PackingData reads them, and
        /// UnloadData can release them once packing is done.
        /// </summary>
        private List<GuildTechData> _templateGuildTechData = new List<GuildTechData>();
        private List<GuildTechCostData> _templateGuildTechCostData = new List<GuildTechCostData>();
        private List<GuildTechEffectData> _templateGuildTechEffectData = new List<GuildTechEffectData>();
        private List<GuildTechMaxLevelData> _templateGuildTechMaxLevelData = new List<GuildTechMaxLevelData>();
        private List<GuildBattleFightRewardData> _templateGuildFightRewardData = new List<GuildBattleFightRewardData>();
        private List<GuildBattleRoundRewardData> _templateGuildRoundRewardData = new List<GuildBattleRoundRewardData>();
        private List<GuildBattleSeasonRewardData> _templateGuildSeasonRewardData = new List<GuildBattleSeasonRewardData>();
        private List<GuildBossRewardData> _templateGuildBossRewardData = new List<GuildBossRewardData>();
        private List<GuildBossData> _templateGuildBossData = new List<GuildBossData>();
        #endregion
        /// <summary>
        /// These are the packed lists that other code reads. This class only appends to them and
        /// never clears them, so a second PackingData call would add every row again.
        /// </summary>
        public List<GuildTechInfo> GuildTechInfoList = new List<GuildTechInfo>();
        public List<GuildTechCostInfo> GuildTechCostInfoList = new List<GuildTechCostInfo>();
        public List<GuildTechEffectInfo> GuildTechEffectInfoList = new List<GuildTechEffectInfo>();
        public List<GuildTechMaxLevelInfo> GuildTechMaxLevelInfoList = new List<GuildTechMaxLevelInfo>();
        public List<GuildBattleFightRewardInfo> GuildBattleFightRewardInfoList = new List<GuildBattleFightRewardInfo>();
        public List<GuildBattleRoundRewardInfo> GuildBattleRoundRewardInfoList = new List<GuildBattleRoundRewardInfo>();
        public List<GuildBattleSeasonRewardInfo> GuildBattleSeasonRewardInfoList = new List<GuildBattleSeasonRewardInfo>();
        public List<GuildBossRewardInfo> GuildBossRewardInfoList = new List<GuildBossRewardInfo>();
        public List<GuildBossInfo> GuildBossInfoList = new List<GuildBossInfo>();

        #region IDataManagerInitializer
        /// <summary>
        /// Each table is fetched as text by its path through ConfigManager and parsed into its row
        /// type; no packing happens at this stage.
        /// </summary>
        public void LoadLocalData()
        {
            _templateGuildTechData = MMJsonHelper.LocalJsonToClasses<GuildTechData>(ConfigManager.Instance.GetLocalConfigData(_guildTechDataPath));
            _templateGuildTechCostData = MMJsonHelper.LocalJsonToClasses<GuildTechCostData>(ConfigManager.Instance.GetLocalConfigData(_guildTechCostDataPath));
            _templateGuildTechEffectData = MMJsonHelper.LocalJsonToClasses<GuildTechEffectData>(ConfigManager.Instance.GetLocalConfigData(_guildTechEffectDataPath));
            _templateGuildTechMaxLevelData = MMJsonHelper.LocalJsonToClasses<GuildTechMaxLevelData>(ConfigManager.Instance.GetLocalConfigData(_guildTechMaxLevelDataPath));
            _templateGuildFightRewardData = MMJsonHelper.LocalJsonToClasses<GuildBattleFightRewardData>(ConfigManager.Instance.GetLocalConfigData(_guildBattleFightRewardPath));
            _templateGuildRoundRewardData = MMJsonHelper.LocalJsonToClasses<GuildBattleRoundRewardData>(ConfigManager.Instance.GetLocalConfigData(_guildBattleRoundRewardPath));
            _templateGuildSeasonRewardData = MMJsonHelper.LocalJsonToClasses<GuildBattleSeasonRewardData>(ConfigManager.Instance.GetLocalConfigData(_guildBattleSeasonRewardPath));
            _templateGuildBossRewardData = MMJsonHelper.LocalJsonToClasses<GuildBossRewardData>(ConfigManager.Instance.GetLocalConfigData(_guildBossRewardPath));
            _templateGuildBossData = MMJsonHelper.LocalJsonToClasses<GuildBossData>(ConfigManager.Instance.GetLocalConfigData(_guildBossDataPath));
        }

        /// <summary>
        /// Each loop wraps one template row in its Info type and keeps the table's row order. Order
        /// matters because the Find calls below return the first match.
        /// </summary>
        public void PackingData()
        {
            //guildBoss数据
            for (int i = 0; i < _templateGuildBossData.Count; i++)
            {
                GuildBossInfoList.Add(new GuildBossInfo(_templateGuildBossData[i]));
            }
            //科技树节点信息
            for (int i = 0; i < _templateGuildTechData.Count; i++)
            {
                GuildTechInfoList.Add(new GuildTechInfo(_templateGuildTechData[i]));
            }
            //科技升级消耗信息
            for (int i = 0; i < _templateGuildTechCostData.Count; i++)
            {
                GuildTechCostInfoList.Add(new GuildTechCostInfo(_templateGuildTechCostData[i]));
            }
            //科技效果信息
            for (int i = 0; i < _templateGuildTechEffectData.Count; i++)
            {
                GuildTechEffectInfoList.Add(new GuildTechEffectInfo(_templateGuildTechEffectData[i]));
            }
            //科技最大等级
            for (int i = 0; i < _templateGuildTechMaxLevelData.Count; i++)
            {
                GuildTechMaxLevelInfoList.Add(new GuildTechMaxLevelInfo(_templateGuildTechMaxLevelData[i]));
            }
            //战斗奖励
            for (int i = 0; i < _templateGuildFightRewardData.Count; i++)
            {
                GuildBattleFightRewardInfoList.Add(new GuildBattleFightRewardInfo(_templateGuildFightRewardData[i]));
            }
            //回合奖励
            for (int i = 0; i < _templateGuildRoundRewardData.Count; i++)
            {
                GuildBattleRoundRewardInfoList.Add(new GuildBattleRoundRewardInfo(_templateGuildRoundRewardData[i]));
            }
            //赛季奖励
            for (int i = 0; i < _templateGuildSeasonRewardData.Count; i++)
            {
                GuildBattleSeasonRewardInfoList.Add(new GuildBattleSeasonRewardInfo(_templateGuildSeasonRewardData[i]));
            }
            //Boss奖励
            for (int i = 0; i < _templateGuildBossRewardData.Count; i++)
            {
                GuildBossRewardInfoList.Add(new GuildBossRewardInfo(_templateGuildBossRewardData[i]));
            }
        }

        /// <summary>
        /// Clears the raw template lists named below. The packed public lists stay, so lookups keep
        /// working after unloading.
        /// </summary>
        public void UnloadData()
        {
            _templateGuildTechData.Clear();
            _templateGuildTechCostData.Clear();
            _templateGuildTechEffectData.Clear();
            _templateGuildTechMaxLevelData.Clear();
            _templateGuildFightRewardData.Clear();
            _templateGuildRoundRewardData.Clear();
            _templateGuildSeasonRewardData.Clear();
            _templateGuildBossRewardData.Clear();
        }
        #endregion

        #region Local, Load from templateData
        //判断科技等级是否到达上限
        public bool IsTechMaxLevel(int TechPos, int TechLevel)
        {
            // The tech position is matched against TypeID in the max-level table. If no row
            // matches, Find returns null and reading MaxLevel throws.
            int mMaxLevel = GuildTechMaxLevelInfoList.Find(t => t.TypeID == TechPos).MaxLevel;        //根据科技位查询最大等级
            // Only an exact match counts, so a level above the cap returns false.
            if (TechLevel == mMaxLevel)
            {
                return true;
            }
            return false;
        }

        //获取科技效果描述
        public string GetTechEffectTypeString(int techLineID, int techPosID)
        {
            // A node is identified by its line plus its position in that line. Its EffectId is the
            // ID of an effect row, not an attribute type.
            GuildTechInfo mTechInfo = GuildTechInfoList.Find(t => t.TechLineID == techLineID && t.OrderId == techPosID);
            int techEffectTypeID = mTechInfo.EffectId;
            GuildTechEffectInfo mTechEffectInfo = GuildTechEffectInfoList.Find(t => t.ID == techEffectTypeID);
            // Effect row 11 gets a fixed localized text instead of an attribute name. This check
            // runs before mTechEffectInfo is read, so it still works when no such effect row
            // exists.
            if (techEffectTypeID == 11) //增加返还比例
            {
                return LocalizationHelper.FormatString("Local_CS_JG_132");
            }
            // Every other effect is named from the BonusAttriType stored on its effect row.
            return UITransUtil.GetAttriNameByBonusAttriType(mTechEffectInfo.EffectID);
        }

        public BonusAttriType GetTechEffectType(int techLineID, int techPosID)
        {
            // Uses the same node-to-effect join as above; a missing node or a missing effect row
            // makes the member access throw.
            GuildTechInfo info = GuildTechInfoList.Find(t => t.TechLineID == techLineID && t.OrderId == techPosID);
            int techEffectTypeID = info.EffectId;
            GuildTechEffectInfo mTechEffectInfo = GuildTechEffectInfoList.Find(t => t.ID == techEffectTypeID);
            return mTechEffectInfo.EffectID;
        }

        public float GetTechEffectValue(int techLineID, int techPosID, int techLevel)
        {
            GuildTechInfo info = GuildTechInfoList.Find(t => t.TechLineID == techLineID && t.OrderId == techPosID);
            int techEffectTypeID = info.EffectId;
            GuildTechEffectInfo mTechEffectInfo = GuildTechEffectInfoList.Find(t => t.ID == techEffectTypeID);
            // Effects grow linearly with level: a per-level Value of 0.5 at level 4 gives 2.
            // GuildTechEffectInfo.GetFinalValue computes the same product.
            return mTechEffectInfo.Value * techLevel;
        }

        public bool IsPercentShow(int techLineID, int techPosID, int techLevel)
        {
            GuildTechInfo info = GuildTechInfoList.Find(t => t.TechLineID == techLineID && t.OrderId == techPosID);
            int techEffectTypeID = info.EffectId;
            GuildTechEffectInfo mTechEffectInfo = GuildTechEffectInfoList.Find(t => t.ID == techEffectTypeID);
            // Chooses the display format from the effect's attribute type. Flat stats show as
            // plain numbers; the percentage stats, and any type not listed, show as percentages.
            switch (mTechEffectInfo.EffectID)
            {
                case BonusAttriType.空白:
                case BonusAttriType.血量:
                case BonusAttriType.物理攻击:
                case BonusAttriType.魔法攻击:
                case BonusAttriType.护甲:
                case BonusAttriType.魔抗:
                case BonusAttriType.闪避:
                case BonusAttriType.命中:
                case BonusAttriType.暴击率:
                case BonusAttriType.暴击抵抗:
                case BonusAttriType.暴击伤害:
                case BonusAttriType.额外攻击速度:
                    return false;
                case BonusAttriType.血量百分比:
                case BonusAttriType.物理攻击百分比:
                case BonusAttriType.魔法攻击百分比:
                case BonusAttriType.护甲百分比:
                case BonusAttriType.魔抗百分比:
                case BonusAttriType.闪避百分比:
                case BonusAttriType.命中百分比:
                case BonusAttriType.暴击率百分比:
                case BonusAttriType.暴击抵抗百分比:
                case BonusAttriType.暴击伤害百分比:
                case BonusAttriType.额外攻击速度百分比:
                    return true;
                default:
                    return true;
            }
        }

        public GuildTechEffectInfo GetEffectInfoByTechUId(int uId)
        {
            // Resolves the node by its table ID first and then finds its effect row. Returns null
            // when the node exists but no effect row has its EffectId.
            GuildTechInfo techInfo = GuildTechInfoList.Find(t => t.TechUId == uId);
            return GuildTechEffectInfoList.Find(t => t.ID == techInfo.EffectId);
        }

        public GuildTechInfo GetTechInfo(int uId)
        {
            // Returns null when no node has this ID.
            return GuildTechInfoList.Find(t => t.TechUId == uId);
        }

        public GuildTechEffectInfo GetEffectInfo(int effectUId)
        {
            // Looks up the effect row directly by its own ID, which is the value
            // GuildTechInfo.EffectId holds.
            return GuildTechEffectInfoList.Find(t => t.ID == effectUId);
        }

        //科技效果区分国家还是兵种
        public string GetTechEffectTargetType(int techLineID)
        {
            // Only the first node found on the line is read, so its target type stands for the
            // whole line. TechType 1 makes TechTypeEnum a hero major type; any other value makes
            // it a hero country type.
            GuildTechInfo info = GuildTechInfoList.Find(t => t.TechLineID == techLineID);
            if (info.TechType == 1)
            {
                return UITransUtil.GetHeroMajorName((HeroMajorType)info.TechTypeEnum);
            }
            else
            {
                return UITransUtil.GetHeroCountryName((HeroCountryType)info.TechTypeEnum);
            }
        }

        //根据科技当前等级和科技位查询表格里对应的升级消耗
        public int GetTechCostGold(int techTargetLevel, int techPos)
        {
            // Cost rows are stored by current level, so the target level is reduced by one:
            // upgrading position 2 to level 3 reads the row with Level 2 and OrderId 2. Rows carry
            // no line ID, so every line has the same costs at a given position. A missing row
            // yields 0.
            GuildTechCostInfo mTechCostInfo = GuildTechCostInfoList.Find(t => t.Level == techTargetLevel - 1 && t.OrderId == techPos);
            if (mTechCostInfo != null)
            {
                return mTechCostInfo.TechGold;
            }
            return 0;
        }

        //根据科技当前等级和科技位查询表格里对应的升级消耗
        public int GetTechCostCoin(int techTargetLevel, int techPos)
        {
            // Reads the same row as GetTechCostGold but returns the coin cost; gives 0 when no row
            // matches.
            GuildTechCostInfo mTechCostInfo = GuildTechCostInfoList.Find(t => t.Level == techTargetLevel - 1 && t.OrderId == techPos);
            if (mTechCostInfo != null)
            {
                return mTechCostInfo.TechCoin;
            }
            return 0;
        }

        //判断当前科技是否可以解锁下一个科技
        public bool CanOpenNextTech(int techLine, int techPos)
        {
            // Position 6 opens nothing further, so the last node on a line never unlocks a next
            // one.
            if (techPos == 6)
            {
                return false;
            }
            // Looks up the node's table ID through the singleton instance, which is this same
            // manager's list.
            int mUId = MMLib.HUSingleton<GuildManager>.Instance.GuildTechInfoList.Find(t => t.TechLineID == techLine && t.OrderId == techPos).TechUId;
            // A node the player has never upgraded has no entry in the player's tech data, so it
            // unlocks nothing.
            if (!User.Me.GuildTechData.ContainsKey(mUId))
            {
                return false;
            }
            // The next node opens once this one reaches level 10; at level 9 this returns false.
            if (User.Me.GuildTechData[mUId] >= 10)
            {
                return true;
            }
            return false;
        }

        //判断当前科技是否可以开始升级
        public bool CanStartLevelUp(int techLine, int techPos)
        {
            // The first node on every line can always be upgraded.
            if (techPos == 1)
            {
                return true;
            }
            // Any later node needs its predecessor unlocked: position 3 can start only when
            // position 2 on the same line is at level 10 or more.
            return CanOpenNextTech(techLine, techPos - 1);
        }
        #endregion

    }

    #region 公会科技
    //科技树节点信息
    public class GuildTechInfo
    {
        public int TechUId;         //科技表格ID
        public int TechLineID;      //科技所属的技能链ID
        public int OrderId;     //科技所属的技能链位置
        public string Des;      //科技描述
        public int TechType;        //科技针对对象类型
        public int TechTypeEnum;        //科技针对对象类型的具体值
        public int EffectId;         //科技提升效果ID

        /// <summary>
        /// Copies the row field by field; the manager's lookups use the line and position together
        /// to identify the node.
        /// </summary>
        public GuildTechInfo(GuildTechData data)
        {
            TechUId = data.TechUId;
            TechLineID = data.TechLineID;
            OrderId = data.OrderId;
            Des = data.Des;
            TechType = data.TechType;
            TechTypeEnum = data.TechTypeEnum;
            EffectId = data.EffectId;
        }
    }

    //科技升级消耗信息
    public class GuildTechCostInfo
    {
        public int OrderId;         //科技位
        public int Level;       //科技当前等级
        public int TechGold;        //科技升级对应的兵团资金消耗
        public int TechCoin;        //科技升级对应使用的晶钻消耗   

        /// <summary>
        /// GetTechCostGold and GetTechCostCoin match these rows by OrderId and Level, where Level
        /// is the level before the upgrade.
        /// </summary>
        public GuildTechCostInfo(GuildTechCostData data)
        {
            OrderId = data.OrderId;
            Level = data.Level;
            TechGold = data.TechGold;
            TechCoin = data.TechCoin;
        }
    }

    //科技效果信息
    public class GuildTechEffectInfo
    {
        /// <summary>
        /// GuildTechInfo.EffectId refers to this ID; EffectID below is the attribute type, which is
        /// a different value.
        /// </summary>
        public int ID;          //科技效果ID
        public string EffectDes;        //科技效果描述
        public BonusAttriType EffectID;     //科技效果类型
        public float Value;     //提升效果每级的属性值

        public GuildTechEffectInfo(GuildTechEffectData data)
        {
            ID = data.ID;
            EffectDes = data.EffectDes;
            // The raw integer is cast to BonusAttriType here, so the manager's switch and name
            // lookups work on the enum.
            EffectID = (BonusAttriType)data.EffectID;
            Value = data.Value;
        }

        /// <summary>
        /// Scales linearly: a Value of 3 at level 5 returns 15.
        /// </summary>
        public float GetFinalValue(int level)
        {
            return Value * level;
        }
    }

    //科技最大等级表格
    public class GuildTechMaxLevelInfo
    {
        /// <summary>
        /// IsTechMaxLevel matches this against a tech position, so caps are set per position, not
        /// per line.
        /// </summary>
        public int TypeID;
        public int MaxLevel;

        public GuildTechMaxLevelInfo(GuildTechMaxLevelData data)
        {
            TypeID = data.TypeID;
            MaxLevel = data.MaxLevel;
        }
    }

    //公会战--战斗奖励
    public class GuildBattleFightRewardInfo
    {
        public int UID;     //ID
        public int IsWin;   //结果 0表示负 1表示胜
        public int RewardType1;     //第一个奖励类型1
        public int RewardID1;       //第一个奖励ID1
        public int RewardValue1;        //第一个奖励数量1
        public int RewardType2;     //第二个奖励类型
        public int RewardID2;       //第二个奖励ID
        public int RewardValue2;        //第二个奖励数量

        /// <summary>
        /// Copies a result row that holds two reward slots, each made of a type, an ID and an
        /// amount.
        /// </summary>
        public GuildBattleFightRewardInfo(GuildBattleFightRewardData data)
        {
            UID = data.UID;
            IsWin = data.IsWin;
            RewardType1 = data.RewardType1;
            RewardID1 = data.RewardID1;
            RewardValue1 = data.RewardValue1;
            RewardType2 = data.RewardType2;
            RewardID2 = data.RewardID2;
            RewardValue2 = data.RewardValue2;
        }
    }

    //公会战--回合奖励
    public class GuildBattleRoundRewardInfo
    {
        public int UID;     //ID
        public int RankEnum;        //排名信息 1表示第一名 2表示第二名 3表示第三名 4表示第四名
        public int RewardType1;     //第一个奖励类型1
        public int RewardID1;       //第一个奖励ID1
        public int RewardValue1;        //第一个奖励数量1
        public int RewardType2;     //第二个奖励类型
        public int RewardID2;       //第二个奖励ID
        public int RewardValue2;        //第二个奖励数量
        public int RewardType3;
        public int RewardID3;
        public int RewardValue3;

        /// <summary>
        /// Round rows hold three reward slots, each made of a type, an ID and an amount, copied as
        /// they are.
        /// </summary>
        public GuildBattleRoundRewardInfo(GuildBattleRoundRewardData data)
        {
            UID = data.UID;
            RankEnum = data.RankEnum;
            RewardType1 = data.RewardType1;
            RewardID1 = data.RewardID1;
            RewardValue1 = data.RewardValue1;
            RewardType2 = data.RewardType2;
            RewardID2 = data.RewardID2;
            RewardValue2 = data.RewardValue2;
            RewardType3 = data.RewardType3;
            RewardID3 = data.RewardID3;
            RewardValue3 = data.RewardValue3;
        }
    }

    //公会战--赛季奖励
    public class GuildBattleSeasonRewardInfo
    {
        public int UID;     //ID
        public int RankEnum;        //排名信息 1表示第一名 2表示第二名 3表示第三名 4表示第四名
        public int BattleType;      //公会战类型 1表示普通战 2表示挑战战
        public int OrderUp;     //排名区间上界
        public int OrderBottom;     //排名区间下界
        public int RewardType1;     //第一个奖励类型1
        public int RewardID1;       //第一个奖励ID1
        public int RewardValue1;        //第一个奖励数量1
        public int RewardType2;     //第二个奖励类型
        public int RewardID2;       //第二个奖励ID
        public int RewardValue2;        //第二个奖励数量

        /// <summary>
        /// Season rows add a battle type and a rank range, given by OrderUp and OrderBottom, to two
        /// reward slots.
        /// </summary>
        public GuildBattleSeasonRewardInfo(GuildBattleSeasonRewardData data)
        {
            UID = data.UID;
            RankEnum = data.RankEnum;
            BattleType = data.BattleType;
            OrderUp = data.OrderUp;
            OrderBottom = data.OrderBottom;
            RewardType1 = data.RewardType1;
            RewardID1 = data.RewardID1;
            RewardValue1 = data.RewardValue1;
            RewardType2 = data.RewardType2;
            RewardID2 = data.RewardID2;
            RewardValue2 = data.RewardValue2;
        }
    }

    //公会战--Boss奖励
    public class GuildBossRewardInfo
    {
        public int UID;     //ID
        public int BossID;      //BossID
        public int OrderUp;     //排名区间上界
        public int OrderBottom;     //排名区间下界
        public int RewardType1;     //第一个奖励类型1
        public int RewardID1;       //第一个奖励ID1
        public int RewardValue1;        //第一个奖励数量1
        public int RewardType2;     //第二个奖励类型
        public int RewardID2;       //第二个奖励ID
        public int RewardValue2;        //第二个奖励数量

        /// <summary>
        /// Boss reward rows tie a rank range to a boss ID and two reward slots.
        /// </summary>
        public GuildBossRewardInfo(GuildBossRewardData data)
        {
            UID = data.UID;
            BossID = data.BossID;
            OrderUp = data.OrderUp;
            OrderBottom = data.OrderBottom;
            RewardType1 = data.RewardType1;
            RewardID1 = data.RewardID1;
            RewardValue1 = data.RewardValue1;
            RewardType2 = data.RewardType2;
            RewardID2 = data.RewardID2;
            RewardValue2 = data.RewardValue2;
        }
    }

    //公会战--boss数据
    public class GuildBossInfo
    {
        public int GBossId;     //boss表ID对应
        public int SpeBossId;   //单人副本1关boss的ID
        public int BossLevel;       //boss等级，看不到
        public int BossRank;        //boss排序

        /// <summary>
        /// Copies the boss row without changing any value.
        /// </summary>
        public GuildBossInfo(GuildBossData data)
        {
            GBossId = data.GBossId;
            SpeBossId = data.SpeBossId;
            BossLevel = data.BossLevel;
            BossRank = data.BossRank;
        }
    }
    #endregion
}
