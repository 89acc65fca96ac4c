/*
 * A skill that reacts to each battle tick while it is active. On each tick it applies a configured
 * buff to every actor in its area and raises its team's energy recovery. Activation subscribes the
 * handler to the world's gameplay message event and deactivation removes it, so the two calls must
 * stay paired.
 */
using System.Collections.Generic;
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class FortressAmplifier : BaseSkill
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
            // Every other gameplay message is ignored, so the area search and energy gain happen
            // once per tick.
            if (msg != EGamplayMsg.BattleTick)
            {
                return;
            }

            IReadOnlyList<Actor> players = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            int nPlayerCount = players.Count;

            for (int i = 0; i < nPlayerCount; i++)
            {
                Actor target = players[i];
                BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                // AddBuffBySkill can return null, and in that case this target gets no parameters.
                if (buffStackData != null)
                {
                    // The flat value from ValueIntArray[0] is negated and the ratio is forced to
                    // 0, so only that flat amount applies. ValueIntArray[1] selects the attribute
                    // type.
                    buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[0]);
                    buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0);
                    buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                    buffStackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }

            // Energy recovery is added once per tick for the team, after the loop, no matter how
            // many actors were found.
            m_Owner.Team.AddEnergyRecoveryPer(Config.ValueIntArray[2]);
        }
    }
}
