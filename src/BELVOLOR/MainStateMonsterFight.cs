/*
 * Main-flow fight state for monster and boss battles. On entry it reads the main blackboard: a
 * pending boss-ready flag is consumed and turned into a boss fight with the teams assembled,
 * otherwise the host team goes to manual skill mode. The boss flag also enables the fight timer
 * and, each key frame, the skill tutorial trigger. Leaving a boss fight marks WorldInfo as after
 * the boss fight and clears the flag.
 */
using UnityEngine;

using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class MainStateMonsterFight : GameplayStateFight
    {
        private GPMainBlackboard m_Blackboard; // 不知道为什么放到父类中会出问题，交出默认构造函数不能满足编译

        /// <summary>
        /// Fight stats are not refreshed in this state.
        /// </summary>
        public override bool ShouldRefreshFightStats()
        {
            return false;
        }

        public override void OnEnter()
        {
            HUSingleton<CameraManager>.Instance.ChangeState(ECameraState.Fighting);
            // Fetched on every entry; OnKeyFrame and OnExit use it, so they depend on OnEnter
            // having run first.
            m_Blackboard = m_StateMachine.BlackBoard.GetInfo<GPMainBlackboard>("GPMainBlackboard");

            // IsBossFightReady is a one-shot flag: it is cleared here and turned into
            // IsBossFighting, so it must be set again before the next boss fight.
            if (m_Blackboard.IsBossFightReady)
            {
                m_Blackboard.IsBossFightReady = false;
                m_Blackboard.IsBossFighting = true;
                HUSingleton<TeamManager>.Instance.ChangeTeamAIState(ETeamAIType.FightAssembly);
            }
            else
            {
                HUSingleton<TeamManager>.Instance.HostTeam.ChangeMemberSkillAIMode(ESkillAIMode.Manul);
            }

            m_bEnableTimer = m_Blackboard.IsBossFighting; // Boss才开启计时

            HUSingleton<TeamManager>.Instance.HostTeam.EnableIncressEnergy = true;
            HUSingleton<TeamManager>.Instance.HostTeam.InitEnergyValue(true, true);

            HUSingleton<TeamManager>.Instance.EnemyTeam.EnableIncressEnergy = true;
            HUSingleton<TeamManager>.Instance.EnemyTeam.InitEnergyValue(true, true);

            // Called last, so the base entry runs after the timer flag and both teams' energy
            // settings are applied.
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

            // Clearing IsBossFighting makes the next entry a monster fight unless the ready flag
            // is set again.
            if (m_Blackboard.IsBossFighting)
            {
                m_StateMachine.BlackBoard.GetInfo<WorldInfo>("WorldInfo").State = EGameplayState.Main_FightBossPost;
                m_Blackboard.IsBossFighting = false;
            }
        }
    }
}
