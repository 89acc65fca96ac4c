/*
 * On each battle tick while active, applies the first configured buff to every actor in the
 * skill's area. It writes the flat value from ValueIntArray[0] into nAttrModifyValue, the same
 * parameter BuffHandOfGod returns from its last active stack. The handler lives on the gameplay
 * message event from activate to deactivate.
 */
using System.Collections.Generic;
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class FortressHandOfGod : BaseSkill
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
                // Other messages return before the area search.
                return;
            }

            IReadOnlyList<Actor> players = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            int nPlayerCount = players.Count;
            for (int i = 0; i < nPlayerCount; i++)
            {
                Actor target = players[i];
                BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                // A null result from AddBuffBySkill skips this target.
                if (buffStackData != null)
                {
                    buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, Config.ValueIntArray[0]);
                    // nIgnoreLifeTime is set to 1 together with a lifetime of 0, as in the other
                    // tick-driven skills here.
                    buffStackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
