/*
 * Active skill that plays a sound when its phase starts and effects on the owner and the Target in
 * the fx phase. In the spell phase it deals skill damage to the Target and adds a buff that
 * changes the attribute type ValueIntArray[1] by the negated ValueIntArray[0] for
 * ValueIntArray[2].
 */
using TrueSync;

namespace BELVOLOR
{
	public class SkillStarfall : BaseSkill
	{
		public override void OnPhaseStart()
		{
			base.OnPhaseStart();
			AudioManager.Instance.Play(Config.SoundArray[0]);
		}

		public override void OnSpellFxStart()
		{
			base.OnSpellFxStart();

			EffectManager.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
			EffectManager.Instance.StartEffect(m_Owner, Target, Config.EffectArray[1], false);
		}

		public override void OnSpellStart()
		{
			base.OnSpellStart();

			DamageManager.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent,
										  Config.HurtType,
										  EHurtBy.Skill,
										  "None",
										  EDamageBehaviour.None);

			BuffStackData buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, Target,
																			  this,
																			  Config.BuffArray[0]);

			if (buffStackData != null)
			{
				// Negating here turns a positive ValueIntArray[0] into a negative modify value.
				buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[0]);
				buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
				buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
				buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
			}
		}
	}
}
