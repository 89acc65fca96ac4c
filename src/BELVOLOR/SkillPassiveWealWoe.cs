/*
 * Passive skill that heals any non-invoked ally of the owner that enters a skill phase with an
 * energy-using skill of positive cost. The heal scales with the skill cost, the owner's
 * MagicAttack and SkillHurtPercent.
 */
using TrueSync;

namespace BELVOLOR
{
	public class SkillPassiveWealWoe : BaseSkill
	{
		public override void OnActivate()
		{
			base.OnActivate();
			ActorManager.Instance.OnEnterSkillPhaseEvent += OnEnterSkillPhase;
		}

		public override void OnDeactivate()
		{
			base.OnDeactivate();
			ActorManager.Instance.OnEnterSkillPhaseEvent -= OnEnterSkillPhase;
		}

		private void OnEnterSkillPhase(Actor actor, BaseSkill skill)
		{
			if (m_Owner.IsLogicDeath())
				return;

			if (actor == null)
				return;

			if (actor.UnitTargetType == EUnitTargetType.Invoked)
				return;

			if (m_Owner.CampType != actor.CampType)
				return;

			// Skills without the UseEnergy bit are skipped, as are skills whose cost comes back as
			// zero or less below.
			if (!skill.Config.SkillBehavior.ContainsBit((int)ESkillBehavior.UseEnergy))
				return;

			int skillCost = skill.GetSkillCost();
			if (skillCost <= 0)
				return;

			// Example: cost 3, MagicAttack 200 and SkillHurtPercent 10 give 3 * 200 * 0.1 = 60 HP,
			// applied as AddHPConst.
			int sacrificeValue = MathUtility.RoundToInt(skillCost * m_Owner.Attr.MagicAttack * Config.SkillHurtPercent * 0.01f);

			DamageManager.Instance.DoHurt(m_Owner, actor,
										  sacrificeValue,
										  EHurtType.AddHPConst,
										  EHurtBy.Skill,
										  "None",
										  EDamageBehaviour.None);

			EffectManager.Instance.StartEffect(m_Owner, actor, Config.EffectArray[0], false);
		}
	}
}
