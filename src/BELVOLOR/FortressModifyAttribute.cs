/*
 * On each battle tick while active, applies the first configured buff to every actor in the
 * skill's area. The buff is set to change one attribute by both a flat amount and a percentage,
 * for a limited lifetime. ValueIntArray holds the flat amount, the whole-number percentage, the
 * attribute type and the lifetime, in that order.
 */
using System.Collections.Generic;
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class FortressModifyAttribute : BaseSkill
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
                // Non-tick messages return early.
                return;
            }

            IReadOnlyList<Actor> players = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            int nPlayerCount = players.Count;
            for (int i = 0; i < nPlayerCount; i++)
            {
                Actor target = players[i];
                BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                // A null result from AddBuffBySkill leaves this target without parameters.
                if (buffStackData != null)
                {
                    //[magicAttrRecovery]能力回复效率[1]%
                    buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                    // Example: ValueIntArray[1] of 15 becomes a ratio of 0.15.
                    buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                    // A real lifetime is given here and nIgnoreLifeTime is not set.
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                }
            }
        }
    }
}
