/*
 * Cancels incoming final damage while the buff is active. When the damage is positive, the first
 * stack with neither bStop nor bNextStop set is marked bNextStop and the hit becomes 0. Otherwise
 * the damage passes through unchanged.
 */
namespace BELVOLOR {
    //巨龙之焰
    public class BuffDragonFire : BaseBuff {
        public override int OnTakeDamageFinnal(Actor caster, Actor target,
        int nFinalHurtValue, EHurtType hurtType, EHurtBy hurtBy) {
            if (nFinalHurtValue <= 0 || !this.m_bActive) {
                return nFinalHurtValue;
            }
            if (this.m_BuffStackDataList == null || this.m_BuffStackDataList.Count <= 0) {
                return nFinalHurtValue;
            }
            int kCount = this.m_BuffStackDataList.Count;
            for (int i = 0; i < kCount; i++) {
                BuffStackData data = this.m_BuffStackDataList[i];
                if (!data.bStop && !data.bNextStop) {
                    // Marked stacks are skipped by later hits.
                    data.bNextStop = true;
                    return 0;
                }
            }
            return nFinalHurtValue;
        }
    }
}
