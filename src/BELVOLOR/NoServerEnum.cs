/*
 * Collects shared game-wide enumerations, two plain data structs and one constant, with no methods
 * or state. Enum members without an explicit value count up from 0 in declaration order. Several
 * members are aliases that reuse another member's value: they compare equal, they cannot both be
 * case labels in one switch, and ToString on that value may return either name. For enums without
 * a 0 member, default(T) holds 0, which matches no named member. Similar enums number their
 * members differently, so convert between them by name, not by cast.
 */
namespace BELVOLOR
{
    //逻辑帧状态
    public enum LaunchState
    {
        /// <summary>
        /// Values 0 to 2 run in flight order, so default(LaunchState) is Launching.
        /// </summary>
        Launching = 0,//起跳
        Hover = 1,//滞空
        Droping = 2,//下落
    }

    //操作状态
    public enum OperationState
    {
        /// <summary>
        /// Normal gets 0 from its position and Attack repeats it, so the two names are one value
        /// and Attack == Normal is true.
        /// </summary>
        Normal,
        Attack = Normal,
    }

    //消息枚举
    public enum MessageBoxType
    {
        /// <summary>
        /// Numbering starts at 1, so default(MessageBoxType) is 0 and names no box style.
        /// </summary>
        青灰短提示 = 1,
        白框提示板适配高度 = 2,
        白框单确认适配高度 = 3,
        白框双选适配高度 = 4,
        青灰获取物品弹窗 = 5,
        滚动物品获取弹窗 = 6,
        获得英雄弹窗 = 7,
    }

    /// <summary>
    /// 副本类型
    /// </summary>
    public enum InstanceType
    {
        GOLD = 1,  //金币副本
        EXP = 2,  // 经验副本
        FRAG = 3,  // 碎片副本
        FATE = 4,// 被动技能副本
    }

    /// <summary>
    /// 跳转动态图类型枚举
    /// </summary>
    public enum KanbanType
    {
        /// <summary>
        /// NoKanban is 0, so an unset KanbanType means no jump.
        /// </summary>
        NoKanban = 0, //不跳转任何
        CatSpine = 1,   //跳转Spine控件
        Model = 2,      //跳转模型
        Image = 3,     //跳转图片
        /// <summary>
        /// Prefab is an alias of NoKanban, so a test for NoKanban also matches Prefab and a switch
        /// cannot list both.
        /// </summary>
        Prefab = NoKanban,
    }

    /// <summary>
    /// 国王悬赏需求类型
    /// </summary>
    public enum KingTaskDemandType
    {
        Star = 1,
        Country = 2,
        HeroType = 3,
    }

    /// <summary>
    /// 国王悬赏任务状态
    /// </summary>
    public enum KingTaskStatus
    {
        /// <summary>
        /// Statuses start at 1, so 0 is not a named task status.
        /// </summary>
        Waiting = 1,
        Locked = 2,
        Doing = 3,
        Finished = 4,
    }

    /// <summary>
    ///礼包状态类型
    /// </summary>
    public enum LoginRewardItemStatus
    {
        /// <summary>
        /// CantGet, CanGet and IsGet take 0, 1 and 2 from their order, and inserting a member
        /// earlier would renumber the later ones.
        /// </summary>
        CantGet, //不可领取
        CanGet, //可领取
        IsGet, //已领取    
    }

    /// <summary>
    /// Value type: every copy is independent, and default(ModelNew) has Type, Status and NextTime
    /// all 0.
    /// </summary>
    public struct ModelNew
    {
        public int Type;//data对应的未领取的类型
        public int Status;//当前状态文本
        /// <summary>
        /// A long leaves room for values beyond int.MaxValue (2147483647).
        /// </summary>
        public long NextTime;//到点时间戳
    }

