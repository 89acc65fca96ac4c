/*
 * Deals periodic true damage to the buff's owner: once when a stack starts and again on each
 * interval key frame, both through ProcessDamage. ProcessDamage reads the hurt type and optional
 * extra damage-behaviour flags from the stack, gets the amount from the overridable
 * CalculatePureDamage, and passes it to DamageManager.DoHurt. The stack's Source is the attacker
 * and the owner is the victim. The base amount is a percentage of the owner's current or maximum
 * HP, chosen per stack.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 持续真实伤害
    /// </summary>
    public class BuffContinuedPureDamage : BaseBuff
    {
        /// <summary>
        /// 开始Buff
        /// </summary>
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
            // Damage lands as soon as the stack starts, so a stack that ends before its first
            // interval still hits once.
            ProcessDamage(buffStackData);
        }
        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);
            ProcessDamage(buffStackData);
        }
        private void ProcessDamage(BuffStackData buffStackData)
        {
            EHurtType eHurtType = (EHurtType)buffStackData.GetExtraParam(EStackIntParam.nHurtTypeValue);
            int nHurtValue = CalculatePureDamage(buffStackData);
            EDamageBehaviour eDamageBehaviour = EDamageBehaviour.PureDamage;
            int nDamageBehaviour = buffStackData.GetExtraParam(EStackIntParam.nDamageBehaviour);
            if(nDamageBehaviour > 0)
            {
                // Configured flags are OR-ed onto PureDamage, so the PureDamage bit is always
                // kept. Zero or negative values leave plain PureDamage.
                eDamageBehaviour = EDamageBehaviour.PureDamage | (EDamageBehaviour)nDamageBehaviour;
            }
            HUSingleton<DamageManager>.Instance.DoHurt(buffStackData.Source, m_Owner, nHurtValue, eHurtType, EHurtBy.Buff, eDamageBehaviour);
        }
        protected virtual int CalculatePureDamage(BuffStackData buffStackData)
        {
            int nHurtPercent = buffStackData.GetExtraParam(EStackIntParam.nHurtPercent);
            int nIsBasedHP = buffStackData.GetExtraParam(EStackIntParam.nExtraValue1);
            // nExtraValue1 equal to 1 selects current HP, and any other value selects MaxHP.
            // Example: MaxHP 2000 with nHurtPercent 5 gives RoundToInt(100.0) = 100.
            if(nIsBasedHP == 1)
                return MathUtility.RoundToInt(m_Owner.Attr.HP * nHurtPercent * 0.01f);
            return MathUtility.RoundToInt(m_Owner.Attr.MaxHP * nHurtPercent * 0.01f);
        }

        public override string ToDescription()
        {
            return "通用-持续真实伤害 效果";
        }
        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("每隔 {0}ms 造成 基于{1}的 {2}% 的 {3} [ 真实伤害 ]",
                Config.Interval,
                stackData.GetExtraParam(EStackIntParam.nExtraValue1) == 1? "当前血量" : "最大血量",
                stackData.GetExtraParam(EStackIntParam.nHurtPercent),
                ((EHurtType)stackData.GetExtraParam(EStackIntParam.nHurtTypeValue)).ToDescription());
        }
    }
}
