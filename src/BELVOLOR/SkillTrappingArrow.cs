/*
 * Fires a projectile at the target. On hit, it plays an effect on the target, deals skill damage
 * and, with the percent chance in slot 0, adds a buff that lasts for the time in slot 1.
 */
using MMLib;

namespace BELVOLOR
{
    // 土拨鼠捕捉陷阱
    public class SkillTrappingArrow : BaseSkill
    {
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // 创建飞行物
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, Target, Config.ProjectileArray[0], this);
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            // The hit effect is started with the hit unit as its own source, while the damage
            // comes from the skill owner.
            HUSingleton<EffectManager>.Instance.StartEffect(target, target, Config.HitEffectID);

            // 产生伤害
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);


            /// 有N%的概率在目标身上挂定身效果
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                var stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (stackData != null)
                {
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }
    }
}