    /// <summary>
    /// 功能解锁类型
    /// </summary>
    public enum ModuleUnlockType
    {
        /// <summary>
        /// Ids run without gaps from 1 to 29, then jump to 100 and 101.
        /// </summary>
        背包 = 1,
        酒馆 = 2,
        召唤 = 3,
        祭坛 = 4,
        商店 = 5,
        试炼之塔 = 6,
        副本 = 7,
        任务 = 8,
        竞技场 = 9,
        国王悬赏 = 10,
        好友 = 11,
        许愿池 = 12,
        冒险 = 13,
        公会 = 14,
        英雄置换 = 15,
        勇士赛 = 16,
        自动施法 = 17,
        战斗加速 = 18,
        自动挑战 = 19,
        跳过战斗 = 20,
        大逃杀 = 21,
        精英试练塔 = 22,
        地狱试练塔 = 23,
        堡垒突袭 = 24,
        宠物 = 25,
        高级许愿池 = 26,
        进阶竞技场 = 27,
        矿洞 = 28,
        女神圣殿 = 29,
        英雄详细界面 = 100,
        神器 = 101,
        /// <summary>
        /// 红点 reuses 100, the value of 英雄详细界面, so both names are the same number, and ToString on
        /// 100 may give either.
        /// </summary>
        红点 = 100,
    }

    /// <summary>
    /// 寻路路径状态
    /// </summary>
    public enum NavPathStatus
    {
        PathComplete = 0,
        PathPartial = 1,
        PathStraight = 2,
        PathInvalid = 3,
    }

    public static class UnityExtensions
    {
        /// <summary>
        /// Because this is a const, its value is copied into each caller at compile time, and
        /// changing it needs the callers rebuilt.
        /// </summary>
        public const float EPSILON = 0.0001f;
    }

    /// <summary>
    /// Sorted by value, the members fill 1 to 16 without gaps plus 1000 to 1003, but the
    /// declaration order differs. For example, 征收 = 3 pairs with 被征收 = 4 further down, so check
    /// every existing value before adding an id.
    /// </summary>
    public enum MineEventType
    {
        签到 = 1,  //自主签到
        补签 = 2,   //自主补签
        征收 = 3,   //征收主动点击
        激励 = 5,   //主动激励 
        释放 = 7,   //释放
        隐退 = 9,    //雇佣结束隐退
        回归 = 10,  //雇佣主动回归

        收益 = 13,   //金币自动增加
        矿洞升级 = 14,   //矿洞升级

        矿洞矿工自动被释放 = 15,
        矿洞自身自动释放 = 16,

        反抗 = 1000, 
        雇佣 = 1001,
        雇工隐退 = 11,
        雇主隐退 = 12,
        雇工反抗 = 1002,
        被雇佣 = 1003,

        /// <summary>
        /// These passive events take the even slots 4, 6 and 8, right after 征收 3, 激励 5 and 释放 7.
        /// </summary>
        被征收 = 4,
        被激励 = 6,
        被释放 = 8,
    }

    public enum MineBattleType
    {
        /// <summary>
        /// 雇佣 is 1 here but 1001 in MineEventType, so a cast between the two enums changes the
        /// meaning.
        /// </summary>
        雇佣 = 1,
        反抗 = 2,
    }

    public enum MineOperationType
    {
        隐退 = 1,
        回归 = 2,
    }

    public enum PbBaseBonusType
    {
        挂机收益增加 = 1,
        快速战斗次数增加 = 2,
        点金收益增加 = 3,
        副本收益增加 = 4,
    }
    /// <summary>
    /// Each value is a distinct power of two (1, 2, 4, 8, 16), so unlocks can be packed into one
    /// int with |, as in 冒险扫荡解锁 | 高级召唤宝箱解锁 = 5, and tested with &amp;. Without [Flags], ToString on
    /// 5 prints the number, not the names.
    /// </summary>
    public enum PbExtraBonusType
    {
        冒险扫荡解锁 = 1,
        高级许愿池解锁 = 2,
        高级召唤宝箱解锁 = 4,
        二倍战斗速度解锁 = 8,
        一键勇士赛解锁 = 16,
    }

    /// <summary>
    /// Also powers of two, with a gap from 8 to 256, so values combine bitwise the same way; for
    /// example, TAP | DH = 258.
    /// </summary>
    public enum PackageType
    {
        FW = 1,
        TAP = 2,
        CHANNEL = 4,
        IQIYI = 8,
        DH = 256,
        IF = 512,
        OA = 1024
    }


