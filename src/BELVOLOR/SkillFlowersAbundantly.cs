/*
 * A passive skill that spreads and bursts flower poison. Each normal or critical attack by the
 * owner or one of its children asks the equipped SkillFlyingFlowerPicking to poison the attack's
 * target. When a BuffFlowerPoison from the owner reaches the stack threshold on an actor, that
 * actor gets an effect and skill damage, and the poison buff is removed.
 */
namespace BELVOLOR
{
    public class SkillFlowersAbundantly : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            MMLib.HUSingleton<DamageManager>.Instance.OnGlobalAttackEvent += OnAttackTargetHandler;
            MMLib.HUSingleton<ActorManager>.Instance.OnStartBuffEvent += OnStartBuffHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            MMLib.HUSingleton<DamageManager>.Instance.OnGlobalAttackEvent -= OnAttackTargetHandler;
            MMLib.HUSingleton<ActorManager>.Instance.OnStartBuffEvent -= OnStartBuffHandler;
        }

        /// <summary>
        /// This handler listens to attacks from every actor. Passive-flagged damage, ignored damage
        /// behaviours and any hurt source other than a normal or critical attack are skipped before
        /// the caster is checked.
        /// </summary>
        protected void OnAttackTargetHandler(int nDamage, HurtEventMsg msg)
        {
            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            if (DamageBehaviourExtension.Contains(msg.DamageBehabiour, EDamageBehaviour.Passive))
            {
                return;
            }

            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            if (msg.eHurtBy != EHurtBy.AttackNormal && msg.eHurtBy != EHurtBy.AttackCrit)
            {
                return;
            }

            if (msg.Caster == m_Owner || m_Owner.IsChild(msg.Caster))
            {
                SkillFlyingFlowerPicking skillFlyingFlowerPicking = m_Owner.Skill.GetEquipSkill<SkillFlyingFlowerPicking>();
                if (skillFlyingFlowerPicking != null)
                {
                    skillFlyingFlowerPicking.AddFlowerPoisonBuff(msg.Target);
                }
            }
        }

        protected void OnStartBuffHandler(Actor actor, BaseBuff buff, BuffStackData stackData)
        {
            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            if (buff == null || stackData == null)
            {
                return;
            }

            if (stackData.Source != m_Owner)
            {
                return;
            }

            if (!(buff is BuffFlowerPoison))
            {
                return;
            }
            // For example, with ValueIntArray[0] set to 3, the start that reaches three stacks
            // bursts the poison. The buff is then removed, so stacks must build again on a new
            // buff.
            if (buff.StackCount >= Config.ValueIntArray[0])
            {
                MMLib.HUSingleton<EffectManager>.Instance.StartEffect(stackData.Source, actor, Config.EffectArray[0], false);
                // Damage and effect are credited to the stack's source, which the earlier check
                // has shown to be the owner.
                MMLib.HUSingleton<DamageManager>.Instance.DoHurt(stackData.Source, actor, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "None", EDamageBehaviour.None);
                actor.Buff.RemoveBuff(buff);
            }
        }
    }
}
