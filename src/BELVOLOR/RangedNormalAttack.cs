/*
 * Normal attack that fires a projectile instead of hitting directly. Spell start creates the
 * projectile toward the current or a given target, and damage and the hit effect are applied when
 * the projectile reports a hit back to this skill. The current attack animation state picks the
 * projectile and cast effect from the config arrays. A critical attack marks the projectile so its
 * hit is dealt as a critical.
 */
using FrameSync;
using MMLib;
namespace BELVOLOR
{
  public class RangedNormalAttack : NormalAttack
  {
    protected BaseProjectile m_Projectile;
    public BaseProjectile Projectile
    {
      get
      {
        return this.m_Projectile;
      }
    }

    public override void OnSpellStart()
    {
      base.OnSpellStart();
      this.CreateProjectile();
    }

    public virtual void CreateProjectile()
    {
      this.m_Projectile = HUSingleton<ProjectileManager>.Instance.CreateProjectile(this.m_Owner, this.Target, this.ProjectileID, (BaseSkill) this);
      // Only the Critical animation state marks the projectile. HandleProjectileHitUnit reads this
      // flag from the projectile rather than checking the current state.
      if (this.m_Projectile == null || this.m_State != EAnimType.Critical)
        return;
      this.m_Projectile.EnableFlag(EProjectileFlag.AttackCrit);
    }

    public virtual void CreateProjectile(Actor target)
    {
      this.m_Projectile = HUSingleton<ProjectileManager>.Instance.CreateProjectile(this.m_Owner, target, this.ProjectileID, (BaseSkill) this);
      if (this.m_Projectile == null || this.m_State != EAnimType.Critical)
        return;
      this.m_Projectile.EnableFlag(EProjectileFlag.AttackCrit);
    }

    public override void OnSpellFxStart()
    {
      base.OnSpellFxStart();
      // EffectID reads index 0 even for short arrays, so an empty effect list has to skip the
      // effect entirely.
      if (this.Config.EffectArray.Length <= 0)
        return;
      HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, this.m_Owner, this.EffectID, false);
    }

    public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
    {
      base.OnProjectileHitUnit(projectile, target);
      this.HandleProjectileHitUnit(projectile, target);
    }

    protected virtual void HandleProjectileHitUnit(BaseProjectile projectile, Actor target)
    {
      EHurtBy ehurtBy = projectile.HasFlag(EProjectileFlag.AttackCrit) ? EHurtBy.AttackCrit : EHurtBy.Attack;
      HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner, target, this.Config.SkillHurtPercent, this.Config.HurtType, ehurtBy, "None", EDamageBehaviour.None);
      HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, target, this.Config.HitEffectID, false);
    }

    public int ProjectileID
    {
      get
      {
        // With fewer than three entries every state uses the first one. With three or more,
        // Attack_1, Attack_2 and Critical map to indices 0, 1 and 2, and any other state falls
        // back to 0.
        if (this.Config.ProjectileArray.Length < 3)
          return this.Config.ProjectileArray[0];
        switch (this.m_State)
        {
          case EAnimType.Attack_1:
            return this.Config.ProjectileArray[0];
          case EAnimType.Attack_2:
            return this.Config.ProjectileArray[1];
          case EAnimType.Critical:
            return this.Config.ProjectileArray[2];
          default:
            return this.Config.ProjectileArray[0];
        }
      }
    }

    public int EffectID
    {
      get
      {
        // Same state-to-index mapping as ProjectileID, applied to the effect array.
        if (this.Config.EffectArray.Length < 3)
          return this.Config.EffectArray[0];
        switch (this.m_State)
        {
          case EAnimType.Attack_1:
            return this.Config.EffectArray[0];
          case EAnimType.Attack_2:
            return this.Config.EffectArray[1];
          case EAnimType.Critical:
            return this.Config.EffectArray[2];
          default:
            return this.Config.EffectArray[0];
        }
      }
    }
  }
}
