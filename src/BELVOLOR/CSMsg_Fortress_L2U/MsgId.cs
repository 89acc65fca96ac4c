namespace BELVOLOR.CSMsg_Fortress_L2U
{
    public enum MsgId
    {
        /// <summary>
        /// Logic-to-UI notices for the fortress; ids are implicit, so the sender and the receiver
        /// must share this order.
        /// </summary>
        GOTO_NEXT_NODE,//前往下一个节点
        UPDATE_TEAM_POSITION, //请求英雄上阵列
        EVENT_DEAL_OVER,
        REFRESH_MAP_UI, //更新地图信息
        REFRESH_HERO_UI, //更新英雄界面信息
        REFRESH_OTHER_UI, //其他信息，等级，经验，血条...
        GOTO_NEXT_MAP, //通知去打下个地图了
        STORE_PURCHASE,/*商店购买*/
        BARRACK_PURCHASE, /*兵营购买*/
        USE_ITEM_SUCCESS,/*道具使用*/
        SNEAK_FAIL,/*潜行失败*/
        SNEAK_SUCCESS,/*潜行成功*/
        REFRESH_FORTRESS_SHOPDATA,
        UPDATE_TICKET_RECOVER_TIME, // 更新剩余的下一次增加时间
    }
}
