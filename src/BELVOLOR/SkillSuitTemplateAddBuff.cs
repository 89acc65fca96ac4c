/*
 * Template for passives that place one buff on their own owner when AfterLoadSceneBeforeBetween
 * arrives while the skill is active; subclasses then fill in the new stack's values.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillSuitTemplateAddBuff : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            // The WorldManager event is subscribed only between activation and deactivation.
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.AfterLoadSceneBeforeBetween)
                return;
            BuffStackData newStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this,
                Config.BuffArray[0]);
            if (newStackData != null)
            {
                // Runs only when the buff was actually added.
                ProcessBuffInternal(newStackData);
            }
        }

        protected virtual void ProcessBuffInternal(BuffStackData stackData)
        {
        }
    }
}
