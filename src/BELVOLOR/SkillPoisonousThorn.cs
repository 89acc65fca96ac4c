/*
 * Skill that fires one projectile at each target, skipping the base area check. On each unit hit,
 * it adds a poison buff carrying the hurt type, hurt percent and a lifetime from config.
 */
using UnityEngine;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 邪毒长钉（刚毅-区域）
    /// 策划案_雪夜哨站：与雪令同方位。(无视距离)
    /// 流程：1.施放->发射毒秽(projectile)->命中对方->挂中毒buff
    /// </summary>
    public class SkillPoisonousThorn : BaseSkill
    {
        protected override bool IgnoreCheckArea()
        {
            return true;
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            foreach (var target in Targets)
            {
                HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, target, Config.ProjectileArray[0], this);
            }
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                stackData.SetExtraParam(EStackIntParam.nHurtPercent, Config.SkillHurtPercent);
                // nExtraValue1 is fixed at 1 for every hit.
                stackData.SetExtraParam(EStackIntParam.nExtraValue1, 1);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[0]);      // buff钟毒持续时间
            }
        }
    }
}
