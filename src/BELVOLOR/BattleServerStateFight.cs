/*
 * Decides the winner when a battle-server fight runs out of time, using the current fight stats.
 */
using MMLib;
using FensaVel.AISystem.FSM;

namespace BELVOLOR
{
    public class BattleServerStateFight : PVPStateFight
    {
        protected override void ProcessWhenTimeOver()
        {
            // Higher total damage from team A (true) fires TriggerEnemyClean, which treats it as a
            // win. Higher damage from team B fires TriggerTimeOver.
            FightStats now = HUSingleton<WorldManager>.Instance.CurrentFightStats;
            int teamADamage = now.GetTotalDamage(true);
            int teamBDamage = now.GetTotalDamage(false);
            if (teamADamage > teamBDamage)
            {
                m_StateMachine.Trigger<TriggerEnemyClean>();
            }
            else if (teamADamage < teamBDamage)
            {
                m_StateMachine.Trigger<TriggerTimeOver>();
            }
            else
            {
                // Only used when damage ties. If team A has more total healing, it wins. Every
                // other outcome, including a full tie, ends in TriggerTimeOver. For example,
                // damage 500 to 500 with heal 300 to 200 gives EnemyClean.
                int teamAHeal = now.GetTotalHeal(true);
                int teamBHeal = now.GetTotalHeal(false);
                if (teamAHeal > teamBHeal)
                {
                    m_StateMachine.Trigger<TriggerEnemyClean>();
                }
                else if (teamAHeal < teamBDamage)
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
