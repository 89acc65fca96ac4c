/*
 * Passive that reacts to every actor death while active. When one of the owner's own summons dies,
 * it launches a projectile with the dead summon as the first actor and the owner as the second.
 * When that projectile hits, its Owner deals skill damage and applies two buffs to the unit it
 * hit. The subscription lasts from OnActivate to OnDeactivate.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillFromYomigaeri : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent += HandlerOnActorDeathEvent;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent -= HandlerOnActorDeathEvent;
        }

        protected void HandlerOnActorDeathEvent(Actor actor)
        {
            if (m_Owner.IsLogicDeath())
                return;

            if (actor.UnitTargetType != EUnitTargetType.Invoked)
                return;

            if (!(actor is Invoked summon))
                return;

            // Only summons for which the owner's IsChild returns true count, so summons owned by
            // other actors are ignored.
            if (!m_Owner.IsChild(summon))
                return;

            HUSingleton<ProjectileManager>.Instance.CreateProjectile(actor, m_Owner, Config.ProjectileArray[0], this);
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            HUSingleton<DamageManager>.Instance.DoHurt(projectile.Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
            _ = HUSingleton<EffectManager>.Instance.StartEffect(projectile.Owner, target, Config.EffectArray[0]);

            var buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(projectile.Owner, target, this, Config.BuffArray[0]);
            if (buff != null)
            {
                buff.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                // Both buffs take their ratio as a percent, so a ValueIntArray[0] of 20 gives 0.2,
                // with a zero flat value. Both share the lifetime in ValueIntArray[4].
                buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[0] * 0.01f);
                buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[1]);
                buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
            }

            buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(projectile.Owner, target, this, Config.BuffArray[1]);
            if (buff != null)
            {
                buff.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                buff.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[2] * 0.01f);
                buff.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[3]);
                buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[4]);
            }
        }
    }
}
