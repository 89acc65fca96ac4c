/*
 * Fires one projectile from a point ahead of the owner. When it strikes a unit, the skill deals
 * damage, plays the hit effect and rolls a percent chance for a timed buff. The skill passes
 * itself to CreateProjectile, and hits arrive through OnProjectileHitUnit.
 */
using MMLib;
using RandomMaker;
using TrueSync;

namespace BELVOLOR
{
    public class SkillIceCrystalArrow : BaseSkill
    {     
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // The spawn point is ValueFloatArray[0] units along the owner's facing: 2 with forward
            // (0,0,1) from the origin gives (0,0,2).
            var spawnPosition = m_Owner.Position + m_Owner.Forward * (FP)Config.ValueFloatArray[0];
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, spawnPosition, Config.ProjectileArray[0], this);
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, "None", EDamageBehaviour.None);
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, Config.HitEffectID, false);
            // ValueIntArray[0] is the percent chance and ValueIntArray[1] the buff lifetime.
            if (FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                BuffStackData hitBuff = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (hitBuff != null)
                    hitBuff.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
            }
        }
    }
}
