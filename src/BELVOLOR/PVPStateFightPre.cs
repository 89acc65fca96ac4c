/*
 * PVP fight-prep state that, on entry, starts battle music, sets both teams' AI to FightAssembly
 * and marks itself finished at once, so the machine leaves it on the next key-frame check.
 */
using UnityEngine;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    public class PVPStateFightPre : GameplayStateFightPre
    {
        public enum EState
        {
            Penging = 0,
            Enter,
            Cooldown,
            Exit,
        }

        private EState m_State;

        protected const int COOLDOWN_MAX_TIME = 3000;
        protected const int COOLDOWN_INTERVAL_TIME = 1000;

        protected int m_nElapsedTimer;
        protected int m_nIntervalTimer;

        public override void OnEnter()
        {
            base.OnEnter();
            m_State = EState.Enter;
            
            HUSingleton<AudioManager>.Instance.PlayBGM((int)EAudioID.BGM_BATTLE);

            // Called directly on entry, so the teams assemble without any countdown.
            OnCooldownFinish();
            IsFinish = true;
        }

        /// <summary>
        /// Left empty, so nothing in this state happens on key frames.
        /// </summary>
        public override void OnKeyFrame(int nFrameDelta)
        {
            // 以前是PVP准备倒计时为4秒，目前统一为0秒，此函数先保留
        }

        /// <summary>
        /// Virtual so subclasses can change what happens when the prep ends.
        /// </summary>
        protected virtual void OnCooldownFinish()
        {
            HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.FightAssembly);
        }
    }
}
