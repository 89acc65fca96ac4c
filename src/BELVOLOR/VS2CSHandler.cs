namespace BELVOLOR
{
    /// <summary>
    /// 验证服务器消息处理类
    /// </summary>
    public class VS2CSHandler
    {
        /// <summary>
        /// The body is empty, so messages passed here are discarded.
        /// </summary>
        public static void HandleMsgFromVS2CS(int msgId, byte[] msgData)
        {
        }
    }
}
