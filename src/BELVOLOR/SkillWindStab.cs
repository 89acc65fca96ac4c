/*
 * Single-target stab with lifesteal. The spell start damages Target with a flag string and applies
 * a buff with a flat negative attribute change and a lifetime. The attack event handler heals the
 * owner by the damage whenever that flag comes back. A sound plays at phase start and an effect at
 * spell effect start.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class SkillWindStab : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // The flag must match the one OnAttackTargetHandler checks.
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "SkillWindStab", EDamageBehaviour.None); 

            BuffStackData buffData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                //移动速度
                buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, 11);
                // Negated: a ValueIntArray[0] of 50 stores -50, with ratio 0.
                buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[0]);
                buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                //持续时间
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // Only the flag is checked, not hurtBy, so any attack event carrying this flag heals.
            if (msg.Flag != "SkillWindStab")
            {
                return;
            }
            //回血
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nDamage, EHurtType.AddHPConst, EHurtBy.Skill);

            // A second effect, EffectArray[1], marks the heal, separate from the cast effect.
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1]);
        }
    }

}
