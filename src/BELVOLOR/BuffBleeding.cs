/*
 * Deals damage on each interval tick: the amount is the stack's nHurtPercent, the type is cast
 * from nHurtTypeValue, and the damage is credited to the stack's Source with EHurtBy.Buff.
 */
using MMLib;

namespace BELVOLOR
{
    public class BuffBleeding : BaseBuff
    {

        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);
            int value = buffStackData.GetExtraParam(EStackIntParam.nHurtPercent);
            EHurtType hurtType = (EHurtType)buffStackData.GetExtraParam(EStackIntParam.nHurtTypeValue);
            HUSingleton<DamageManager>.Instance.DoHurt(buffStackData.Source, m_Owner, value, hurtType, EHurtBy.Buff, "None", EDamageBehaviour.None);
        }

        public override string ToDescription()
        {
            return "通用-流血 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            // Config.Interval is shown in milliseconds, the unit the description gives for it.
            return string.Format("每隔 {0}ms 造成 {1}% 的 {2}", Config.Interval, stackData.GetExtraParam(EStackIntParam.nHurtPercent), ((EHurtType)stackData.GetExtraParam(EStackIntParam.nHurtTypeValue)).ToDescription());
        }
    }
}
