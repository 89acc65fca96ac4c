/*
 * Supplies the timings and hit behaviour for the pounce driven by SkillTemplatePounce. InitParams
 * fills the template's blink and attack-point timings, and OnHit deals damage and applies a buff
 * whose lifetime is random.
 */
using MMLib;
using RandomMaker;

namespace BELVOLOR
{
    public class SkillFrostPounce : SkillTemplatePounce
    {
        protected override void InitParams()
        {
            // Timings are stored as floats in config and rounded to whole numbers here.
            m_nTimeBlinkPre = MathUtility.RoundToInt(Config.ValueFloatArray[0]);
            m_nTimeBlinkPost = MathUtility.RoundToInt(Config.ValueFloatArray[1]);
            m_nTimeAttackPoint = MathUtility.RoundToInt(Config.ValueFloatArray[2]);
        }

        protected override void OnHit()
        {
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID, false);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "None", EDamageBehaviour.None);
            BuffStackData hitBuff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, Target, this, Config.BuffArray[0]);
            if (hitBuff != null)
            {
                // With ValueIntArray[0]=2 and [1]=4 the draw bounds are 2 and 5, and a draw of 3
                // becomes a lifetime of 3000 after the next line.
                int lifeTime = FrameRandomer.FastRand(Config.ValueIntArray[0], Config.ValueIntArray[1] + 1);
                lifeTime *= 1000;
                hitBuff.SetExtraParam(EStackIntParam.nLifeTime, lifeTime);
            }
        }
    }
}
