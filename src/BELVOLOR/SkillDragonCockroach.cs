/*
 * Projectile skill that forces the owner to stand while casting and fires a projectile from a
 * point ahead of the owner. It also adds BuffArray[1] to the owner. On hit, damage grows by
 * ValueIntArray[1] percent for each BuffArray[1] stack the owner holds, and the owner also gets
 * BuffArray[0].
 */
using MMLib;

namespace BELVOLOR {
    //巨龙之蜚
    public class SkillDragonCockroach : BaseSkill {
        protected override bool ForceStandWhenSpellInternal() {
            return true;
        }

        public override void OnSpellStart() {
            base.OnSpellStart();

            //创建火弹
            TrueSync.TSVector3 origin = this.m_Owner.Position + this.m_Owner.Forward * Config.ValueFloatArray[0].AsFP();
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(this.m_Owner, origin, this.Config.ProjectileArray[0], this);

            //自身施加灼热Buff
            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.m_Owner,
                    this, this.Config.BuffArray[1]);
            if (stackData != null) {
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[0]);
            }
        }

        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target) {
            base.OnProjectileHitUnit(projectile, target);
            // Checked after the base call; a missing target or projectile skips the damage, the
            // buff and the effect.
            if (target == null || projectile == null) {
                return;
            }
            // With SkillHurtPercent 100, ValueIntArray[1] at 10 and three such stacks, DoHurt
            // receives 130.
            int kExtraPercent = Config.ValueIntArray[1] * this.m_Owner.Buff.GetBuffStackDataCount(Config.BuffArray[1], this.m_Owner);
            HUSingleton<DamageManager>.Instance.DoHurt(this.m_Owner, target,
                this.Config.SkillHurtPercent + kExtraPercent, this.Config.HurtType, EHurtBy.Skill, "None", EDamageBehaviour.None);

            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.m_Owner,
                this, this.Config.BuffArray[0]);
            if (stackData != null) {
                stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[0]);
            }

            //受击特效
            HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, target, this.Config.HitEffectID, false);
        }
    }
}
