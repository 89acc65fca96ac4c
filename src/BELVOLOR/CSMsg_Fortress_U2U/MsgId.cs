/*
 * Message ids for fortress UI actions, numbered 0 to 11 in declaration order.
 */
namespace BELVOLOR.CSMsg_Fortress_U2U
{
    public enum MsgId
    {
        /// <summary>
        /// Each value follows position, so inserting a member shifts every id after it.
        /// </summary>
        APPLY_ADD_HERO_TO_TEAM,
        APPLY_REVERT_HERO_FROM_TEAM,
        SELECT_ON_NODE,/*地图节点选择*/
        SET_TEAM_SELECT_HERO, //设置队伍选中的英雄
        SET_TEAM_CANCEL_HERO, //取消上阵英雄，最多两个英雄从队列中删除
        CHOOSE_EVENT_DETAILS, //选项事件结果
        CHOOSE_REVIVAL_HERO, //选取复活英雄，且其他英雄血量清零
        CONFIRM_FIGHT, //确认战斗
        SELECT_EVENT_OPTION, // 事件选中选项
        SELECT_EVENT_EXTRA_ARGS, // 事件额外的参数:可能是技能或者道具复活
        CHOOSE_FORTRESS_BATTLE_PET,/*出战宠物*/
        GET_BOSS_CHEST_REWARD,/*点击开宝箱*/
    }
}
