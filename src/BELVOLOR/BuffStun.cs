/*
 * Stuns the buff owner. Starting a stack disables movement, normal attacks, skills and rotation
 * and plays the stunned animation. Stopping re-enables the same four abilities.
 */
namespace BELVOLOR
{
	public class BuffStun : BaseBuff
	{
		protected override void OnStartBuffInternal(BuffStackData buffStackData)
		{
			base.OnStartBuffInternal(buffStackData);

			m_Owner.Attr.DisableAbility(EAbilityFlag.Move);
			m_Owner.Attr.DisableAbility(EAbilityFlag.Attack);
			m_Owner.Attr.DisableAbility(EAbilityFlag.Skill);
			// Unlike BuffRooted, rotation is disabled too, so the owner cannot turn.
			m_Owner.Attr.DisableAbility(EAbilityFlag.Rotate);

			m_Owner.PlayAnimation(EAnimType.Stuned);
		}

		protected override void OnStopBuffInternal(BuffStackData buffStackData)
		{
			base.OnStopBuffInternal(buffStackData);

			// No animation is restored on stop; only the four ability flags are re-enabled.
			m_Owner.Attr.EnableAbility(EAbilityFlag.Move);
			m_Owner.Attr.EnableAbility(EAbilityFlag.Attack);
			m_Owner.Attr.EnableAbility(EAbilityFlag.Skill);
			m_Owner.Attr.EnableAbility(EAbilityFlag.Rotate);
		}

		public override string ToDescription()
		{
			return "通用-眩晕 效果";
		}

		public override string ToDescription(BuffStackData stackData)
		{
			return string.Format("激活 [眩晕] 状态: 不可移动/普攻/技能/旋转");
		}
	}
}
