/*
 * Fires one projectile at the current target on cast. When it reaches a unit, OnProjectileHitUnit
 * applies the configured skill damage and hit effect.
 */
using UnityEngine;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
	/*技能名称:神圣日光。*/
	public class SkillHolySunAttack : BaseSkill
	{
		//释放该技能
		public override void OnSpellStart()
		{
            base.OnSpellStart();
            //创建装备
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, Target, Config.ProjectileArray[0], this);
		}

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
        }
    }
}
