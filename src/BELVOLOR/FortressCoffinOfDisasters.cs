/*
 * On each battle tick while active, applies the first configured buff to every actor in the
 * skill's area and sets it to change one attribute by a percentage. The handler is subscribed on
 * activate and unsubscribed on deactivate.
 */
using System.Collections.Generic;
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class FortressCoffinOfDisasters : BaseSkill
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
            // Non-tick messages return at once, so the area search runs only on ticks.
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
                // A null result from AddBuffBySkill skips the setup for that target.
                if (buffStackData != null)
                {
                    // ValueIntArray[0] is stored as the attribute type value.
                    buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[0]);
                    // ValueIntArray[1] is a whole-number percentage: 25 becomes a ratio of 0.25.
                    buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    // Sets nIgnoreLifeTime to 1 together with a lifetime of 0.
                    buffStackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