    /// <summary>
    /// 子弹类型
    /// </summary>
    public enum ProjectileType
    {
        ProjectileTrack = 0,        //追踪类型（目标运动时，子弹会相应改变朝向，类似法师法术球）
        ProjectileLine = 1,         //竞速类型（目标位置只在发射技能瞬间被锁定，子弹飞行到目标的方向位置结束）
        ProjectileBounce = 2        //跳跃类型（目标位置只在发射技能瞬间被锁定，子弹到达指定范围发生弹跳  类似回旋镖）
    }


    /// <summary>
    /// 实时排行类型
    /// </summary>
    public enum RankingListType
    {
        /// <summary>
        /// Values come from order: 试炼之塔 0, 异步竞技场 1, 勇士赛 2, 进阶竞技场 3, so the default is 试炼之塔.
        /// </summary>
        试炼之塔,
        异步竞技场,
        勇士赛,
        进阶竞技场,
    }

    /// <summary>
    /// 录像分享来源
    /// </summary>
    public enum ReplayShareSource
    {
        /// <summary>
        /// 进阶竞技场 is 4 here but 3 in RankingListType, so the two enums cannot be cast into each
        /// other.
        /// </summary>
        竞技场 = 1,
        公会战 = 2,
        比武 = 3,
        进阶竞技场 = 4,
    }

    /// <summary>
    /// 奖励宝箱状态
    /// </summary>
    public enum RewardBoxStatus
    {
        /// <summary>
        /// These match the first three TaskStatus values, and TaskStatus adds notCanCollect = 3.
        /// </summary>
        unFinished = 0,
        completed = 1,
        collected = 2,
    }

    /// <summary>
    /// 奖励类型
    /// </summary>
    public enum RewardType
    {
        /// <summary>
        /// ALL = 0 is the default value of RewardType.
        /// </summary>
        ALL = 0,
        金币 = 1,
        钻石 = 2,
        装备 = 3,
        道具 = 4,
        英雄碎片 = 5,
        英雄 = 6,
        货币2 = 7,
        头像框 = 8,
        装备宝箱 = 9,
        宠物碎片 = 10,
        宠物宝箱 = 11,
        挂机宝箱 = 12,
        /// <summary>
        /// Equip through PetBox are aliases of the Chinese members above; for example, Equip and 装备
        /// are both 3 and compare equal.
        /// </summary>
        Equip = 装备,
        Materia = 道具,
        HeroMagFrag = 英雄碎片,
        EquipBox = 装备宝箱,
        PetFart = 宠物碎片,
        PetBox = 宠物宝箱,
    }

    /// <summary>
    /// 抽取状态
    /// </summary>
    public enum RollStatus
    {
        抽完 = 2,
        可抽 = 1,
        未参与 = -1,
        可投币 = 可抽,
    }

    /// <summary>
    /// SDK下单信息
    /// </summary>
    public struct SDKOrderInfoStruct
    {
        /// <summary>
        /// Copying this struct copies its string references, and in default(SDKOrderInfoStruct)
        /// every string is null and every number 0.
        /// </summary>
        public float price;
        public int level;
        public string productId;
        public string productName;
        public string channelId;
        public int serverId;
        public string userId;
        public string roleId;
        public string roleName;
        public string cpUserInfo;
    }

    /// <summary>
    /// 服务器物品数据类型
    /// </summary>
    public enum ServerGoodDataType
    {
        /// <summary>
        /// From 装备宝箱 onward the numbers differ from RewardType: 装备宝箱 is 6 here and 9 there, 宠物碎片 is
        /// 9 and 10, and 挂机宝箱 is 11 and 12. Converting between the two enums needs a map by name,
        /// not a cast.
        /// </summary>
        金币 = 1,
        钻石 = 2,
        装备 = 3,
        道具 = 4,
        英雄碎片 = 5,
        装备宝箱 = 6,
        VIP经验 = 7,
        头像框经验 = 8,
        宠物碎片 = 9,
        宠物碎片宝箱 = 10,
        挂机宝箱 = 11,
    }

    /// <summary>
    /// 冒险阵容设置类型
    /// </summary>
    public enum SetAdvTeamType
    {
        /// <summary>
        /// 进入冒险选阵容 is 0, so it is the default value.
        /// </summary>
        进入冒险选阵容 = 0,
        灵魂复苏 = 1,
        钻石增加英雄 = 2,
    }

