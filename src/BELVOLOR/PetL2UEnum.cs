namespace BELVOLOR
{
    /// <summary>
    /// Pet_L2U ids UIPetWindow handles, from CSMsg_Pet_L2U.MsgId.
    /// </summary>
    public static class PetL2UEnum
    {
        public const int RefreshPetBars = (int)CSMsg_Pet_L2U.MsgId.PET_STAR_UP;
        public const int RefreshTamerBar = (int)CSMsg_Pet_L2U.MsgId.TAMER_LEVEL_UP;
    }
}
