/*
 * A passive that, by chance on the owner's normal or critical attacks, fires a projectile at every
 * actor in a configured area. Each projectile that hits attaches a BuffSporesBomb stack, which
 * deals the stored damage and plays the stored effect and sound when it stops. The handler is
 * subscribed only while the skill is active.
 */
using MMLib;
using System;
using TrueSync;

namespace BELVOLOR
{
    public class SkillSporesBomb : BaseSkill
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
            if (IgnoreImpactByDamageBehaviour(msg))
                return;

            if (hurtBy == EHurtBy.NormalAttack || hurtBy == EHurtBy.AttackCrit)
            {
                // Attacks whose damage carries the Passive behaviour never trigger a volley.
                if (msg.DamageBehabiour.Contains(EDamageBehaviour.Passive))
                {
                    return;
                }

                if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
                {
                    // A null result ends the handler, and an empty list fires nothing.
                    var targets = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
                    if (targets == null)
                        return;

                    for (int i = 0; i < targets.Count; i++)
                    {
                        HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, targets[i], Config.ProjectileArray[0], this);
                    }
                }
            }
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            var stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                // The hurt type enum is stored as an int and cast back by BuffSporesBomb. The
                // effect and sound IDs travel in the two extra value slots, and the bomb goes off
                // when the lifetime from slot 1 ends the stack.
                stackData.SetExtraParam(EStackIntParam.nHurtPercent, Config.SkillHurtPercent);
                stackData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                stackData.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);
                stackData.SetExtraParam(EStackIntParam.nExtraValue2, Config.SoundArray[0]);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }
        }
    }
}
