/*
 * Game-wide enums for rarity, equipment star-up and slot, fight modules, recharge pages, resource
 * jump targets, resource kinds, lamp events and idle box types, most with explicit int values.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 品质
    /// </summary>
    public enum ERarity
    {
        /// <summary>
        /// Rarity starts at 1, so default(ERarity), which is 0, has no name.
        /// </summary>
        GREEN = 1,
        BLUE = 2,
        PURPLE = 3,
        GOLDEN = 4,
        RED = 5,
    }

    public enum EquipStarUpType
    {
        None = 0,
        SPE_EQUIP = 1,
        /// <summary>
        /// NONE is an alias of None (0), so the two names compare equal.
        /// </summary>
        NONE = None,
    }

    /// <summary>
    /// 装备部位
    /// </summary>
    public enum EquipType
    {
        All = 0,
        Helmet = 1,
        Weapon = 2,
        Armour = 3,
        Gloves = 4,
        Boots = 5,
        Ring = 6,
        /// <summary>
        /// NONE and None both alias All (0). Calling ToString on 0 may return any of the three
        /// names, so do not compare names as strings.
        /// </summary>
        NONE = All, None = All,
    }

    /// <summary>
    /// 战斗模块
    /// </summary>
    public enum FightModule
    {
        /// <summary>
        /// Module values run from 0 to 15 with no gaps, and NONE is 0.
        /// </summary>
        NONE = 0,
        STAGE = 1,
        ARENA = 2,
        REPLAY = 3,
        TOWER = 4,
        INSTANCE = 5,
        ADVENTURE = 6,
        GUILD_BATTLE = 7,
        WARRIOR_ARENA = 8,
        GUILD_BOSS = 9,
        TRAINING = 10,
        FRIENDFIGHT = 11,
        FORTRESS = 12,
        SYNCBATTLE = 13,
        SENIORARENA = 14,
        MINEBATTLE = 15,
    }

    public enum FirstChargePageType
    {
        首充活动 = 1,
        累充活动 = 2,
    }

    public enum GameResJumpKey
    {
        /// <summary>
        /// Key 0 means no jump. Keys 1 to 26 each name a destination screen.
        /// </summary>
        无跳转 = 0,
        试练塔 = 1,
        副本 = 2,
        竞技场 = 3,
        国王悬赏 = 4,
        每日任务 = 5,
        任务成就 = 6,
        冒险 = 7,
        战斗界面 = 8,
        金币副本 = 9,
        点金手 = 10,
        公会BOSS = 11,
        许愿池 = 12,
        勇士赛 = 13,
        英雄副本 = 14,
        公会商店 = 15,
        灵魂商店 = 16,
        许愿商店 = 17,
        竞技商店 = 18,
        杂货铺 = 19,
        公会主页 = 20,
        精华副本 = 21,
        佣兵狩猎 = 22,
        酒馆 = 23,
        英雄升阶 = 24,
        英雄升星 = 25,
        酒馆招募 = 26,
    }

    public enum GameResMajorType
    {
        钻石 = 1,
        金币 = 2,
        英雄碎片 = 3,
        战斗精华 = 4,
        灵魂精华 = 5,
        获取装备 = 6,
        苍穹之酒 = 7,
        命运石 = 8,
        提升英雄 = 9,
        提升装备 = 10,
        提升神器 = 11,
        获得神秘药水 = 12,
    }

    public enum HRLampType
    {
        /// <summary>
        /// Values are not in declaration order: 1001, then 2001, then 1002 and 1003.
        /// </summary>
        高级召唤 = 1001,
        击杀公会首领 = 2001,
        勇士赛 = 1002,
        充值返还转盘 = 1003,
    }

    public enum HangUpBoxType
    {
        金币 = 1,
        精华 = 2,
        复合 = 3,
    }
}
