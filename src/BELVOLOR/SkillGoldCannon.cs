/*
 * Fires a projectile at the single target on cast. On hit, it deals percent skill damage, plays
 * the hit effect and applies a buff whose lifetime comes from ValueIntArray[0]. The cast effect on
 * the owner starts separately in OnSpellFxStart.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillGoldCannon : BaseSkill
    {
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(Owner, Owner, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(Owner, Target, Config.ProjectileArray[0], this);
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            // Damage is applied in the hit callback rather than in OnSpellStart, so it lands on
            // whichever unit the projectile reaches.
            HUSingleton<DamageManager>.Instance.DoHurt(Owner, target, Config.SkillHurtPercent, Config.HurtType);
            HUSingleton<EffectManager>.Instance.StartEffect(Owner, target, Config.HitEffectID);

            var buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(Owner, target, this, Config.BuffArray[0]);
            if (buff != null)
            {
                buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[0]);
            }
        }
    }
}
