namespace BELVOLOR.CS_BattleUnblock
{
	/// <summary>
	/// Ids are implicit from 0, so insert only at the end.
	/// </summary>
	public enum MsgId
	{
		/// <summary>
		/// 挑战失败
		/// </summary>
		CHALLENGE_FAIL,

		CHANGE_FIGHT_STATUS,

		/// <summary>
		/// 试炼失败
		/// </summary>
		TRAINING_FAIL,

		/// <summary>
		/// 试炼成功
		/// </summary>
		TRAINING_SUCCESS,
	}
}
