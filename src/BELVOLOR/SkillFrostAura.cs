/*
 * Runs an aura once a CounterStarted gameplay message arrives. It shows the aura effect and starts
 * a repeating frame timer whose tick keeps buff BuffArray[0] on actors inside the area. It also
 * buffs the owner's attribute when the enemy team contains a given actor type.
 * m_TriggerImpactMembers holds the actors whose aura buff this owner placed. TriggerImpact adds
 * and removes them, CleanTriggerImpact strips them and the effect, and OnGlobalAttackEvent gives
 * members' normal attacks a chance to apply a second buff. The event subscriptions exist only
 * between OnActivate and OnDeactivate.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    // 冰冠统帅：“极寒光环”
    public class SkillFrostAura : BaseSkill
    {
        /// <summary>
        /// Only actors whose aura stack names this owner as source are added, so force-stopping
        /// them later removes this owner's stack and nothing else.
        /// </summary>
        protected List<Actor> m_TriggerImpactMembers = new List<Actor>(5);

        // 表现
        protected BaseEffect m_AuraFx;

        public override void OnActivate()
        {
            base.OnActivate();

            WorldManager.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
            DamageManager.Instance.OnGlobalAttackEvent += OnGlobalAttackEvent;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            WorldManager.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
            DamageManager.Instance.OnGlobalAttackEvent -= OnGlobalAttackEvent;
        }

        protected void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.CounterStarted)
            {
                return;
            }
            CreateAuraFx();
            // Passes TriggerImpact and CleanTriggerImpact to the timer together with
            // ValueIntArray[0]; neither carries user data.
            FrameTimerManager.Instance.InvokeTime(0, m_Config.ValueIntArray[0], 0, TriggerImpact, null, CleanTriggerImpact);

            // 全灭光环buff
            BaseTeam enemyTeam = TeamManager.Instance.GetEnemyTeam(m_Owner);
            if (enemyTeam != null && enemyTeam.HasSpecificMember((EActorType)m_Config.ValueIntArray[3]))
            {
                var stackData = BuffManager.Instance.AddBuffBySkill(m_Owner, m_Owner, this, m_Config.BuffArray[2]);
                if (stackData != null)
                {
                    // Modifies attribute type ValueIntArray[5] by the flat value ValueIntArray[4]
                    // with a zero ratio, and sets the lifetime to 0.
                    stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, m_Config.ValueIntArray[4]);
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
                    stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, m_Config.ValueIntArray[5]);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            // On BeBreak the timer is left running, so the aura keeps ticking after a break.
            if (reason != ECleanupReason.BeBreak)
            {
                FrameTimerManager.Instance.CancelInvoke(TriggerImpact);
            }
        }

        /// <summary>
        /// 光环效果
        /// </summary>
        protected void TriggerImpact(object userData)
        {
            // 自身死亡，不处理
            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            var atkInAreaList = ActorManager.Instance.FindActorsByArea(m_Owner, m_Config.AreaData);

            // 移除范围里面的Buff
            for (int i = m_TriggerImpactMembers.Count - 1; i >= 0; i--)
            {
                var member = m_TriggerImpactMembers[i];
                if (member == null)
                {
                    continue;
                }

                // Members that died or left the area lose their buff and tracking; null entries
                // are skipped and stay in the list.
                if (member.IsLogicDeath() || !atkInAreaList.Contains(member))
                {
                    member.Buff.ForceStopBuffStackData(m_Config.BuffArray[0], m_Owner);
                    m_TriggerImpactMembers.RemoveAt(i);
                }
            }

            // 添加范围内单位
            foreach (var target in atkInAreaList)
            {
                // Members already tracked are not given the buff again.
                if (m_TriggerImpactMembers.Contains(target))
                {
                    continue;
                }

                var stackData = BuffManager.Instance.AddBuffBySkill(m_Owner, target, this, m_Config.BuffArray[0]);
                if (stackData != null)
                {
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                    // A stack whose source is another actor is not tracked, so this aura never
                    // force-stops it.
                    if(stackData.Source == m_Owner)
                    {
                        m_TriggerImpactMembers.Add(target);
                    }
                }
            }
        }

        /// <summary>
        /// 清理光环影响
        /// </summary>
        protected void CleanTriggerImpact(object userData)
        {
            foreach (var member in m_TriggerImpactMembers)
            {
                member.Buff.ForceStopBuffStackData(m_Config.BuffArray[0], m_Owner);
            }
            m_TriggerImpactMembers.Clear();
            RemoveAuraFx();
        }

        private void OnGlobalAttackEvent(int nDamage, HurtEventMsg msg)
        {
            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            // 伤害来源只能是普攻或暴击
            if (msg.eHurtBy != EHurtBy.Attack && msg.eHurtBy != EHurtBy.AttackCrit)
            {
                return;
            }

            if (m_TriggerImpactMembers.Contains(msg.Caster))
            {
                // Passes when the roll is below ValueIntArray[1]; with 25 and a 0 to 99 roll, 25
                // of the 100 values pass.
                if (RandomMaker.FrameRandomer.FastRand(0, 100) < m_Config.ValueIntArray[1])
                {
                    // The attacking member, not the aura owner, is the source of the chance buff,
                    // and ValueIntArray[2] sets its lifetime.
                    var data = BuffManager.Instance.AddBuffBySkill(msg.Caster, msg.Target, this, m_Config.BuffArray[1]);
                    if (data != null)
                    {
                        data.SetExtraParam(EStackIntParam.nLifeTime, m_Config.ValueIntArray[2]);
                    }
                }
            }
        }

        private void CreateAuraFx()
        {
            RemoveAuraFx();

            m_AuraFx = EffectManager.Instance.StartEffect(m_Owner, m_Owner, m_Config.EffectArray[0], false);
        }

        private void RemoveAuraFx()
        {
            if (m_AuraFx != null)
            {
                EffectManager.Instance.RemoveEffect(m_AuraFx, m_Owner);
                m_AuraFx = null;
            }
        }
    }
}
