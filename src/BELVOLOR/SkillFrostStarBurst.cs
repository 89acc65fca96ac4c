/*
 * Fires one projectile at the skill target. On hit, it puts a buff on the struck unit whose stack
 * slots carry everything a later burst needs: range, hurt percent and type, freeze chance, freeze
 * lifetime, freeze buff ID and effect ID. These are the same slots BuffStarBrustBomb reads when
 * its stack stops, so the burst uses the values written at hit time.
 */
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能功能：发射子弹，对命中目标添加一个buff，buff结束时对范围内的敌人造成伤害并概率冰冻
    /// </summary>
    public class SkillFrostStarBurst : BaseSkill
    {
        /// <summary>
        /// 释放技能。
        /// </summary>
        public override void OnSpellStart()
        {
            base.OnSpellStart();
            // - [Config.ProjectileArray[0]=5590002] 子弹
            HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, Target, Config.ProjectileArray[0], this);
            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        /// <summary>
        /// 子弹打中了，这里存储对应的数据
        /// </summary>
        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);

            //为目标添加一个[Config.BuffArray[0]=5590001] 冰晶之华效果
            BuffStackData bs = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            // If the add fails, nothing is stored and that hit carries no burst data.
            if (bs != null)
            {
                //持续时间
                bs.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[0]);
                //效果表现
                bs.SetExtraParam(EStackIntParam.nExtraValue1, Config.EffectArray[0]);
                //该buff的3个重要参数：
                //1:作用范围
                bs.SetExtraParam(EStackFloatParam.fExtraValue1, Config.ValueFloatArray[0]);
                //2:该buff结束时，对范围内的敌人造成伤害的多少(百分比，以及伤害类型)
                bs.SetExtraParam(EStackIntParam.nHurtPercent, Config.SkillHurtPercent);
                // The hurt type is stored as an int and must be cast back to EHurtType when read.
                bs.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                //3:该buff的效果，有一定概率对范围内的敌人添加一个冰冻buff
                //冰冻的概率
                bs.SetExtraParam(EStackIntParam.nExtraValue2, Config.ValueIntArray[1]);
                //冰冻的持续时间
                bs.SetExtraParam(EStackIntParam.nExtraValue3, Config.ValueIntArray[2]);
                //冰冻buff的id
                bs.SetExtraParam(EStackIntParam.nExtraValue4, Config.BuffArray[1]);
            }
        }
    }
}
