namespace BELVOLOR
{
    /// <summary>
    /// Tutorial group ids by name, for TutoManager.CheckIsFinished.
    /// </summary>
    public static class TutoId
    {
        /// <summary>
        /// The login tutorial (group 1), which ends with the player in the main city.
        /// </summary>
        public const int 主城获得通行证 = 1;
    }
}
