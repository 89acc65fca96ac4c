/*
 * On each battle tick while active, schedules a delayed strike through FrameTimerManager. When the
 * strike fires, every actor then in the area gets the first configured buff with a set lifetime
 * and takes pure skill damage equal to a percentage of max HP. The area is searched when the timer
 * fires, not when the tick arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class FortressHeavenThunder : BaseSkill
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

            // ValueIntArray[0] is passed as the timer delay. Deactivating unsubscribes the handler
            // but does not cancel a strike that is already scheduled.
            HUSingleton<FrameTimerManager>.Instance.Invoke(Config.ValueIntArray[0], DoImpact);
        }

        void DoImpact(object userData)
        {
            IReadOnlyList<Actor> players = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            int nPlayerCount = players.Count;
            for (int i = 0; i < nPlayerCount; i++)
            {
                Actor target = players[i];
                BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (buffStackData != null)
                {
                     // Unlike the other tick skills here, the buff gets a lifetime from
                     // ValueIntArray[1] and nIgnoreLifeTime is not set.
                     buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }

                // Example: MaxHP 2000 with ValueIntArray[2] of 10 gives 200. The damage uses the
                // config's HurtType and PureDamage.
                int nHurtValue = MathUtility.RoundToInt(target.Attr.MaxHP * Config.ValueIntArray[2] * 0.01f);
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, nHurtValue, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.PureDamage);
            }
        }
    }
}
