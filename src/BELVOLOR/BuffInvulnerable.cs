/*
 * Makes the owner invulnerable while active. Start disables the BeAttack ability and enables
 * ControllImmune status, and stop reverses both. The two calls in each method must stay mirrored
 * so neither flag is left set.
 */
namespace BELVOLOR
{
    /// <summary>
    /// buff(无敌类)
    /// 无敌
    /// </summary>
    public class BuffInvulnerable : BaseBuff
    {
        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);

            m_Owner.Attr.DisableAbility(EAbilityFlag.BeAttack);
            // Control immunity is raised together with the attack block, so the owner also resists
            // control statuses.
            m_Owner.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);

            m_Owner.Attr.EnableAbility(EAbilityFlag.BeAttack);
            m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
        }

        public override string ToDescription()
        {
            return "通用-无敌 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("激活 [无敌] 状态");
        }
    }
}
