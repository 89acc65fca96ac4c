/*
 * Shows the hit effect on the target, then, only when the owner is an Invoked, hurts the target
 * with the percent and type stored on that Invoked, tagging the hurt with the flag
 * SkillDarkMinions watches for.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillDarkMinionsAttack : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID, false);
            Invoked invoked = m_Owner as Invoked;
            if (invoked == null)
            {
                return;
            }
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, invoked.SkillHurtPercent, invoked.HurtType, EHurtBy.Skill, "SkillDarkMinionsAttack");
        }
    }
}
