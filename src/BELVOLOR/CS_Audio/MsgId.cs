/*
 * Names two audio volume change messages, numbered 0 and 1.
 */
namespace BELVOLOR.CS_Audio
{
	public enum MsgId
	{
		//音效值改变
		CHANGE_BGM_AUDIO_VALUE,
		//总音量改变
		CHANGE_ALL_AUDIO_VALUE,
	}
}
