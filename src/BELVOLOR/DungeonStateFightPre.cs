/*
 * Holds the pre-fight phase for a fixed key-frame countdown. It then puts the teams' AI into
 * assembly-fight mode and marks the state finished so the owner can move on.
 */
using UnityEngine;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    public class DungeonStateFightPre : GameplayStateFightPre
    {
        protected bool m_bCooldown;
        protected const int COOLDOWN_MAX_TIME = 100;
        protected int m_nCooldownTimer;

        public override void OnEnter()
        {
            base.OnEnter();
            m_bCooldown = true;
            m_nCooldownTimer = COOLDOWN_MAX_TIME;
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            if (m_bCooldown)
            {
                // Example: with frame deltas of 33, the timer goes 100, 67, 34, 1, then -32, and
                // finishes on the fourth key frame.
                m_nCooldownTimer -= nFrameDelta;
                if (m_nCooldownTimer <= 0)
                {
                    OnCooldownFinish();
                }
            }
        }
        protected void OnCooldownFinish()
        {
            m_bCooldown = false;
            m_nCooldownTimer = 0;
            HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.FightAssembly);
            IsFinish = true;
        }

    }
}
