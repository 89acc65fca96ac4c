/*
 * Carries a server error code and message as a message event raised under
 * GameEvents.ServerReturnError, passing "TextPopup" to the base.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 返回服务器错误
    /// </summary>
    public class ServerReturnErrorEventArgs : MMMessageEventArgs
    {
        public int ErrorCode;
        public string Error;

        public ServerReturnErrorEventArgs(int code, string error) : base((int)GameEvents.ServerReturnError, "TextPopup")
        {
            ErrorCode = code;
            Error = error;
        }
    }
}
