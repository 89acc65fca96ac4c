/*
 * Fires a shock-wave projectile ahead of the caster and knocks back the units it hits.
 * OnSpellStart spawns the projectile ValueIntArray[0] units along the caster's forward direction.
 * OnProjectileHitUnit ignores a null target; otherwise it deals physical damage and starts a
 * knockback drag. ValueFloatArray[1] sets both the push distance and the second drag argument.
 */
using BELVOLOR;
using MMLib;
using UnityEngine;
using TrueSync;

public class SkillShockWaves : BaseSkill
{
    public override void OnPhaseStart()
    {
        base.OnPhaseStart();
        m_Owner.PlayAnimation(EAnimType.Cast_2);
    }

    public override void OnSpellStart()
    {
        base.OnSpellStart();

        HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);

        //子弹-冲击波
        TSVector3 tmpSourcePos = m_Owner.Position + m_Owner.Forward * Config.ValueIntArray[0];
        HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, tmpSourcePos, Config.ProjectileArray[0], this);
    }

    public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
    {
        base.OnProjectileHitUnit(projectile, target);
        if (target == null)
        {
            return;
        }

        // Pushes the target away from the projectile. With the projectile at (0,0,0), the target
        // at (2,0,0) and ValueFloatArray[1] of 4, the target is sent to (6,0,0).
        TSVector3 tmpPos = (projectile.Position + target.Position) * FP.Half;
        TSVector3 tmpDirection = (target.Position - tmpPos).normalized;
        TSVector3 tmpTargetPos = target.Position + tmpDirection * Config.ValueFloatArray[1];

        //造成伤害（飘字）
        HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent,
            BELVOLOR.EHurtType.PhysicalDamage, EHurtBy.Skill, "None", EDamageBehaviour.None);
        target.Drag.StartDrag(tmpTargetPos, Config.ValueFloatArray[0], Config.ValueFloatArray[1], Config.ValueFloatArray[2], EDragType.Knockback);
    }
}
