/*
 * On the spell point, plays the hit effect on the target and deals damage, tagged Critical when
 * OnPhasePre chose the critical animation and Natural otherwise.
 */
using MMLib;

namespace BELVOLOR
{
    public class MeleeNormalAttack : NormalAttack
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, (int) Config.HitEffectID, false);
            
            EHurtBy hurtBy = m_State == EAnimType.Critical ? EHurtBy.Critical : EHurtBy.Natural;
            
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, (EHurtType) Config.HurtType, hurtBy);
        }
    }
}
