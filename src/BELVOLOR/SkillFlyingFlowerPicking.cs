/*
 * A pounce skill whose hit deals skill damage and then applies the poison debuff a configured
 * number of times. InitParams supplies the base pounce's timing. OnHit runs at the hit moment and
 * calls AddFlowerPoisonBuff once for each count.
 */
using UnityEngine;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能：飞花摘叶
    /// </summary>
    public class SkillFlyingFlowerPicking : SkillTemplatePounce
    {
        protected override void InitParams()
        {
            // Float config times are rounded to integers for the base class.
            m_nTimeBlinkPre = MathUtility.RoundToInt(Config.ValueFloatArray[0]);
            m_nTimeBlinkPost = MathUtility.RoundToInt(Config.ValueFloatArray[1]);
            m_nTimeAttackPoint = MathUtility.RoundToInt(Config.ValueFloatArray[2]);
        }

        protected override void OnHit()
        {
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, Config.HurtType);
            int nAttachCount = Config.ValueIntArray[0];
            // A count of 0 or less applies no buff; a count of 3 calls AddBuffBySkill three times.
            for (int i = 0; i < nAttachCount; i++)
            {
                AddFlowerPoisonBuff(Target);
            }
        }

        public void AddFlowerPoisonBuff(Actor target)
        {
            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                // ValueIntArray[1] of 10 gives a ratio of -0.1, and ValueIntArray[2] sets the
                // lifetime.
                stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[1] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }
    }
}
