/*
 * Passive that acts once per battle-start message. Every actor in the area receives BuffArray[0]
 * with a damage ratio of ValueIntArray[0] percent for ValueIntArray[1]. If an enemy team exists
 * and has a member of actor type ValueIntArray[2], the owner also gets an attribute ratio buff.
 * That buff uses ValueIntArray[3] percent on attribute type ValueIntArray[4].
 */
using MMLib;
using System.Collections.Generic;
using UnityEngine;

namespace BELVOLOR
{
	//复仇之心
	public class SkillHeartOfRevenge : BaseSkill
	{
        public override void OnActivate()
		{
			base.OnActivate();

            // Subscribed only while active, so battle start is missed if the skill is inactive
            // then.
            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

		public override void OnDeactivate()
		{
			base.OnDeactivate();

            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        public void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.BattleStart)
            {
                return;
            }

            List<Actor> allPlayers = MMLib.HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, this.Config.AreaData);
            foreach (Actor tAP in allPlayers)
            {
                BuffStackData spBuffStackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, tAP, this, this.Config.BuffArray[0]);
                if (spBuffStackData != null)
                {
                    // Converts a percentage into a ratio, so 15 becomes 0.15.
                    spBuffStackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, this.Config.ValueIntArray[0] * 0.01f);
                    spBuffStackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[1]);
                }
            }

            BaseTeam enemyTeam = MMLib.HUSingleton<TeamManager>.Instance.GetEnemyTeam(m_Owner);
            // With no enemy team the conditional self-buff is skipped.
            if (enemyTeam != null)
            {
                if (enemyTeam.HasSpecificMember((EActorType)this.Config.ValueIntArray[2], true))
                {
                    BuffStackData spBuffStackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, this.Config.BuffArray[1]);
                    if (spBuffStackData != null)
                    {
                        // Only the ratio changes the attribute; the flat part is zeroed and the
                        // lifetime is set to 0.
                        spBuffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                        spBuffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, this.Config.ValueIntArray[3] * 0.01f);
                        spBuffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, this.Config.ValueIntArray[4]);
                        spBuffStackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                    }
                }
            }
        }

    }
}
