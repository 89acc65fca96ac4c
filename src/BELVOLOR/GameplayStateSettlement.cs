/*
 * Settlement state that waits a set time and then fires the settlement event once. OnKeyFrame adds
 * each frame delta to a timer and finishes when the timer reaches the limit. OnExit also fires
 * settlement, so leaving early still settles. The m_bHasTrigger flag, reset on each entry, keeps
 * it from firing twice.
 */
using FensaVel.AISystem.FSM;
using MMLib;

namespace BELVOLOR
{
    public class GameplayStateSettlement : GameplayState
    {
        /// <summary>
        /// Used when no time is passed in; counted in the same units as the nFrameDelta values
        /// added up in OnKeyFrame.
        /// </summary>
        protected const int DEFAULT_SETTLEMENT_TIME = 800;
        protected int m_nSettlementTime;
        protected bool m_bHasTrigger;
        protected int m_nElapsedTimer;

        public GameplayStateSettlement() : base()
        {
            // With the default of 800 and deltas of 50, settlement fires on the 16th key frame (16
            // × 50 = 800).
            m_nSettlementTime = DEFAULT_SETTLEMENT_TIME;
        }

        public GameplayStateSettlement(int nSettlementTime) : base()
        {
            m_nSettlementTime = nSettlementTime;
        }

        public override void OnEnter()
        {
            base.OnEnter();
            m_nElapsedTimer = 0;
            m_bHasTrigger = false;

            // Zero or a negative time finishes at once. OnKeyFrame then returns early, so
            // settlement fires only from OnExit.
            if (m_nSettlementTime <= 0)
            {
                IsFinish = true;
            }
        }

        public override void OnExit()
        {
            base.OnExit();
            // Makes sure settlement fires even if the state is left before the timer runs out; the
            // flag stops a second event after a normal timeout.
            TriggerSettlement();
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            if(IsFinish)
            {
                return;
            }

            m_nElapsedTimer += nFrameDelta;
            // Uses >= so an overshoot still fires; 780 plus a delta of 50 gives 830, which
            // triggers.
            if(m_nElapsedTimer >= m_nSettlementTime)
            {
                TriggerSettlement();
                IsFinish = true;
            }
        }

        private void TriggerSettlement()
        {
            if(m_bHasTrigger)
            {
                return;
            }
            // Set before the callbacks run, so a re-entrant call from a handler returns early.
            m_bHasTrigger = true;

            OnSettlementEvent();
            HUSingleton<WorldManager>.Instance.NotifyGameplayMsgEvent(EGamplayMsg.FightSettlement);
        }

        /// <summary>
        /// Hook for subclasses; it runs before the FightSettlement message is sent.
        /// </summary>
        protected virtual void OnSettlementEvent()
        {

        }
    }
}
