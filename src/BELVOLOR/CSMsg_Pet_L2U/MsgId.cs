namespace BELVOLOR.CSMsg_Pet_L2U
{
    public enum MsgId
    {
        /// <summary>
        /// Results of pet operations sent to the UI; ids are implicit.
        /// </summary>
        PET_STAR_UP, // 星级提升操作
        TAMER_LEVEL_UP, // 训练师等級操作
        PET_HALO_LEVEL_UP, // 宠物光环操作
        PET_TALENT_LEVEL_UP, // 宠物特质等级提升
        PET_TALENT_EXCHANGE, // 宠物特质置换
        PET_REBIRTH, // 宠物重生
    }
}
