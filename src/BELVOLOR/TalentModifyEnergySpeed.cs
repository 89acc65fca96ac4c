/*
 * On GameReady, raises the energy recovery speed of the owner's team rather than buffing actors in
 * an area.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 被动加成
    /// </summary>
    public class TalentModifyEnergySpeed : SkillPetTalentTemplate
    {
        public override void OnActivate()
        {
            base.OnActivate();

            WorldManager.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            WorldManager.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.GameReady) return;

            // Converts the ratio back to a whole percent, for example 0.25 × 100 = 25.
            // m_Owner.Team must exist by GameReady.
            int nRoundValue = MathUtility.RoundToInt(ExtraRatio * 100f);
            m_Owner.Team.AddExtraEnergyRecoverySpeed(nRoundValue);
        }
    }
}
