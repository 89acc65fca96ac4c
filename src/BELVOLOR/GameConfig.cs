/*
 * Defines serializable tuning tables, per-player option classes and a static GameConfig holder
 * whose LoadConfigs fills its fields by deserializing JSON text assets through ResourceManager and
 * MMJsonHelper. Until LoadConfigs runs each static field is null, so readers must wait for it. The
 * field initializers in the table classes give the values of an instance built directly with new.
 * UserConfig, AppConfig and UserTrainConfig are declared here but not loaded by LoadConfigs.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    #region 通用数值配置

    [System.Serializable]
    public class EquipConfigs
    {
        public int EquipBaseExpOffered = 250;
        public int EquipExpOfferedParam = 250;
        public float EquipExpInheritRate = 1;
        public int EquipEnhanceBaseExpNeed = 250;
        public int EquipEnhanceExpParam = 250;
        public int EquipMaxStar = 8;
        public int EquipBreakConfirmStar = 3;
    }

    [System.Serializable]
    public class HeroChangeConfig
    {
        /// <summary>
        /// Two star bounds read as a pair; 2 and 5 when built with new.
        /// </summary>
        public int AllowedMinStar = 2;
        public int AllowedMaxStar = 5;
    }

    [System.Serializable]
    public class SpeModuleUnlockConfig
    {
        public int HeroArtifactLevel = 40;
        public int HeroCommentLevel = 100;
        public int AdvSmashtLevel = 70;
        public int WarriorRushOpenLevel = 60;
        public int HeroEngravingLevel = 150;
        public int HeroLevelMoreLevel = 40;
        public int HeroLevelMoreUserLevelLimit = 5;
        public int GoddessHeroKeyStar = 10;
    }

    /// <summary>
    /// RatingUrl has no initializer, so it is null unless set.
    /// </summary>
    public class CommonGameConfig
    {
        public string RatingUrl;
    }

    public class TrainingConfig
    {
        /// <summary>
        /// TrainHeroConfig has no initializer, so a directly constructed instance holds null there.
        /// </summary>
        public int TrainHeroStar;
        public System.Collections.Generic.List<TrainingHeroConfig> TrainHeroConfig;
    }

    public class TrainingHeroConfig
    {
        public int Level;
        public int Rank;
    }

    /// <summary>
    /// Each reduction starts at 5 and MaxReduceDays at 6 for an instance built with new.
    /// </summary>
    public class StageBossDebuff
    {
        public int HpReduce = 5;
        public int PhyAtkReduce = 5;
        public int MagAtkReduce = 5;
        public int PhyDefReduce = 5;
        public int MagDefReduce = 5;
        public int MaxReduceDays = 6;
    }

    /// <summary>
    /// Static holder, so all readers share one set of configs; calling LoadConfigs again replaces
    /// each field with a new instance rather than updating the old one.
    /// </summary>
    public class GameConfig
    {
        public static EquipConfigs EquipConfigs;

        public static HeroChangeConfig HeroChangeConfigs;

        public static SpeModuleUnlockConfig SpeModuleUnlockConfigs;

        public static CommonGameConfig CommonGameConfigs;

        public static TrainingConfig TrainingConfig;

        public static VersionConfig VersionConfig;

        public static StageBossDebuff StageBossDebuff;

        /// <summary>
        /// Loads seven files in a fixed order; if a load or parse throws, fields assigned before it
        /// keep their new values and the rest keep their old ones.
        /// </summary>
        public static void LoadConfigs()
        {
            EquipConfigs = MMJsonHelper.Deserialize<EquipConfigs>(ResourceManager.Instance.LoadConfig("Assets/Contents/Json/EquipConfigData.txt").text);
            HeroChangeConfigs = MMJsonHelper.Deserialize<HeroChangeConfig>(ResourceManager.Instance.LoadConfig("Assets/Contents/Json/HeroChangeConfigData.txt").text);
            SpeModuleUnlockConfigs = MMJsonHelper.Deserialize<SpeModuleUnlockConfig>(ResourceManager.Instance.LoadConfig("Assets/Contents/Json/SpeModuleUnlockConfigData.txt").text);
            CommonGameConfigs = MMJsonHelper.Deserialize<CommonGameConfig>(ResourceManager.Instance.LoadConfig("Assets/Contents/Json/CommonGameConfigData.txt").text);
            TrainingConfig = MMJsonHelper.Deserialize<TrainingConfig>(ResourceManager.Instance.LoadConfig("Assets/Contents/Json/TrainingConfigData.txt").text);
            // VersionConfig is the feature-switch class defined further down in this file.
            VersionConfig = MMJsonHelper.Deserialize<VersionConfig>(ResourceManager.Instance.LoadConfig("Assets/Contents/Json/VersionConfig.txt").text);
            StageBossDebuff = MMJsonHelper.Deserialize<StageBossDebuff>(ResourceManager.Instance.LoadConfig("Assets/Contents/Json/StageBossDebuffData.txt").text);
        }
    }

    #endregion

    #region 玩家功能配置

    /// <summary>
    /// Per-player options; every boolean starts false, FightSpd at 0 and KanBanId at 2 when built
    /// with new.
    /// </summary>
    [System.Serializable]
    public class UserConfig
    {
        //战斗自动释放技能
        public bool AutoCasting = false;
        //启动时的战斗倍速
        public int FightSpd;
        //自动挑战 等挑战功能
        public bool AutoChallenge = false;
        //竞技场战斗快进
        public bool ArenaFastFight = false;
        //爬塔战斗快进
        public bool TowerFastFight = false;
        //勇者挑战破敌快进
        public bool WarriorFastFight = false;
        //远征快进
        public bool AdvFastFight = false;
        //魔龙突击快进
        public bool GuildBossFastFight = false;
        //职业竞技场跳过战斗
        public bool SeniorArenaFastFight = false;
        //关闭提醒评分
        public bool DisableReqRating = false;
        //关闭英雄图标绑定界面
        public bool DisableBinding_Hero = false;
        //关闭充值图标绑定界面
        public bool DisableBinding_FirstCharge = false;
        //等级大礼包功能
        public bool DisableBinding_LevelUp = false;
        //活动红点查看开关
        public bool DisableActivityRedDot = false;
        public int KanBanId = 2;
    }

    /// <summary>
    /// Volume levels and device switches; both volumes start at 0 and both flags false when built
    /// with new.
    /// </summary>
    [System.Serializable]
    public class AppConfig
    {
        //音效总调节
        public float AllVolumn;
        //背景音乐调节
        public float BgmVolumn;
        //部分手机是否开启省电模式
        public bool IsPowerSaveModeOn = false;
        //关闭震动
        public bool DisableScreenVib = false;
    }
    #endregion

    #region 玩家练习赛配置
    /// <summary>
    /// Both team lists start empty rather than null when built with new.
    /// </summary>
    public class UserTrainConfig
    {
        //是否开启快速战斗
        public bool FastFight = false;

        public System.Collections.Generic.List<TrainHeroInfo> MyTrainTeam = new System.Collections.Generic.List<TrainHeroInfo>();

        public System.Collections.Generic.List<TrainHeroInfo> EnemyTrainTeam = new System.Collections.Generic.List<TrainHeroInfo>();
    }
    #endregion

    #region 版本功能开关配置
    /// <summary>
    /// Feature switches that all start off, with PbExtraBonusOpenValue and PackageId at 0, for a
    /// directly constructed instance; LoadConfigs fills the shared copy from VersionConfig.txt.
    /// </summary>
    public class VersionConfig
    {
        public bool Enable_IdleFastFight = false;
        /// <summary>
        ///激活终身卡功能开关
        /// </summary>
        public bool Enable_LifeLongCard = false;

        public bool Enable_FastAdventure = false;

        public bool Enable_FastWarriorFight = false;

        public int PbExtraBonusOpenValue;
        /// <summary>
        /// 特权徽章 开关
        /// </summary>
        public bool Enable_PrivilegeBadge = false;
        /// <summary>
        /// 英雄铭刻 开关
        /// </summary>
        public bool Enable_HeroEngraving = false;

        public bool SSR_HeroEngraving_ONLY = false;
        /// <summary>
        /// 取回宠物
        /// </summary>
        public bool Enable_PetReborn = false;
        /// <summary>
        /// 是否激活 职业赛
        /// </summary>
        public bool Enable_SeniorArena = false;
        /// <summary>
        /// 激活快速推荐阵容 功能开关
        /// </summary>
        public bool Enable_TeamRecomment = false;

        public int PackageId;
        /// <summary>
        /// 爬塔第一次 引导功能
        /// </summary>
        public bool Enable_TowerFirstPass = false;

        public bool Enable_StarUpFromLow = false;

        public bool Enable_HeroDiamondChange = false;

        public bool Enable_HeroFragInstance = false;
        /// <summary>
        /// 远征商店购买返回
        /// </summary>
        public bool Enable_AdvHeroBuyBack = false;
    }

    #endregion 

}
