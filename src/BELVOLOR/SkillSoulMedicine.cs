/*
 * Projectile buff skill. On spell start it fires a projectile at Target and plays a sound. On hit
 * it plays an effect on the hit actor and gives Target a damage-ratio buff and a flat attribute
 * buff, both lasting ValueIntArray[3].
 */
using MMLib;

namespace BELVOLOR {

    //灵魂药剂
    public class SkillSoulMedicine : BaseSkill {
        //技能开始施放
        public override void OnSpellStart() {
            base.OnSpellStart();

            //创建弹道
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(this.m_Owner, this.Target, this.Config.ProjectileArray[0], this);

            //音效
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        //弹道到达目标回调
        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target) {
            base.OnProjectileHitUnit(projectile, target);

            //命中特效
            HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, target, this.Config.EffectArray[0]);

            // Buffs go to this.Target as read at hit time, while the effect uses the target
            // argument.
            BuffStackData stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.Target,
                this, this.Config.BuffArray[0]);
            if (stackData != null) {
                // ValueIntArray[0] is a percent: 15 stores 0.15.
                stackData.SetExtraParam(EStackFloatParam.fDamageModifyRatio, this.Config.ValueIntArray[0] * 0.01f);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[3]); 
            }

            stackData = HUSingleton<BuffManager>.Instance.AddBuffBySkill(this.m_Owner, this.Target,
                this, this.Config.BuffArray[1]);
            if (stackData != null) {
                // The ratio is zeroed, so only the flat ValueIntArray[1] changes the attribute
                // chosen by ValueIntArray[2].
                stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
                stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, this.Config.ValueIntArray[1]);
                stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, this.Config.ValueIntArray[2]);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[3]);
            }
        }
    }
}
