/*
 * Projectile skill whose hits deal damage tagged "SkillHalfMoonSlash", play the hit effect and
 * apply a debuff; the sound plays when the projectile is fired.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 半月斩-被动技能
    /// </summary>
    public class SkillHalfMoonSlash : BaseSkill
    {        
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, Target, Config.ProjectileArray[0], this);
            HUSingleton<AudioManager>.Instance.Play((int) Config.SoundArray[0]);
        }
        
        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);
            
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, (EHurtType) Config.HurtType, EHurtBy.Skill, "SkillHalfMoonSlash");

            // 击中特效
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, (int) Config.HitEffectID, false);
            
            // 施加移速下降debuff
            BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            if (buffStackData != null)
            {
                // This is a flat reduction with the ratio forced to 0: a config value of 50 lowers
                // the attribute chosen by ValueIntArray[1] by 50 for ValueIntArray[2].
                buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[0]);  
                buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, (float) 0.0f);
                buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);  // 持续X秒
            }
        }
    }
}
