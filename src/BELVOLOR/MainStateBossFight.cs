/*
 * Fight state for the main-stage boss. It shares boss progress through the GPMainBlackboard stored
 * on the state machine's blackboard. On entry, a ready boss fight becomes an active one and team
 * AI switches to fight assembly. Otherwise the host team's skills are set to manual. During the
 * active boss fight, each key frame asks for the skill tutorial. On exit, the world state is
 * marked as after the boss fight and the flag is cleared.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    public class MainStateBossFight : GameplayStateFight
    {
        /// <summary>
        /// Read in OnEnter; OnKeyFrame and OnExit use it, so they rely on OnEnter having run first.
        /// </summary>
        private GPMainBlackboard m_Blackboard;
        public override void OnEnter()
        {
            HUSingleton<CameraManager>.Instance.ChangeState(ECameraState.Fighting);
            m_Blackboard = m_StateMachine.BlackBoard.GetInfo<GPMainBlackboard>("GPMainBlackboard");

            if (m_Blackboard.IsBossFightReady)
            {
                // Ready is used up here, so a later entry without a new ready flag takes the
                // manual-skill branch.
                m_Blackboard.IsBossFightReady = false;
                m_Blackboard.IsBossFighting = true;
                HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.FightAssembly);
            }
            else
            {
                HUSingleton<TeamManager>.Instance.HostTeam.ChangeMemberSkillAIMode(ESkillAIMode.Manul);
            }

            // The fight timer runs only during a boss fight; normal fights in this state have no
            // timer.
            m_bEnableTimer = m_Blackboard.IsBossFighting;
            HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = true;
            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(false, false);
            HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = true;
            HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(false, false);

            // The base runs last, after the camera, AI, timer and energy setup.
            base.OnEnter();
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            if (m_Blackboard.IsBossFighting)
            {
                HUSingleton<TutorialHelper>.Instance.TriggerSkillOperationTeach();
            }
        }
    
        public override void OnExit()
        {
            base.OnExit();
            // Only an active boss fight moves WorldInfo to Main_FightBossPost; ordinary fights
            // leave the world state alone.
            if (m_Blackboard.IsBossFighting)
            {
                m_StateMachine.BlackBoard.GetInfo<WorldInfo>("WorldInfo").State = EGameplayState.Main_FightBossPost;

                m_Blackboard.IsBossFighting = false;
            }
        }
    }
}
