/*
 * Ranged normal attack that, while a special state is switched on from outside, fires a
 * config-chosen projectile flagged for ice that may freeze the unit it hits.
 * SkillCondenseTearsIntoIce drives it by calling SetSpecialParam and ChangeSpecialState.
 * CreateProjectile reads the flag to choose the projectile, and OnProjectileHitUnit rolls the
 * freeze chance only for projectiles carrying the BuffIce flag. OnActivate clears the state, so
 * special mode never carries over into a fresh activation.
 */
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 大魔普攻，特殊状态下发射冰冻子弹
    /// </summary>
    public class AttackRangedMageOne : RangedNormalAttack
    {
        /// <summary>
        /// Set only through ChangeSpecialState; while true, CreateProjectile skips the base
        /// projectile choice entirely.
        /// </summary>
        protected bool m_bSpecialState = false;
        /// <summary>
        /// Freeze chance in percent, compared with a FastRand(0, 100) roll; a value of 0 never
        /// freezes.
        /// </summary>
        protected int m_nFrozenPercent;
        protected int m_nFrozenLifeTime;
        protected int m_nFrozenID;

        public override void OnActivate()
        {
            base.OnActivate();

            this.m_bSpecialState = false;
        }

        public void SetSpecialParam(int nFrozenID, int nFrozenPercent,int nFrozenLifeTime)
        {
            this.m_nFrozenID = nFrozenID;
            this.m_nFrozenPercent = nFrozenPercent;
            this.m_nFrozenLifeTime = nFrozenLifeTime;
        }

        public void ChangeSpecialState(bool bSpecialState)
        {
            this.m_bSpecialState = bSpecialState;
        }

        public override void CreateProjectile()
        {
            if (m_bSpecialState)
            {               
                // The projectile ID comes from SpecialProjectileID, which depends on the current
                // attack animation state m_State.
                m_Projectile = ProjectileManager.Instance.CreateProjectile(m_Owner, Target, SpecialProjectileID, this);
                if (m_Projectile != null)
                {
                    if (m_State == EAnimType.Critical)
                    {
                        m_Projectile.EnableFlag(EProjectileFlag.AttackCrit);
                    }
                    // The freeze rule follows this flag on the projectile rather than the current
                    // state, so a projectile fired in special mode can still freeze after the
                    // state ends.
                    m_Projectile.EnableFlag(EProjectileFlag.BuffIce);
                }               
            }
            else
            {
                base.CreateProjectile();
            }
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            if (projectile.HasFlag(EProjectileFlag.BuffIce))
            {
                // 概率添加冰冻
                if (RandomMaker.FrameRandomer.FastRand(0, 100) < m_nFrozenPercent)
                {
                    BuffStackData buffData = BuffManager.Instance.AddBuffBySkill(m_Owner, target, this, this.m_nFrozenID);
                    if (buffData != null)
                    {
                        // Replaces the buff's lifetime with the value passed to SetSpecialParam.
                        buffData.SetExtraParam(EStackIntParam.nLifeTime, this.m_nFrozenLifeTime);                                                                
                    }
                }
            }
        }

        protected int SpecialProjectileID
        {
            get
            {
                // With fewer than six configured projectiles, indices 3 to 5 do not exist, so
                // entry 0 is used for every animation state.
                if (Config.ProjectileArray.Length < 6)
                {
                    return Config.ProjectileArray[0];
                }

                // 获取每次攻击状态，每次攻击状态来源技能Data                         
                switch (m_State)
                {
                    case EAnimType.Attack_1:
                        return Config.ProjectileArray[3];
                    case EAnimType.Attack_2:
                        return Config.ProjectileArray[4];
                    case EAnimType.Critical:
                        return Config.ProjectileArray[5];
                    default:
                        return Config.ProjectileArray[0];                        
                }
            }
        }
    }
}
