/*
 * Single-target curse. OnSpellFxStart plays the cast effect on the target and a sound.
 * OnSpellStart rolls a crit, deals damage tagged to match the roll, and adds a debuff with a
 * damage-modify ratio and a lifetime.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能-诅咒术
    /// </summary>
    public class SkillZhuXin : BaseSkill
    {
        /// <summary>
        /// 技能表现开始
        /// </summary>
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.EffectArray[0]);
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            // 伤害
            base.OnSpellStart();
            // Reads Target once so the crit roll, effect, damage and debuff all use the same
            // actor.
            Actor target = Target;
            // Rolled before damage to select SkillCrit or Skill for DoHurt.
            bool bHitCrit = HUSingleton<DamageManager>.Instance.IsHitCrit(m_Owner, target);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType,
                bHitCrit ? EHurtBy.SkillCrit : EHurtBy.Skill);

            // debuff
            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                // ValueIntArray[0] is a percentage; for example, 25 becomes 0.25, lasting
                // ValueIntArray[1].
                stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[0] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }
        }
    }
}
