namespace BELVOLOR.CS_Battle2UI
{
	/// <summary>
	/// Ids are implicit from 0, so append only.
	/// </summary>
	public enum MsgId
	{
		//战斗阶段改变事件（点击、战斗开始、战斗结束）
		STAGE_STATE_CHANGE,
		//CD改变
		UPDATE_COOL_DOWN,
		//能量改变
		UPDATE_ENERGY,
		//挑战倒计时改变
		UPDATE_CHALLENGE_LEFT_TIME,
		//设置技能状态
		SET_SKILL_STATE,
		//设置云状态
		SET_CLOUD_STATUS,
		//设置宠物能量改变
		UPDATE_PET_ENERGY,
	}
}
