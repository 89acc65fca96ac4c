/*
 * Active skill that hits its Target with skill damage tagged Damage_SkillManaBurn. It then adds a
 * buff whose lifetime is a random draw from the ValueIntArray[0]/ValueIntArray[1] range, times
 * 1000. While active, it listens to the owner's attack events and heals the owner by the damage of
 * the tagged hit. The flag string is what links OnSpellStart to the handler.
 */
using TrueSync;

namespace BELVOLOR
{
	public class SkillManaBurn : BaseSkill
	{
		public override void OnActivate()
		{
			base.OnActivate();
			m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
		}

		public override void OnDeactivate()
		{
			base.OnDeactivate();
			m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
		}

		public override void OnSpellStart()
		{
			base.OnSpellStart();
			DamageManager.Instance.DoHurt(m_Owner, Target,
										  Config.SkillHurtPercent,
										  Config.HurtType,
										  EHurtBy.Skill,
										  "Damage_SkillManaBurn",
										  EDamageBehaviour.None);

			BuffStackData buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
			if (buffStackData != null)
			{
				// The draw is scaled by 1000, so a draw of 3 gives a lifetime of 3000.
				int duration = RandomMaker.FrameRandomer.FastRand(Config.ValueIntArray[0], Config.ValueIntArray[1] + 1)*1000;
				buffStackData.SetExtraParam(EStackIntParam.nLifeTime, duration);
			}
		}

		public override void OnSpellFxStart()
		{
			base.OnSpellFxStart();
			
			EffectManager.Instance.StartEffect(m_Owner, Target, Config.EffectArray[0], false);

			AudioManager.Instance.Play(Config.SoundArray[0]);
		}

		protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
		{
			// The flag must match the string passed in OnSpellStart. Only that hit becomes healing
			// of the same amount, through AddHPConst on the owner.
			if (hurtBy == EHurtBy.Skill &&
				msg.Flag == "Damage_SkillManaBurn")
			{
				//转化为吸血
				DamageManager.Instance.DoHurt(m_Owner, m_Owner, nDamage,
											  EHurtType.AddHPConst,
											  EHurtBy.Skill,
											  "None",
											  EDamageBehaviour.None);

				EffectManager.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1], false);
			}
		}
	}
}
