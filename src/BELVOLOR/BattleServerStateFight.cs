using MMLib;
using FensaVel.AISystem.FSM;

namespace BELVOLOR
{
    /// <summary>
    /// Server fight whose timeout winner is decided by stats.
    /// </summary>
    public class BattleServerStateFight : PVPStateFight
    {
        /// <summary>
        /// The side with more total damage wins the timeout. On equal damage, higher healing wins;
        /// any other tie goes to time over.
        /// </summary>
        protected override void ProcessWhenTimeOver()
        {
            FightStats now = HUSingleton<WorldManager>.Instance.CurrentFightStats;
            int num = now.GetTotalDamage(true);
            int num2 = now.GetTotalDamage(false);
            if (num > num2)
            {
                m_StateMachine.Trigger<TriggerEnemyClean>();
            }
            else if (num < num2)
            {
                m_StateMachine.Trigger<TriggerTimeOver>();
            }
            else
            {
                int num3 = now.GetTotalHeal(true);
                int num4 = now.GetTotalHeal(false);
                if (num3 > num4)
                {
                    m_StateMachine.Trigger<TriggerEnemyClean>();
                }
                else if (num3 < num2)
                {
                    m_StateMachine.Trigger<TriggerTimeOver>();
                }
                else
                {
                    m_StateMachine.Trigger<TriggerTimeOver>();
                }
            }
        }
    }
}
