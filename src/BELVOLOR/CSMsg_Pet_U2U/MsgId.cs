namespace BELVOLOR.CSMsg_Pet_U2U
{
    public enum MsgId
    {
        /// <summary>
        /// Switches between the pet pages; ids are implicit.
        /// </summary>
        CHOOSE_PET_DETAIL, //查看宠物详情页
        CHOOSE_PET_HALO, //查看宠物光环列表页
        CHOOSE_PET_TALENT, //查看宠物特质列表页
        CHOOSE_FIGHT_PET, // 修改出战宠物
    }
}
