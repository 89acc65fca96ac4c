namespace BELVOLOR
{
    /// <summary>
    /// 寄生种子: 
    /// </summary>
    public class BuffLeechSeed : BaseBuff
    {
        /// <summary>
        /// 标识 一定要相同
        /// </summary>
        public const string BUFF_DAMAGE_FLAG = "Damage_BuffLeechSeed";

        /// <summary>
        /// 执行 Buff 的 施法者 可能为 null ， 需要额外 检查
        /// 造成 伤害 的施法者 不一定为 Buff 的 施放者
        /// 所以需要用一个单内部变量进行保存
        /// </summary>
        protected bool m_bHasAddEvent;
        protected bool m_bStartBuff;

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);
        }

        /// <summary>
        /// Each interval deals damage from the stack's Source, not the buff owner. It is tagged
        /// with BUFF_DAMAGE_FLAG so SkillLeechSeed can recognise it and turn it into healing.
        /// </summary>
        protected override void OnIntervalKeyFrame(BuffStackData buffStackData)
        {
            base.OnIntervalKeyFrame(buffStackData);

            EHurtType hurtType = (EHurtType)buffStackData.GetExtraParam(EStackIntParam.nHurtTypeValue);
            int hurtPercent = buffStackData.GetExtraParam(EStackIntParam.nHurtPercent);

            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(buffStackData.Source, m_Owner, hurtPercent, hurtType, EHurtBy.Buff, BUFF_DAMAGE_FLAG);
        }
    }
}
