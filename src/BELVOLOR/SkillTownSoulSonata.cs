/*
 * Projectile skill: OnSpellStart fires one projectile at the target carrying three extra values,
 * and OnProjectileHitUnit decides what happens to each actor it hits. Friends are healed by a flat
 * ValueIntArray[2] as AddHPMagic and shown EffectArray[0]. Enemies take SkillHurtPercent damage
 * and the hit effect, and get a buff through AddImprintBuff.
 */
namespace BELVOLOR
{
    // 硝魂奏章-技能逻辑
    public class SkillTownSoulSonata : BaseSkill
    {
        public override void OnPhaseStart()
        {
            base.OnPhaseStart();

            MMLib.HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            BaseProjectile projectile = MMLib.HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, Target, Config.ProjectileArray[0], this);
            if(projectile != null)
            {
                // The projectile is given ValueIntArray[0], the rounded ValueFloatArray[0] and a
                // constant 1 as its three extra values.
                projectile.SetExtraParam(EProjectileIntParam.nExtraValue1, Config.ValueIntArray[0]);
                projectile.SetExtraParam(EProjectileIntParam.nExtraValue2, MathUtility.RoundToInt(Config.ValueFloatArray[0]));
                projectile.SetExtraParam(EProjectileIntParam.nExtraValue3, 1);
            }
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            // The friend test runs first, so an actor that is neither friend nor enemy is left
            // untouched.
            if(m_Owner.IsFriend(target))
            {
                MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, this.Config.ValueIntArray[2], EHurtType.AddHPMagic, EHurtBy.Skill, "None");
                MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, this.Config.EffectArray[0]);
            }
            else if(m_Owner.IsEnemy(target))
            {
                MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, this.Config.SkillHurtPercent, this.Config.HurtType, EHurtBy.Skill, "None");
                MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, this.Config.HitEffectID);
                this.AddImprintBuff(target);
            }
        }

        public void AddImprintBuff(Actor target)
        {
            BuffStackData magicBuff = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[0]);
            if (magicBuff != null)
            {
                // ValueIntArray[1] is a whole percent, so 20 gives a 0.2 damage ratio; no life
                // time is set here.
                magicBuff.SetExtraParam(EStackFloatParam.fDamageModifyRatio, this.Config.ValueIntArray[1] * 0.01f);
            }
        }
    }
}
