/*
 * Passive that can follow the owner's normal attacks with an extra projectile. When a NormalAttack
 * moves from PreSpell to PostSpell, a roll based on the hit-value gap against its target may
 * schedule TriggerExtraImpact. That fires the ranged attack's projectile, owned by this skill. Its
 * hit deals damage tagged "SkillPassiveDoubleHit_Extra", and the attack event then heals the owner
 * by the same amount.
 */
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 二重击-被动技能
    /// </summary>
    public class SkillPassiveDoubleHit : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            
            m_Owner.Skill.OnSkillPhaseChangeEvent += OnSkillPhaseChangeHandler;
            m_Owner.OnAttackTargetEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            
            m_Owner.Skill.OnSkillPhaseChangeEvent -= OnSkillPhaseChangeHandler;
            m_Owner.OnAttackTargetEvent -= this.OnAttackTargetHandler;
        }
        
        private void OnSkillPhaseChangeHandler(BaseSkill skill, ESkillState from, ESkillState to)
        {
            if (!(skill is NormalAttack))
            {
                return;
            }

            // Only this transition is checked; the attack's other phase changes are ignored.
            if (from == ESkillState.PreSpell && to == ESkillState.PostSpell)
            {
                Actor target = skill.GetTarget();

                if (target == null || target.IsLogicDeath())
                {
                    return;
                }
                
                int nProbability = CalculateDoubleHitProbability(target);
            
                // 概率命中 发射第二发攻击
                if (nProbability > 0 && RandomMaker.FrameRandomer.FastRand(0, 100) < nProbability)
                {
                    // The extra shot waits ValueIntArray[1] on the frame timer, and the target
                    // travels to it as user data.
                    HUSingleton<FrameTimerManager>.Instance.Invoke(Config.ValueIntArray[1], TriggerExtraImpact, target);
                }
            }
        }
        
        private void TriggerExtraImpact(object userData)
        {
            Actor target = userData as Actor;
            if (target == null)
            {
                return;
            }
            
            // Melee owners get nothing here: the cast to RangedNormalAttack fails and no
            // projectile is made.
            RangedNormalAttack rangedNormalAttack = m_Owner.Skill.GetNormalAttack() as RangedNormalAttack;
            if (rangedNormalAttack != null)
            {
               BaseProjectile projectile = HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, target, rangedNormalAttack.ProjectileID, this);
               if (projectile != null)
               {
                   projectile.SetDynamicParam(EProjectileDynamicValue.nValueInt1, (int)EDamageBehaviour.Passive);
               }
            }
        }
        
        /// <summary>
        /// 计算二重击概率
        /// </summary>
        /// <param name="target">目标</param>
        /// <returns>概率 [0~100]</returns>
        private int CalculateDoubleHitProbability(Actor target)
        {
            // Example: owner hit 150, target hit 100 and ValueIntArray[0] 20 give 150-100-20 = 30,
            // a 30 percent chance. Any result at or below 0 returns 0, which skips the roll.
            int nTargetHitValue = target.Attr.HitValue;
            int nOwnerHitValue = m_Owner.Attr.HitValue;
            
            if (nOwnerHitValue <= nTargetHitValue)
            {
                return 0;
            }
            
            int nNeedValue = Config.ValueIntArray[0];
            
            int nCanUseValue = nOwnerHitValue - nTargetHitValue - nNeedValue;
            if (nCanUseValue <= 0)
            {
                return 0;
            }

            return nCanUseValue;
        }
        
        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);
            
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, (EHurtType) Config.HurtType, EHurtBy.Skill, "SkillPassiveDoubleHit_Extra");
        }

        protected void OnAttackTargetHandler(int nDamage, EHurtBy hurtBy, Actor target, HurtEventMsg msg)
        {
            // Only the flag is checked, so this heals for the extra shot's damage whatever its
            // hurt type.
            if (msg.Flag != "SkillPassiveDoubleHit_Extra")
            {
                return;
            }
                        
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_Owner, nDamage, EHurtType.AddHPConst, EHurtBy.Skill);
            
            // 击中特效
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, (int) Config.EffectArray[0], false);
        }
        
        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            
            // A BeBreak cleanup leaves a scheduled extra shot in place; any other reason cancels
            // it.
            if (reason != ECleanupReason.BeBreak)
            {       
                HUSingleton<FrameTimerManager>.Instance.CancelInvoke(TriggerExtraImpact);
            }
        }
    }
}
