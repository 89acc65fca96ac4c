/*
 * Watches HP changes of every actor through the ActorManager. The first time a living, non-invoked
 * ally of the owner drops below a percent threshold, that ally gets a damage-ratio buff and a
 * strong dispel of its debuffs. m_HasTriggerList records who has been helped, so each ally is
 * served once. Cleanup empties it, except on a BeBreak cleanup, which keeps the record.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class SkillFrozenHeartsAsylum : BaseSkill
    {
        /// <summary>
        /// An actor is added only when the buff is actually applied.
        /// </summary>
        protected HashSet<Actor> m_HasTriggerList = new HashSet<Actor>();

        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<ActorManager>.Instance.OnChangeHPEvent += OnChangeHP;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<ActorManager>.Instance.OnChangeHPEvent -= OnChangeHP;
        }

        protected void OnChangeHP(Actor actor)
        {
            if (m_Owner.IsLogicDeath()) return;
            if (actor.IsLogicDeath()) return;
            if (actor.CampType != m_Owner.CampType) return;
            if (actor.UnitTargetType == EUnitTargetType.Invoked) return;
            if (m_HasTriggerList.Contains(actor)) return;
            // The float cast avoids integer division: HP 2500 of MaxHP 10000 gives 25, which is
            // below a ValueIntArray[0] threshold of 30.
            float selfHPPercent = (float)actor.Attr.HP / actor.Attr.MaxHP * 100;
            if (selfHPPercent < Config.ValueIntArray[0])
            {
                BuffStackData buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, actor, this, Config.BuffArray[0]);
                if (buff != null)
                {
                    buff.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[1] * 0.01f);
                    buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
                    m_HasTriggerList.Add(actor);
                }

                // The dispel runs even when the buff fails. In that case the actor is not
                // recorded, so a later HP change can trigger the dispel again.
                actor.Buff.StrongDispelBuffByStatus(EBuffStatus.Debuff);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            if (reason == ECleanupReason.BeBreak) return;
            m_HasTriggerList.Clear();
        }
    }
}
