/*
 * Roots the buff owner. Starting a stack disables movement, normal attacks and skills and plays
 * the idle animation. Stopping it re-enables those three abilities, and rotation is never touched.
 */
namespace BELVOLOR
{
	public class BuffRooted : BaseBuff
	{
		protected override void OnStartBuffInternal(BuffStackData buffStackData)
		{
			base.OnStartBuffInternal(buffStackData);

			m_Owner.Attr.DisableAbility(EAbilityFlag.Move);
			m_Owner.Attr.DisableAbility(EAbilityFlag.Attack);
			m_Owner.Attr.DisableAbility(EAbilityFlag.Skill);
			m_Owner.PlayAnimation(EAnimType.Idle);
		}

		protected override void OnStopBuffInternal(BuffStackData buffStackData)
		{
			base.OnStopBuffInternal(buffStackData);

			// Re-enables exactly the set disabled at start; the idle animation is not undone.
			m_Owner.Attr.EnableAbility(EAbilityFlag.Move);
			m_Owner.Attr.EnableAbility(EAbilityFlag.Attack);
			m_Owner.Attr.EnableAbility(EAbilityFlag.Skill);
		}

		public override string ToDescription()
		{
			return "通用-缠绕 效果";
		}

		public override string ToDescription(BuffStackData stackData)
		{
			return string.Format("激活 [缠绕] 状态: 不可移动/普攻/技能");
		}
	}
}
