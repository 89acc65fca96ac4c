/*
 * On each battle tick while active, applies the first configured buff to every actor in the
 * skill's area and sets it up as a percentage change of one attribute. The attribute type comes
 * from ValueIntArray[0] and the whole-number percentage from ValueIntArray[1]. The handler is
 * attached on activate and detached on deactivate.
 */
using System.Collections.Generic;
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class FortressHolyPendant : BaseSkill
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

        public void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.BattleTick)
            {
                // Any message other than a battle tick is ignored.
                return;
            }

            IReadOnlyList<Actor> players = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            int nPlayerCount = players.Count;

            for (int i = 0; i < nPlayerCount; i++)
            {
                Actor target = players[i];
                BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                // When AddBuffBySkill returns null, this target is left without parameters.
                if (buffStackData != null)
                {
                    buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[0]);
                    // Example: ValueIntArray[1] of 40 becomes a ratio of 0.4.
                    buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    // Uses the same lifetime pair as the coffin skill: ignore flag 1 and lifetime
                    // 0.
                    buffStackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
