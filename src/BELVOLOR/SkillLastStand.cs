/*
 * Deals pure damage equal to a percent of the target's current HP, capped at a percent of the
 * caster's physical attack, and heals the caster by the same amount.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillLastStand : BaseSkill
    {
        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // For example, target HP of 5000 at 10% gives 500, and physical attack of 300 at 120%
            // gives 360, so both the hit and the heal are 360.
            var percentHP = MathUtility.RoundToInt(Target.Attr.HP * Config.ValueIntArray[0] * 0.01f);
            var phycAtk = MathUtility.RoundToInt(m_Owner.Attr.PhysicAttack * Config.ValueIntArray[1] * 0.01f);
            if (percentHP > phycAtk)
            {
                percentHP = phycAtk;
            }

            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, percentHP, Config.HurtType, EHurtBy.Skill, "SkillLastStand_DirectHurt", EDamageBehaviour.PureDamage);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID);

            // The heal uses the computed value, not the damage the hit reports.
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, percentHP, EHurtType.AddHPConst, EHurtBy.Skill);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }
    }
}
