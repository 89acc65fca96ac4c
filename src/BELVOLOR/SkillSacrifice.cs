/*
 * Active skill in which the owner first loses ValueIntArray[0] percent of its current HP as pure,
 * undodgeable damage to itself. If the area then holds at most ValueIntArray[2] actors, each one
 * is healed by MagicAttack times ValueIntArray[3] percent. Otherwise the owner's team gains
 * ValueIntArray[1] energy.
 */
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{
	public class SkillSacrifice : BaseSkill
	{
		public override void OnSpellStart()
		{
			base.OnSpellStart();

			// Example: 800 HP at 25 percent gives 200. A result that rounds to 0 skips the self
			// hit.
			int loseHPValue = MathUtility.RoundToInt(m_Owner.Attr.HP * Config.ValueIntArray[0] * 0.01f);
			if (loseHPValue > 0)
				DamageManager.Instance.DoHurt(m_Owner, m_Owner, loseHPValue,
											  Config.HurtType,
											  EHurtBy.Skill,
											  EDamageBehaviour.PureDamage
											  | EDamageBehaviour.UnDodgeable);

			List<Actor> enemies = ActorManager.Instance.FindActorsByArea(m_Owner, Config.AreaData);

			// When no actors are found and ValueIntArray[2] is zero or more, this branch runs with
			// nothing to heal, so no energy is granted either.
			if (enemies.Count <= Config.ValueIntArray[2])
			{
				int sacrificeValue = MathUtility.RoundToInt(m_Owner.Attr.MagicAttack * Config.ValueIntArray[3] * 0.01f);

				foreach (Actor enemy in enemies)
				{
					DamageManager.Instance.DoHurt(m_Owner, enemy, sacrificeValue, EHurtType.AddHPConst,
												  EHurtBy.Skill, "None", EDamageBehaviour.None);

					EffectManager.Instance.StartEffect(m_Owner, enemy, Config.EffectArray[1], false);
				}
			}
			else
			{
				m_Owner.Team.AddEnergy(Config.ValueIntArray[1]);
			}
		}

		public override void OnSpellFxStart()
		{
			base.OnSpellFxStart();

			EffectManager.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
			AudioManager.Instance.Play(Config.SoundArray[0]);
		}
	}
}
