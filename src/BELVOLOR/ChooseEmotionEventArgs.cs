/*
 * Message payload carrying a chosen emotion, tagged "UI2UI" with a caller-given id.
 */
using MMLib;

namespace BELVOLOR
{
    public class ChooseEmotionEventArgs : MMMessageEventArgs
    {
        public EmotionInfo emotionInfo;

        public ChooseEmotionEventArgs(int msgId, EmotionInfo info) : base(msgId, "UI2UI")
        {
            this.emotionInfo = info;
        }
    }
}
