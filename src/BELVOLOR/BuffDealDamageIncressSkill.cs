/*
 * Adds extra damage to the owner's skill hits. Each active stack contributes RoundToInt(hit *
 * fDamageModifyRatio), and the contributions are summed. Hits of any other source return 0 before
 * the stack list is read.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 增伤Buff(额外伤害增加)
    /// </summary>
    public class BuffDealDamageIncressSkill : BaseBuff
    {
        public override int OnDealDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            // Skill and SkillCrit both qualify. Attack hits, including AttackCrit, get no bonus
            // from this buff.
            if (hurtBy != EHurtBy.Skill && hurtBy != EHurtBy.SkillCrit)
                return 0;
            int cnt = m_BuffStackDataList == null ? 0 : m_BuffStackDataList.Count;
            int extraDamage0 = 0;
            for (int n = 0; n < cnt; n++)
            {
                BuffStackData stackData = m_BuffStackDataList[n];
                if (stackData.bStop)
                    continue;

                float fRatio = stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio);
                int damage0 = MathUtility.RoundToInt(nHurtValue * fRatio);
                extraDamage0 += damage0;
            }
            return extraDamage0;
        }

        public override string ToDescription()
        {
            return "特殊-技能额外伤害 效果";
        }
        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("[技能伤害]造成额外{0}%伤害",
                stackData.GetExtraParam(EStackFloatParam.fDamageModifyRatio) * 100);
        }
    }
}
