namespace BELVOLOR
{
    /// <summary>
    /// 角色状态切换消息
    /// </summary>
    public enum ECharacterMessage
    {
        /// <summary>
        /// 开始隐身
        /// </summary>
        IllusionOfLightEnter,

        /// <summary>
        /// 结束隐身
        /// </summary>
        IllusionOfLightExit,
    }
}
