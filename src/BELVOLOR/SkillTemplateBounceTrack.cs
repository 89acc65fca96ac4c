/*
 * Skill that launches a projectile at its target and picks the damage for each hit from the
 * config. The projectile is seeded with a count from ValueIntArray[1], a rounded value from
 * ValueFloatArray[0] and a zero third value. On each hit, the projectile's dynamic integer chooses
 * which damage entry applies.
 */
using FrameSync;
using MMLib;
namespace BELVOLOR
{
  public class SkillTemplateBounceTrack : BaseSkill
  {
    /// <summary>
    /// Stays -1 unless a sound was played on spell start.
    /// </summary>
    protected int m_nSEChannel = -1;

    public override void OnSpellStart()
    {
      base.OnSpellStart();
      BaseProjectile baseProjectile = HUSingleton<ProjectileManager>.Instance.CreateProjectile(this.m_Owner, this.Target, this.Config.ProjectileArray[0], (BaseSkill) this);
      if (baseProjectile != null)
      {
        baseProjectile.SetExtraParam(EProjectileIntParam.nExtraValue1, this.Config.ValueIntArray[1]);
        baseProjectile.SetExtraParam(EProjectileIntParam.nExtraValue2, MathUtility.RoundToInt(this.Config.ValueFloatArray[0]));
        baseProjectile.SetExtraParam(EProjectileIntParam.nExtraValue3, 0);
      }
      if (this.Config.SoundArray == null || this.Config.SoundArray.Length < 1)
        return;
      this.m_nSEChannel = HUSingleton<AudioManager>.Instance.Play(this.Config.SoundArray[0]);
    }

    public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
    {
      base.OnProjectileHitUnit(projectile, target);
      int dynamicParam = projectile.GetDynamicParam(EProjectileDynamicValue.nValueInt1);
      // Zero uses ValueIntArray[0]. A value n from 1 to ValueIntArray[1] uses ValueIntArray[n +
      // 1], so n = 2 reads index 3. Any other value deals no damage and shows no effect.
      if (dynamicParam == 0)
      {
        HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner, target, this.Config.ValueIntArray[0], this.Config.HurtType, EHurtBy.Skill, "None", EDamageBehaviour.None);
        HUSingleton<EffectManager>.Instance.StartEffect(target, target, this.Config.HitEffectID, false);
      }
      else
      {
        if (dynamicParam <= 0 || dynamicParam > this.Config.ValueIntArray[1])
          return;
        HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner, target, this.Config.ValueIntArray[dynamicParam + 1], this.Config.HurtType, EHurtBy.Skill, "None", EDamageBehaviour.None);
        HUSingleton<EffectManager>.Instance.StartEffect(target, target, this.Config.HitEffectID, false);
      }
    }
  }
}