    public enum SetTeamPosDataEnemyTeamType
    {
        VSEnemyTeam = 1,
        VSBOSS = 2,
        VSNONE = 3,
        /// <summary>
        /// Boss and Hero alias VSBOSS = 2 and VSEnemyTeam = 1.
        /// </summary>
        Boss = VSBOSS,
        Hero = VSEnemyTeam,
    }

    /// <summary>
    /// 商店页签
    /// </summary>
    public enum ShopPageEnum
    {
        普通商店 = 1,
        祭坛商店 = 2,
        竞技商店 = 3,
        许愿商店 = 4,
        公会商店 = 5,
    }

    public enum ShowCondition
    {
        /// <summary>
        /// All = 0 is the default ShowCondition.
        /// </summary>
        All = 0,
        Shop = 1,
        Bag = 2,
        HeroInfoPopup = 3,
        HeroDetailWindow = 4,
    }

    /// <summary>
    /// 签到状态
    /// </summary>
    public enum SignStatus
    {
        /// <summary>
        /// 已签到 is 0, so default(SignStatus) reads as signed. 未完成 and 已完成 reuse 2 and 0, so each
        /// number carries both a sign-in meaning and a completion meaning.
        /// </summary>
        已签到 = 0,
        未签到 = 1,
        补签 = 2,
        未完成 = 补签,
        已完成 = 已签到,
    }

    /// <summary>
    /// 来源页面
    /// </summary>
    public enum SourcePageEnum
    {
        /// <summary>
        /// 未知 = 0 is what an unset source page reads as.
        /// </summary>
        未知 = 0,
        城堡 = 1,
        祭坛 = 2,
        竞技场 = 3,
        许愿 = 4,
        公会 = 5,
        任务 = 6,
    }

    /// <summary>
    /// Values 1 to 7 and 100 to 103 match TeamPosType member for member, and TRAIN_ENEMY = 999
    /// matches TeamPosType.TRAIN. The fight ids and TRAIN_SELF = 998 have no TeamPosType
    /// counterpart, so casting one of them gives an unnamed value.
    /// </summary>
    public enum TeamPosSourceType
    {
        ATTACK = 1,
        ARENA = 2,
        GUILD = 3,
        SENIORARENA1 = 4,
        SENIORARENA2 = 5,
        SENIORARENA3 = 6,
        TOTAL = 7,
        WARRIOR = 100,
        ADVENTURE = 101,
        AUTOARENA = 102,
        FORTRESS = 103,
        /// <summary>
        /// The fight ids fill 10 to 18, between TOTAL = 7 and WARRIOR = 100.
        /// </summary>
        INSTANCE_FIGHT = 10,
        WARRIOR_FIGHT = 11,
        ARENA_FIGHT = 12,
        ADVENTURE_FIGHT = 13,
        FORTRESS_FIGHT = 14,
        GUILD_FIGHT = 15,
        GUILD_BOSS_FIGHT = 16,
        TRAINTOWER_FIGHT = 17,
        STAGE_FIGHT = 18,
        TRAIN_SELF = 998,
        TRAIN_ENEMY = 999,
    }

    public enum TeamPosType
    {
        ATTACK = 1,
        ARENA = 2,
        GUILD = 3,
        SENIORARENA1 = 4,
        SENIORARENA2 = 5,
        SENIORARENA3 = 6,
        TOTAL = 7,
        WARRIOR = 100,
        ADVENTURE = 101,
        AUTOARENA = 102,
        FORTRESS = 103,
        TRAIN = 999,
        /// <summary>
        /// FIGHT is an alias of ATTACK's value 1.
        /// </summary>
        FIGHT = ATTACK,
    }

    public enum TicketPurchasePopupType
    {
        购券 = 1,
        购次数 = 2,
    }

    public enum TimeShowType
    {
        /// <summary>
        /// This is the enum's only member, and default(TimeShowType) is 0, not this value.
        /// </summary>
        TimeUseLess = 9999999,
    }

