/*
 * Keeps a self-buff on the owner while enough enemies are alive. Born and death events from
 * ActorManager, as well as the owner's reborn, trigger RefreshAliveMember. That method counts
 * living enemy team members and then calls AddBuff or RemoveBuff. m_bHasAddBuff makes both calls
 * idempotent, so repeated refreshes neither stack the buff nor remove it twice.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能：过度嗜血(佣兵)
    /// </summary>
    public class SkillBloodthirstyMania : BaseSkill
    {
        /// <summary>
        /// 是否增加buff
        /// </summary>
        protected bool m_bHasAddBuff;

        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<ActorManager>.Instance.OnActorBornEvent += OnActorBornHandler;
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent += OnActorDeathHandler;
            // Refreshing once at activation makes the buff match the current enemy count without
            // waiting for an event.
            RefreshAliveMember();
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<ActorManager>.Instance.OnActorBornEvent -= OnActorBornHandler;
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent -= OnActorDeathHandler;
            RemoveBuff();
        }

        protected void OnActorBornHandler(Actor actor)
        {
            if (m_Owner.IsLogicDeath()) return;
            // Summons and actors of the owner's camp do not change the count, so they skip the
            // refresh. A dead owner skips it too, and OnOnwerReborn catches up later.
            if (actor.UnitTargetType == EUnitTargetType.Invoked)
                return;
            if (actor.CampType == m_Owner.CampType)//我方
                return;
            RefreshAliveMember();
        }

        protected void OnActorDeathHandler(Actor actor)
        {
            if (m_Owner.IsLogicDeath()) return;
            if (actor.UnitTargetType == EUnitTargetType.Invoked)
                return;
            if (actor.CampType == m_Owner.CampType)//我方
                return;
            RefreshAliveMember();
        }

        public override void OnOnwerReborn()
        {
            base.OnOnwerReborn();
            RefreshAliveMember();
        }

        protected void RefreshAliveMember()
        {
            BaseTeam team = HUSingleton<TeamManager>.Instance.GetEnemyTeam(m_Owner);
            if (team == null) return;
            int nAliveNumber = 0;
            // Null entries are skipped, and only members that are not logically dead are counted.
            foreach (Actor member in team.Members)
            {
                if (member == null) continue;
                if (!member.IsLogicDeath())
                {
                    nAliveNumber += 1;
                }
            }
            // Example: with a threshold of 3, three living enemies add the buff and two remove it.
            if (nAliveNumber >= Config.ValueIntArray[0])
            {
                AddBuff();
            }
            else
            {
                RemoveBuff();
            }
        }

        protected void AddBuff()
        {
            if (m_bHasAddBuff) return;
            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, Config.BuffArray[0]);//过度嗜血BuffID
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // The percent config becomes a positive ratio, so 20 gives 0.2. nIgnoreLifeTime is
                // set to 1, and the buff is taken off only through RemoveBuff.
                stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[1] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                stackData.SetExtraParam(EStackIntParam.nIgnoreLifeTime, 1);
                // The flag is set only when a stack came back, so a failed add is tried again on
                // the next refresh.
                m_bHasAddBuff = true;
            }
        }

        protected void RemoveBuff()
        {
            if (!m_bHasAddBuff) return;
            m_Owner.Buff.RemoveBuff(Config.BuffArray[0]);
            m_bHasAddBuff = false;
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // Removes the buff on every cleanup reason.
            RemoveBuff();//清除剩余的buff
        }
    }
}
