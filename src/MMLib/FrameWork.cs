namespace MMLib
{
    public static class FrameWork
    {
        /// <summary>
        /// Message groups of MMMessageSystem by the names the state-machine code uses.
        /// </summary>
        public static class FsmEventType
        {
            public const string Logic2UI = MMMessageSystem.Logic2UI;
        }
    }
}
