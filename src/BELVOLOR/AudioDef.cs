/*
 * Audio enums for background music IDs, play modes, audio resource load and play states, and
 * common UI sound IDs. Most members carry explicit values, so they can be stored, sent or compared
 * as ints and do not depend on declaration order.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 背景音乐ID
    /// </summary>
    public enum EAudioID
    {
        /// <summary>
        /// Music IDs fall in two ranges: login at 1001, and the other six at 1101 to 1106.
        /// </summary>
        BGM_LOGIN = 1001,
        BGM_MAIN = 1101,
        BGM_BATTLE = 1102,
        BGM_VICTORY = 1103,
        BGM_FAILED = 1104,
        BGM_WARRIOR = 1105,
        BGM_ADVENTURE = 1106,
    }

    /// <summary>
    /// 播放方式
    /// </summary>
    public enum EAudioPlayMode
    {
        /// <summary>
        /// None is 0, the value an unset field of this type holds.
        /// </summary>
        None = 0,
        Ignore = 1,
        Hold = 2,
        StickOnce = 3,
    }

    /// <summary>
    /// 资源状态
    /// </summary>
    public enum EAudioResStatus
    {
        Free = 0,
        Loading = 1,
        Loaded = 2,
    }

    /// <summary>
    /// 播放状态
    /// </summary>
    public enum EAudipPlayStatus
    {
        Pause = 0,
        Play = 1,
        Start = 2,
    }

    /// <summary>
    /// 通用音效
    /// </summary>
    public enum ECommonSound
    {
        /// <summary>
        /// The member names are Chinese identifiers, which C# allows. Values run 1 to 34 with no
        /// gaps, so 0 has no name.
        /// </summary>
        英雄升级 = 1,
        英雄升星 = 2,
        酒馆召唤成功 = 3,
        装备升级 = 4,
        装备升星 = 5,
        装备洗练 = 6,
        转动许愿池转盘 = 7,
        开启勇士赛宝箱 = 8,
        英雄进阶 = 9,
        召唤单抽 = 10,
        召唤十连抽 = 11,
        背包页面开启 = 12,
        商店页面开启 = 13,
        酒馆页面开启 = 14,
        祭坛页面开启 = 15,
        许愿池页面开启 = 16,
        勇士赛页面开启 = 17,
        副本页面开启 = 18,
        竞技场页面开启 = 19,
        试练塔页面开启 = 20,
        国王悬赏页面开启 = 21,
        公会页面开启 = 22,
        穿上装备 = 23,
        脱下装备 = 24,
        冒险页面开启 = 25,
        英雄上阵 = 26,
        英雄下阵 = 27,
        获得金币 = 28,
        获得钻石 = 29,
        通用领取奖励 = 30,
        获取挂机奖励 = 31,
        打开装备箱子 = 32,
        人物升级 = 33,
        英雄置换 = 34,
    }
}
