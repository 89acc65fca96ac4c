/*
 * Passive that answers each of the owner's hits with a delayed area burst. The attack event plays
 * an effect on the hit target. A frame timer then fires ProcessDamage after ValueFloatArray[0],
 * rounded, and that damages every actor in AreaData around the target. Handlers are bound in
 * OnActivate and removed in OnDeactivate.
 */
using System.Collections.Generic;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 爆裂火焰-被动技能
    /// </summary>
    public class SkillBlastingFlames : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
        
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            
            m_Owner.OnAttackTargetEvent -= OnAttackTargetHandler;
        }
        
        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            if (hurtBy == EHurtBy.Buff)
            {
                // buff的伤害需要忽略
                return;
            }
            
            // The burst's own damage is tagged Passive, so this check keeps one burst from
            // triggering another.
            if ((msg.DamageBehabiour).Contains(EDamageBehaviour.Passive))
            {
                return;
            }
            
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }
            
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, (int) Config.EffectArray[0], false);
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[0]), ProcessDamage, target);
        }
        
        private void ProcessDamage(object userData)
        {
            Actor mainTarget = userData as Actor;
            if (mainTarget == null)
            {
                return;
            }
            
            // The area is centred on the original target, which reaches this method through the
            // timer as user data.
            List<Actor> actorList = HUSingleton<ActorManager>.Instance.FindActorsByArea(mainTarget, this.Config.AreaData);
            if (actorList == null)
            {
                return;
            }
            
            // 额外目标伤害
            foreach (Actor actor in actorList)
            {
                // 不算进灵神诀的计数
                HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, actor, Config.SkillHurtPercent, (EHurtType) Config.HurtType, EHurtBy.Skill, "SkillBlastingFlames", EDamageBehaviour.Passive);
            }
        }
        
        public override void OnOwnerDeath(bool bAttack)
        {
            base.OnOwnerDeath(bAttack);

            // Drops any burst still waiting on the timer, so none lands after the owner dies.
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(ProcessDamage);
        }
    }
}
