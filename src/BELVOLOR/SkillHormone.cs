/*
 * Fires a projectile at the target. On impact it applies a buff carrying attack-speed,
 * damage-modify and lifetime parameters from ValueIntArray[0..2]. BuffHormone reads the
 * nExtraAttackSpeed parameter from its stack on start and stop.
 */
using MMLib;

namespace BELVOLOR
{
    public class SkillHormone : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            BaseProjectile projectile = HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, Target, Config.ProjectileArray[0], this);
            if (projectile != null)
            {
                // Set only when creation succeeded. The sound below plays either way.
                projectile.SetExtraParam(EProjectileIntParam.bKeepCPRotation, 1);
            }

            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            BuffStackData attr_modify_buff = HUSingleton<BuffManager>.Instance.AddBuffBySkill( //
                m_Owner, target, this, Config.BuffArray[0]);
            if (attr_modify_buff != null)
            {
                // Passed through as an absolute amount, not a percent.
                attr_modify_buff.SetExtraParam(EStackIntParam.nExtraAttackSpeed, Config.ValueIntArray[0]);
                // Percent to ratio. For example, ValueIntArray[1] = 30 gives 0.3.
                attr_modify_buff.SetExtraParam(EStackFloatParam.fDamageModifyRatio, Config.ValueIntArray[1] * 0.01f);
                attr_modify_buff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
        }
    }
}
