/*
 * Reacts to the death of an allied hero. While the owner is alive, every other actor in the
 * skill's area receives three configured buffs. The first raises gained energy recovery, and the
 * second and third lower the recovery efficiency of configured attributes. The handler listens to
 * ActorManager's death event from activate to deactivate. BuffArray needs three entries, and
 * ValueIntArray holds percentages at 0, 1 and 3 and attribute type values at 2 and 4.
 */
using System.Collections.Generic;
using UnityEngine;
using UE = UnityEngine;
using MMLib;

namespace BELVOLOR
{
    public class FortressComradeHelmet : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent += OnActorDeathHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent -= OnActorDeathHandler;
        }

        protected void OnActorDeathHandler(Actor actor)
        {
            // A dead owner triggers nothing, even when an ally dies.
            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            // Deaths of non-hero units are ignored.
            if (actor.UnitTargetType != EUnitTargetType.Hero)
            {
                return;
            }

            // Enemy deaths are ignored; only the owner's own camp counts.
            if (actor.CampType != m_Owner.CampType)
            {
                return;
            }

            IReadOnlyList<Actor> players = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            int nPlayerCount = players.Count;
            for (int i = 0; i < nPlayerCount; i++)
            {
                Actor target = players[i];
                // The dead hero is skipped even if the area search still returns it.
                if (target == actor)
                {
                    continue;
                }

                //获得的[能量回复值]提高[0]%
                BuffStackData buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (buffStackData != null)
                {
                    // Example: ValueIntArray[0] of 20 becomes a ratio of 0.2.
                    buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] * 0.01f);
                    buffStackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }

                //[targetAttriType]能力回复效率减少[0]%
                buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[1]);
                if (buffStackData != null)
                {
                    // Example: ValueIntArray[1] of 30 becomes a ratio of 0.3.
                    buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    // The second and third buffs set the flat part to 0, so only the percentage
                    // applies. Unlike the first buff, they do not set nIgnoreLifeTime.
                    buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }

                //[magicAttrRecovery]能力回复效率减少[0]%
                buffStackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[2]);
                if (buffStackData != null)
                {
                    buffStackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[3] * 0.01f);
                    buffStackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    buffStackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[4]);
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }
    }
}
