namespace BELVOLOR
{
    /// <summary>
    /// Battle2UI ids SandboxWnd handles, from CS_Battle2UI.MsgId.
    /// </summary>
    public static class EMessageChannel
    {
        public const int UpdateCDTime = (int)CS_Battle2UI.MsgId.UPDATE_COOL_DOWN;
        public const int UpdateEnergy = (int)CS_Battle2UI.MsgId.UPDATE_ENERGY;
    }
}
