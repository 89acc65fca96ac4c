/*
 * Throws a projectile at the target. On impact it applies the BuffArray[0] buff and plays the hit
 * effect, and deals no damage itself.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillFlashbomb : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
            // All buff application waits for the projectile hit.
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, Target, Config.ProjectileArray[0], this);
        }

        public override void OnProjectileHitUnit(BaseProjectile effect, Actor target)
        {
            BuffStackData reduce_vision_buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill( //
                m_Owner, target, this, Config.BuffArray[0]);
            if (reduce_vision_buff != null)
            {
                // ValueIntArray[0] is the only configured strength value. nExtraValue2 is forced
                // to 0.
                reduce_vision_buff.SetExtraParam(EStackIntParam.nExtraValue1, Config.ValueIntArray[0]);
                reduce_vision_buff.SetExtraParam(EStackIntParam.nExtraValue2, 0);
                // Set before the lifetime, which is taken from ValueIntArray[1].
                reduce_vision_buff.SetExtraParam(EStackIntParam.nIgnoreModifyLifeTime, 1);
                reduce_vision_buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }

            // The hit effect plays even when AddBuffBySkill returns null.
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID);
        }
    }
}
