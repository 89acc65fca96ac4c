/*
 * When the STARTED gameplay message arrives, picks one actor from the configured area as the
 * priority target. It gives that actor a BuffArray[0] buff with a negative ratio of
 * ValueIntArray[0] percent and a lifetime of 0. From then on it listens to all global attacks.
 * When the owner is alive and that target lands a normal attack that passes the behaviour filter,
 * a roll against ValueIntArray[1] percent makes the owner's equipped SkillPoisonousFanghua apply
 * its impact to the attacker. The owner's death force-stops that buff on the target.
 */
namespace BELVOLOR
{
    /// <summary>
    /// 被动：剧毒之触
    /// </summary>
    public class SkillPassivePoisonTouch : BaseSkill
    {
        /// <summary>
        /// Chosen on each STARTED message and kept until the next one; it may be null.
        /// </summary>
        protected Actor m_PriorityTarget;

        public override void OnActivate()
        {
            base.OnActivate();

            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
            MMLib.HUSingleton<DamageManager>.Instance.OnGlobalAttackEvent += OnAttackTargetHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            MMLib.HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
            MMLib.HUSingleton<DamageManager>.Instance.OnGlobalAttackEvent -= OnAttackTargetHandler;
        }

        public void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg != EGamplayMsg.STARTED)
            {
                return;
            }

            // 找出 战斗 最前排 1v1 的 第一个人, 给他 减速
            m_PriorityTarget = MMLib.HUSingleton<ActorManager>.Instance.FindActorByArea(m_Owner, Config.AreaData);
            if (m_PriorityTarget != null)
            {
                BuffStackData buffData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_PriorityTarget, this, Config.BuffArray[0]);
                if (buffData != null)
                {
                    buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, -Config.ValueIntArray[0] * .01f);
                    buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    buffData.SetExtraParam(EStackIntParam.nLifeTime, 0);
                }
            }
        }

        protected void OnAttackTargetHandler(int nDamage, HurtEventMsg hurtEventMsg)
        {
            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            // 1.1 屏蔽非普通 攻击伤害
            if (IgnoreImpactByDamageBehaviour(hurtEventMsg))
            {
                return;
            }

            // 1.2
            // 打人的源头不是 目前 1v1 的 那个人，跳出
            if (hurtEventMsg.Caster != m_PriorityTarget)
            {
                // If no priority target was found, this field is null and any attack from a
                // non-null caster returns here.
                return;
            }

            // 1.3 504 单位直接攻击 普通攻击（技能攻击不算）
            if (hurtEventMsg.eHurtBy.IsNormalAttack() == false)
            {
                return;
            }

            // 2.2 条件概率 触发
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[1])
            {
                // Looked up at trigger time, so nothing happens if the owner has no
                // SkillPoisonousFanghua equipped.
                SkillPoisonousFanghua poisonousFanghuaSkill = m_Owner.Skill.GetEquipSkill<SkillPoisonousFanghua>();
                if (poisonousFanghuaSkill != null)
                {
                    poisonousFanghuaSkill.TriggerImpact(hurtEventMsg.Caster);
                }
            }
        }

        public override void OnOwnerDeath(bool bAttack)
        {
            base.OnOwnerDeath(bAttack);

            // 终止 减速
            if (m_PriorityTarget != null)
            {
                // Stops the BuffArray[0] stack on the target, identifying the owner as its caster.
                m_PriorityTarget.Buff.ForceStopBuffStackData(Config.BuffArray[0], m_Owner);
            }
        }
    }
}
