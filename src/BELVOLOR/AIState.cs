/*
 * Base state machine state that tracks completion: entering clears IsFinish and exiting sets it,
 * while key-frame and message hooks do nothing until overridden.
 */
using FensaVel.AISystem.FSM;

namespace BELVOLOR
{
    /// <summary>
    /// AI status passed to AIState.OnMessage.
    /// </summary>
    public enum EAIStatus
    {
        None,
    }

    public class AIState : IState
    {
        protected StateMachine m_StateMachine;

        public bool IsFinish { get; protected set; }

        public AIState(StateMachine stateMachine)
        {
            m_StateMachine = stateMachine;
        }

        public virtual void OnEnter()
        {
            IsFinish = false;
        }

        public virtual void OnExit()
        {
            IsFinish = true;
        }

        public virtual void OnKeyFrame(int nFrameDelta)
        {
        }

        /// <summary>
        /// Not virtual, so subclasses cannot react to updates through it.
        /// </summary>
        public void OnUpdate(int nUpdateDelta)
        {

        }

        public virtual void OnMessage(EAIStatus status)
        {
        }
    }
}