    /// <summary>
    /// 提示类型
    /// </summary>
    public enum TipType
    {
        /// <summary>
        /// Values run without gaps from 0 to 18, with SKILLTIP as the default.
        /// </summary>
        SKILLTIP = 0,
        COUNTRYTIP = 1,
        MAJORTIP = 2,
        ATTACKTYPETIP = 3,
        EQUIPTIP = 4,
        FRAGTIP = 5,
        ITEMTIP = 6,
        SPECTIP = 7,
        HALOTIP = 8,
        BOXTIP = 9,
        FORTRESSRELICTIP = 10,
        FORTRESSUSEDITEMTIP = 11,
        PETBOXTIP = 12,
        PETHALOTIP = 13,
        PETSKILLTIP = 14,
        PETTALENTTIP = 15,
        SPEITEMTIP = 16,
        PETFRAGDETAILTIP = 17,
        COMMONGOODTIP = 18,
    }

    /// <summary>
    /// 新手引导组
    /// </summary>
    public enum TutoGroupEnum
    {
        /// <summary>
        /// Group ids run without gaps from 1 to 24, so 0 is no group.
        /// </summary>
        GET_ONE_EGG = 1,
        ACCE_GET_EGG = 2,
        RECEIVE_HERO_EGG = 3,
        SUMMON_LOTTERY = 4,
        SET_FIGHT_TEAM = 5,
        PASS_STAGE_1 = 6,
        HERO_FRAGMENT_CONVERT = 7,
        SET_FIGHT_TEAM_2 = 8,
        HERO_LEVEL_UP = 9,
        WEAR_EQUIP = 10,
        ALTAR_OPEN = 11,
        WISH_POOL_OPEN = 12,
        ARENA_OPEN = 13,
        TRAIN_TOWER_OPEN = 14,
        GUILD_OPEN = 15,
        INSTANCE_OPEN = 16,
        KING_TASK_OPEN = 17,
        ADVENTURE_OPEN = 18,
        HERO_EXCHANGE_OPEN = 19,
        AUTO_CAST_SKILL_TUTO = 20,
        WARRIOR_ARENA_OPEN = 21,
        SET_SKILL_POS_OPEN = 22,
        GET_OFFLINE_REWARD = 23,
        GET_DAILY_SIGN_REWARD = 24,
    }

    /// <summary>
    /// 召唤类型
    /// </summary>
    public enum UISummonType
    {
        Friend_1 = 1,
        Friend_10 = 2,
        Diamond_1 = 3,
        Diamond_10 = 4,
        /// <summary>
        /// TYPE_TEACH shares 3 with Diamond_1, so the two compare equal.
        /// </summary>
        TYPE_TEACH = Diamond_1,
        /// <summary>
        /// Because this equals Friend_10, a switch can list only one of them, and ToString on 2 may
        /// give either name.
        /// </summary>
        DailyDisCount = 2, // a limited summon's ten-pull (RotationSummonFreq.十连抽)
    }

    /// <summary>
    /// 玩家游戏操作
    /// </summary>
    public enum UserGameOperation
    {
        /// <summary>
        /// Operations are numbered 0 to 18 without gaps, so HERO_LEVEL_UP is the default.
        /// </summary>
        HERO_LEVEL_UP = 0,
        HERO_RANK_UP = 1,
        HERO_STAR_UP = 2,
        FIGHT_STAGE_BOSS = 3,
        FIGHT_INSTANCE_BOSS = 4,
        FIGHT_TOWER = 5,
        FIGHT_ADV = 6,
        FIGHT_ARENA = 7,
        FIGHT_GUILD_BOSS = 8,
        FIGHT_GUILD_ARENA = 9,
        FIGHT_WARRIOR = 10,
        FIGHT_WATCH_REPLAY = 11,
        FIGHT_FORTRESS = 12,
        CHANGE_STAGE_TEAM = 13,
        PET_HALO_LEVEL_UP = 14,
        PET_TALENT_LEVEL_UP = 15,
        PET_STAR_UP = 16,
        PET_TAMER_LEVEL_UP = 17,
        PET_TALENT_WASH = 18,
    }

    /// <summary>
    /// 许愿池类型
    /// </summary>
    public enum WishPoolType
    {
        Normal = 1,
        Advanced = 2,
    }
}
