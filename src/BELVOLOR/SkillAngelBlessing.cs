/*
 * Passive skill that, while active, tracks HP lost by its own owner and adds a configured ratio to
 * AttriType.护甲 and AttriType.魔抗 each time the lost amount reaches a configured percentage of max
 * HP. The added ratios are summed in m_fFinalAddRatio, so Cleanup can take them all back in one
 * step.
 */
using TrueSync;

namespace BELVOLOR
{
	public class SkillAngelBlessing : BaseSkill
	{
		protected float m_fFinalAddRatio;
		protected int	m_nLoseHPCounter = 0;

		public override void OnActivate()
		{
			base.OnActivate();
			ActorManager.Instance.OnChangeHPEvent += ChangeHPHandler;
		}

		public override void OnDeactivate()
		{
			base.OnDeactivate();
			ActorManager.Instance.OnChangeHPEvent -= ChangeHPHandler;
		}

		protected void ChangeHPHandler(Actor actor)
		{
			if (m_Owner != actor)
				return;

			if (m_Owner.IsLogicDeath())
				return;

			// Only HP drops are counted; heals leave the counter unchanged.
			if (m_Owner.Attr.HP < m_Owner.Attr.LastHP)
			{
				int triggerValue = MathUtility.RoundToInt(actor.Attr.MaxHP * Config.ValueIntArray[0] * 0.01f);
				m_nLoseHPCounter += m_Owner.Attr.LastHP - m_Owner.Attr.HP;
				// Example: MaxHP 1000 and ValueIntArray[0] of 10 give a trigger of 100. A single
				// loss of 250 grants one stack and leaves 150, so the next loss of any size
				// triggers again. At most one stack is granted per event.
				if (m_nLoseHPCounter >= triggerValue)
				{
					float extraRatio = Config.ValueIntArray[1] * 0.01f;
					m_fFinalAddRatio += extraRatio;
					m_Owner.Attr.SetAttribute(AttriType.护甲, 0, extraRatio);
					m_Owner.Attr.SetAttribute(AttriType.魔抗, 0, extraRatio);

					m_nLoseHPCounter -= triggerValue;
				}
			}
		}

		protected override void Cleanup(ECleanupReason reason)
		{
			ResetAttribute();
		}

		protected void ResetAttribute()
		{
			if (m_fFinalAddRatio != 0)
			{
				m_Owner.Attr.SetAttribute(AttriType.护甲, 0, -m_fFinalAddRatio);
				m_Owner.Attr.SetAttribute(AttriType.魔抗, 0, -m_fFinalAddRatio);
				m_fFinalAddRatio = 0;
			}

			m_nLoseHPCounter = 0;
		}
	}
}
