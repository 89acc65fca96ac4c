using UnityEngine;

namespace BELVOLOR
{
    //消息队列
    public class Message
    {
        /// <summary>
        /// Generic message; the three parameters are untyped, so readers must know each message's
        /// layout.
        /// </summary>
        public object Sender;
        public EGamplayMsg Msg;
        public object Parameter0;
        public object Parameter1;
        public object Parameter2;
    }
    
    //消息派发
    public partial class MessageManager : IActorComponent
    {
        /// <summary>
        /// Dispatches a gameplay message by its kind alone.
        /// </summary>
        public void DispatchMessage(EGamplayMsg msg)
        {
        }
    }
}
