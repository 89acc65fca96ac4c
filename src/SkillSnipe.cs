/*
 * A ranged shot that plays Cast_2 when the phase starts. At spell start, unless Target is null or
 * logically dead, the caster effect plays and a projectile is fired at Target. When it hits,
 * OnProjectileHitUnit deals physical damage and plays the hit effect on the unit struck.
 */
using BELVOLOR;
using MMLib;
using UnityEngine;

public class SkillSnipe : BaseSkill
{
    public override void OnPhaseStart()
    {
        base.OnPhaseStart();
        m_Owner.PlayAnimation(EAnimType.Cast_2);
    }

    public override void OnSpellStart()
    {
        base.OnSpellStart();
        if (Target == null || Target.IsLogicDeath())
        {
            return;
        }

        HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);

        HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, Target, Config.ProjectileArray[0], this);
    }

    public override void OnProjectileHitUnit(BaseProjectile effect, Actor target)
    {
        //创建伤害（飘字）
        HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent,
            BELVOLOR.EHurtType.PhysicalDamage, EHurtBy.Skill, "None", EDamageBehaviour.None);
        //受击特效
        HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
    }
}
