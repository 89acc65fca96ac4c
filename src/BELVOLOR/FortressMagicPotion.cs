/*
 * On each WorldStarted gameplay message received between OnActivate and OnDeactivate, this skill
 * adds ValueIntArray[0] extra energy through the owner's team.
 */
using MMLib;

namespace BELVOLOR
{
	public class FortressMagicPotion : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.WorldStarted)
                return;

            // Every WorldStarted received while subscribed adds the amount again.
            m_Owner.Team.AddExtraEnergyValue(Config.ValueIntArray[0]);
        }
    }
}
