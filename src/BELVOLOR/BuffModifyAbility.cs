/*
 * Turns one ability flag of the owner on or off for as long as each stack lasts. Start applies the
 * flag named by nExtraValue1 in the direction given by nExtraValue2 (1 enables, anything else
 * disables). Stop applies the opposite call to the same flag, so starts and stops must be paired
 * per stack.
 */
namespace BELVOLOR
{
	/// <summary>
	/// 修改能力 Buff
	/// </summary>
	public class BuffModifyAbility : BaseBuff
	{
		protected override void OnStartBuffInternal(BuffStackData buffStackData)
		{
			base.OnStartBuffInternal(buffStackData);
			EAbilityFlag abilityFlag = (EAbilityFlag)buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);
			int needEnable = buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
			if (needEnable == 1)
			{
				m_Owner.Attr.EnableAbility(abilityFlag);
			}
			else
			{
				m_Owner.Attr.DisableAbility(abilityFlag);
			}
		}
		protected override void OnStopBuffInternal(BuffStackData buffStackData)
		{
			base.OnStopBuffInternal(buffStackData);
			EAbilityFlag abilityFlag = (EAbilityFlag)buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);
			int needEnable = buffStackData.GetExtraParam(EStackIntParam.nExtraValue2);
			// Stop reads the same stack parameters as start. If they changed in between, stop
			// would reverse a different flag or direction than start applied.
			if (needEnable == 1)
			{
				m_Owner.Attr.DisableAbility(abilityFlag);
			}
			else
			{
				m_Owner.Attr.EnableAbility(abilityFlag);
			}
		}
		public override string ToDescription()
		{
			return "通用-角色能力 效果";
		}

		public override string ToDescription(BuffStackData stackData)
		{
			return string.Format("{0} {1}能力"
				, stackData.GetExtraParam(EStackIntParam.nExtraValue2) == 1 ? "开启" : "关闭"
				, (EAbilityFlag)stackData.GetExtraParam(EStackIntParam.nExtraValue1));
		}
	}
}
