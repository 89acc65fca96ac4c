/*
 * Single verify message id for battle end, with value 0.
 */
namespace BELVOLOR.CS_Battle2Verify
{
	public enum MsgId
	{
		// 战斗结束
		VERIFY_BATTLE_END,
	}
}
