/*
 * Freezes the owner. Start disables the move, attack, skill and rotate abilities and sets global
 * animation speed to 0. Stop re-enables the same four abilities and sets speed back to 1. Any
 * ability added on one side must be added on the other, or it stays disabled after the freeze.
 */
namespace BELVOLOR
{
    /// <summary>
    /// buff(冰冻类) 特殊
    /// 激活冻结状态
    /// valueIntArray[0] 动画暂停类型
    /// </summary>
    public class BuffFrostbite : BaseBuff
    {
        protected EAnimType m_PauseAnim;

        protected override void OnStartBuffInternal(BuffStackData buffStackData)
        {
            base.OnStartBuffInternal(buffStackData);

            m_Owner.Attr.DisableAbility(EAbilityFlag.Move);
            m_Owner.Attr.DisableAbility(EAbilityFlag.Attack);
            m_Owner.Attr.DisableAbility(EAbilityFlag.Skill);
            m_Owner.Attr.DisableAbility(EAbilityFlag.Rotate);

            // Speed 0 halts the owner's animation playback for the whole freeze.
            m_Owner.SetGlobalAnimSpeed(0);
        }

        protected override void OnStopBuffInternal(BuffStackData buffStackData)
        {
            base.OnStopBuffInternal(buffStackData);

            m_Owner.Attr.EnableAbility(EAbilityFlag.Move);
            m_Owner.Attr.EnableAbility(EAbilityFlag.Attack);
            m_Owner.Attr.EnableAbility(EAbilityFlag.Skill);
            m_Owner.Attr.EnableAbility(EAbilityFlag.Rotate);

            // Speed is reset to the fixed value 1, not to whatever it was when the freeze began.
            m_Owner.SetGlobalAnimSpeed(1);
        }

        public override string ToDescription()
        {
            return "通用-冰冻 效果";
        }

        public override string ToDescription(BuffStackData stackData)
        {
            return string.Format("激活 [冰冻] 状态: 不可移动/普攻/技能/旋转");
        }
    }
}
