/*
 * On each battle tick while active, raises the owner team's extra energy recovery speed by
 * ValueIntArray[0]. The subscription lasts from activate to deactivate, and non-tick messages are
 * ignored.
 */
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class FortressMagicWand : BaseSkill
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
            if (msg != EGamplayMsg.BattleTick)
            {
                return;
            }

            m_Owner.Team.AddExtraEnergyRecoverySpeed(Config.ValueIntArray[0]);
        }
    }
}
