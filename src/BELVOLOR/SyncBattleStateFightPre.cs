/*
 * Runs a countdown driven by key frames before a sync battle fight starts. OnEnter arms the state
 * and plays music. Each key frame then moves Enter to Cooldown and shows the Ready text, counts
 * the cooldown down by the frame delta, and when it runs out tells the team AI to start fighting
 * and moves to Exit. The Exit frame marks the state finished, resets it to Penging and shows Go.
 */
using MMLib;
namespace BELVOLOR
{
    public class SyncBattleStateFightPre : GameplayStateFightPre
    {
        public enum EState
        {
            Penging,
            Enter, 
            Cooldown,
            Exit,
        }

        private EState m_State = EState.Penging;

        protected const int COOLDOWN_MAX_TIME = 3000;
        protected const int COOLDOWN_INTERVAL_TIME = 1000;

        protected int m_nElapsedTimer = 0;
        protected int m_nIntervalTimer = 0;

        protected TextEntity m_ReadyTextEntity;


        public override void OnEnter()
        {
            base.OnEnter();
            m_State = EState.Enter;

            HUSingleton<AudioManager>.Instance.PlayBGM(1102);
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            if (m_State == EState.Enter)
            {
                m_State = EState.Cooldown;
                m_nElapsedTimer = COOLDOWN_MAX_TIME;
                m_nIntervalTimer = 0;

                NotifyUIMessage(m_nElapsedTimer);
                NotifyUIMessageBegin();
            }
            else if (m_State == EState.Cooldown)
            {
                // The zero check runs before subtracting, so finishing takes one extra frame: with
                // a delta of 100 the timer reaches 0 after 30 cooldown frames, and the 31st frame
                // calls OnCooldownFinish.
                if (m_nElapsedTimer <= 0)
                {
                    OnCooldownFinish();
                    m_State = EState.Exit;
                    return;
                }

                // Because the check is strict and the interval grows only after it, a delta of 100
                // gives the first report on the 12th cooldown frame, when the interval is 1100,
                // and leaves 100 carried over.
                if (m_nIntervalTimer > COOLDOWN_INTERVAL_TIME)
                {
                    m_nIntervalTimer -= COOLDOWN_INTERVAL_TIME;
                    NotifyUIMessage(m_nElapsedTimer);
                }

                m_nElapsedTimer -= nFrameDelta;
                m_nIntervalTimer += nFrameDelta;
            }
            else if (m_State == EState.Exit)
            {
                IsFinish = true;
                // Resetting to Penging stops later key frames from repeating the exit work until
                // OnEnter runs again.
                m_State = EState.Penging;
                NotifyUIMessageFinish();
            }
        }

        protected virtual void OnCooldownFinish()
        {
            // 通知队伍ai, 进入战斗状态
            HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.FightAssembly);
        }

        protected void NotifyUIMessageBegin()
        {
            m_ReadyTextEntity = HUSingleton<UIManager>.Instance.PopUpStatusText(null, "Ready...",
                color: UnityEngine.Color.white, size: 40,
                duration: 1f, delay: 0.2f, stay: 5f,
                moveType: ETextMoveType.Center);
        }

        protected void NotifyUIMessageFinish()
        {
            // Force-stops the Ready text if it is still showing before Go pops up.
            if(m_ReadyTextEntity != null)
            {
                m_ReadyTextEntity.ForceStop = true;
            }
            HUSingleton<UIManager>.Instance.PopUpStatusText(null, "Go",
                color: UnityEngine.Color.white, size: 40,
                duration: 1f, delay: 0.2f, stay: 0.3f,
                moveType: ETextMoveType.Center);
        }

        protected void NotifyUIMessage(int nRemainTime)
        {
        }
    }
}
