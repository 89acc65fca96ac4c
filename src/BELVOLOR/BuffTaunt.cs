/*
 * Taunts the buff owner. Each started stack disables skills, forces the normal attack onto the
 * stack's source and plays idle. Stopping re-enables skills and clears the forced target.
 */
namespace BELVOLOR
{
	public class BuffTaunt : BaseBuff
	{
		protected override void OnStartBuffInternal(BuffStackData buffStackData)
		{
			base.OnStartBuffInternal(buffStackData);

			m_Owner.Attr.DisableAbility(EAbilityFlag.Skill);

			NormalAttack normalAttack = m_Owner.Skill.GetNormalAttack();
			if (normalAttack != null)
			{
				// An owner without a normal attack only loses its skills.
				normalAttack.SetForceAttackTarget(buffStackData.Source);
			}

			m_Owner.PlayAnimation(EAnimType.Idle);
		}

		protected override void OnStopBuffInternal(BuffStackData buffStackData)
		{
			base.OnStopBuffInternal(buffStackData);

			m_Owner.Attr.EnableAbility(EAbilityFlag.Skill);

			NormalAttack normalAttack = m_Owner.Skill.GetNormalAttack();
			if (normalAttack != null)
			{
				normalAttack.SetForceAttackTarget(null);
			}
		}

		public override string ToDescription()
		{
			return "通用-被嘲讽 效果";
		}

		public override string ToDescription(BuffStackData stackData)
		{
			// Reads Source.nInstanceID, so the stack's Source must be set.
			return string.Format("激活 [被嘲讽] 状态: 不可技能 [强制攻击 目标InstanceID = {0}]", stackData.Source.nInstanceID);
		}
	}
}
