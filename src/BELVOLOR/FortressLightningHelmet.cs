/*
 * While active, this skill hears every attack the damage manager reports. When an allied hero of
 * the owner is hit by a normal or critical attack, it rolls a configured percent chance. On
 * success, the configured buff goes onto the attacker. The checks run in order: damage-behaviour
 * ignore, owner logic death, target camp, target type, hurt source.
 */
using MMLib;

namespace BELVOLOR
{
	public class FortressLightningHelmet : BaseSkill
	{
		public override void OnActivate()
		{
			base.OnActivate();
			HUSingleton<DamageManager>.Instance.OnGlobalAttackEvent += OnAttackTargetHandler;
		}

		public override void OnDeactivate()
		{
			base.OnDeactivate();
			HUSingleton<DamageManager>.Instance.OnGlobalAttackEvent -= OnAttackTargetHandler;
		}

		protected void OnAttackTargetHandler(int nDamage, HurtEventMsg hurtEventMsg)
		{
			if (IgnoreImpactByDamageBehaviour(hurtEventMsg))
				return;

			if (m_Owner.IsLogicDeath())
				return;

			if (hurtEventMsg.Target.CampType != m_Owner.CampType)
				return;

			if (hurtEventMsg.Target.UnitTargetType != EUnitTargetType.Hero)
				return;

			if (hurtEventMsg.eHurtBy != EHurtBy.Attack && hurtEventMsg.eHurtBy != EHurtBy.AttackCrit)
				return;

			// With ValueIntArray[0] at 30, a roll below 30 triggers the buff.
			if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
			{
				// The hit hero is the buff's source and the attacker is its target;
				// ValueIntArray[1] becomes the lifetime.
				var stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(hurtEventMsg.Target, hurtEventMsg.Caster, this, Config.BuffArray[0]);

				if (stackData == null)
					return;

				stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
			}
		}
	}
}
