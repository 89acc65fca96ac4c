/*
 * Projectile skill: the sound plays at phase start and the projectile is fired at the target on
 * the spell point. Each unit it hits takes damage, gets a buff and shows the hit effect.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 满月斩-被动技能
    /// </summary>
    public class SkillFullMoonSlash : BaseSkill
    {
        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            
            HUSingleton<AudioManager>.Instance.Play((int) Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, Target, Config.ProjectileArray[0], this);
        }
        
        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);
            
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, (EHurtType) Config.HurtType, EHurtBy.Skill);
           
            // BUFF
            BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            if (buffStackData != null)
            {
                // The ratio is positive and built from a percent, e.g. 20 becomes 0.2; the buff
                // also carries EffectArray[0] as its extra value and ValueIntArray[2] as its
                // lifetime.
                buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] * 0.01f);
                buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                buffStackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }

            // 击中特效
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, (int) Config.HitEffectID, false);
        }
    }
}
