/*
 * Fires a projectile at the Target at spell start; all damage and buffs come later from
 * OnProjectileHitUnit. Each hit deals the skill coefficient as pet damage, plays two effects and
 * applies two buffs with their own lifetimes.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 重夯焰秃头猫技能
    /// </summary>
    public class PetHeavyFlamer : SkillPetTemplate
    {
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart(); 
            EffectManager.Instance.StartEffect(m_Owner, m_Owner, this.Config.EffectArray[0], false);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // The skill passes itself to the projectile; nothing is applied to the target until
            // OnProjectileHitUnit runs.
            ProjectileManager.Instance.CreateProjectile(m_Owner, Target, this.Config.ProjectileArray[0], this);
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            EffectManager.Instance.StartEffect(m_Owner, target, this.Config.EffectArray[1], false);
            // 逻辑伤害
            int nDamageValue = GetSkillCoefficient();
            DamageManager.Instance.DoHurt(m_Owner, target, nDamageValue, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.Pet);
            EffectManager.Instance.StartEffect(m_Owner, target, Config.HitEffectID, false);

            // 添加防闪现构造(自身黑火药球应用)
            BuffStackData stackData1 = BuffManager.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[0]);
            if (stackData1 != null)
            {
                // BuffArray[0] carries only its lifetime, ValueIntArray[0].
                stackData1.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[0]);
            }

            // 添加闪现距离构造(自身黑火药球应用)
            BuffStackData stackData2 = BuffManager.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[1]);
            if (stackData2 != null)
            {
                stackData2.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // Ratio only, negated from a percent: ValueIntArray[1] = 40 gives -0.4, lasting
                // ValueIntArray[2].
                stackData2.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[1] * 0.01f);
                stackData2.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }
    }
}
