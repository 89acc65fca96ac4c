/*
 * On the owner's normal or critical attacks, rolls a chance to debuff the target and deal bonus
 * damage scaled by physical attack.
 */
using UnityEngine;
using MMLib;
using TrueSync;
namespace BELVOLOR
{
	public class SkillQigongBomb : BaseSkill
	{
		//激活被动技能。
		public override void OnActivate()
		{
			base.OnActivate();
			m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
		}

		//取消激活被动技能。
		public override void OnDeactivate()
		{
			base.OnDeactivate();
			m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
		}

		protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
		{
			if (IgnoreImpactByDamageBehaviour(msg))
				return;
			if (hurtBy == EHurtBy.Attack || hurtBy == EHurtBy.AttackCrit)
			{
				// ValueIntArray[0] is the success threshold against a 0–100 roll.
				if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
				{
					//加状态
					BuffStackData data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
					if (data != null)
					{
						data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
					}
					//火球不能被反弹
					if (!IgnoreImpactByDamageBehaviour(msg))
					{
						// The bonus is ValueIntArray[2] percent of physical attack, e.g. 150 with
						// attack 200 gives 300. It is dealt as skill damage, which the hurtBy
						// filter above ignores, so it does not chain.
						int finalDamage = MathUtility.RoundToInt(Config.ValueIntArray[2] * m_Owner.Attr.PhysicAttack * 0.01f);
						HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, finalDamage, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.IgnoreRebound);
						HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
					}
				}
			}
		}
	}
}
