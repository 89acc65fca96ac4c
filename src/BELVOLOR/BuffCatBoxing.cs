/*
 * Adds bonus damage and a launch to attack or skill hits for each active stack of this buff.
 * OnDealDamagePost walks the stack list and rolls a chance for each stack. When the roll succeeds
 * it lifts the target through its Drag component and adds a share of the original hit to the
 * returned extra damage. The skill that applies the buff fills the stack parameters this method
 * reads.
 */
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// Buff：特殊-猫猫拳 效果
    /// </summary>
    public class BuffCatBoxing : BaseBuff
    {
        public override int OnDealDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            // Only attack and skill damage qualify; any other source returns zero extra damage.
            if (!BuffUtility.IsSkillHurt(hurtBy) && !BuffUtility.IsAttackHurt(hurtBy)) return 0;
            // A null stack list counts as zero stacks, so the loop is skipped and 0 is returned.
            int nStackCount = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int nExtraHurtValue = 0;
            for (int i = 0; i < nStackCount; i++)
            {
                BuffStackData ownerStackData = m_BuffStackDataList[i];
                if (ownerStackData.bStop) continue;
                int nRate = ownerStackData.GetExtraParam(EStackIntParam.nExtraValue1);
                // Example: a base of 20 and a bonus of 15 give 35 when the caster's armour is
                // strictly higher than the target's. Equal armour gets no bonus.
                if (caster.Attr.Armour > target.Attr.Armour)
                {
                    nRate += ownerStackData.GetExtraParam(EStackIntParam.nExtraValue2);
                }
                // nRandom comes from FastRand(0, 100), and the check nRandom < nRate treats nRate
                // as a percentage. A rate of 0 never triggers.
                int nRandom = RandomMaker.FrameRandomer.FastRand(0, 100);
                if (nRandom < nRate)
                {
                    int nExtraLiftHeight = ownerStackData.GetExtraParam(EStackIntParam.nExtraValue3);
                    int nExtraHorizontalDistance = ownerStackData.GetExtraParam(EStackIntParam.nExtraValue4);
                    int nDuration = ownerStackData.GetExtraParam(EStackIntParam.nExtraValue5);
                    FP fGravity = (FP)ownerStackData.GetExtraParam(EStackFloatParam.fExtraValue1);
                    target.Drag.StartDrag(nExtraLiftHeight, nExtraHorizontalDistance, nDuration, fGravity, 0, EDragType.Launch);

                    float fDamageModifyRatio = ownerStackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);

                    // Example: a 200 hit with a ratio of 0.5 adds 100. Each stack that triggers
                    // adds its own amount to the total.
                    int nDamageValue = MathUtility.RoundToInt(nHurtValue * fDamageModifyRatio);
                    nExtraHurtValue += nDamageValue;
                }
            }
            return nExtraHurtValue;
        }

        public override string ToDescription()
        {
            return "特殊-猫猫拳 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            // The ratio is stored as a fraction, so it is multiplied by 100 to show as a
            // percentage.
            return string.Format("[普通/技能攻击]造成{0}[+{1}]%概率 击飞+额外{2}%物理伤害", 
                stackData.GetExtraParam(EStackIntParam.nExtraValue1), 
                stackData.GetExtraParam(EStackIntParam.nExtraValue2),
                stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100.0f);
        }
    }
}
