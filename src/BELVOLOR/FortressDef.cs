/*
 * Fortress enums for node, option, reward and status types. Every member has an explicit value.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 堡垒节点类型
    /// </summary>
    public enum FortressNodeType
    {
        /// <summary>
        /// Node values group by hundreds: 100 to 199 are the three monster and boss nodes, 201 to
        /// 203 are spring, event and chest, and 301 to 302 are camp and shop.
        /// </summary>
        普通怪物 = 100,
        精英怪物 = 101,
        首领 = 199,
        温泉 = 201,
        随机事件 = 202,
        宝箱 = 203,
        雇佣兵营地 = 301,
        商店 = 302,
    }

    public enum FortressOptionType
    {
        /// <summary>
        /// Option value 1 is not defined, so casting 1 gives an unnamed value.
        /// </summary>
        无额外参数 = 0,
        选择道具 = 2,
        选择圣物 = 3,
        选择英雄 = 4,
    }

    public enum FortressRewardType
    {
        堡垒币 = 1,
        道具 = 2,
        神器 = 3,
        英雄 = 4,
    }

    public enum FortressStatus
    {
        /// <summary>
        /// Status value 3 is not defined, so values jump from 2 to 4.
        /// </summary>
        普通阶段 = 1,
        选择英雄阶段 = 2,
        选择精英怪奖励 = 4,
        选择BOSS奖励 = 5,
        游戏结束阶段 = 6,
        领取BOSS击杀奖励 = 7,
    }
}
