/*
 * Spell that spawns a ring of projectiles from one point above and ahead of the caster, then
 * damages whatever each one hits and may freeze it. Each projectile gets, through its extra
 * parameters, a staggered delay, an explosion time, a position offset around a circle and an
 * alternating height offset. A hit always applies skill damage, then rolls separately for the
 * freeze buff.
 */
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    // 冰锥繁星
    public class SkillFrostyStarRain : BaseSkill
    {
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            // - [Config.EffectArray[0]=2120101] 渲染技能
            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
			HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        /// <summary>
        /// 释放技能。
        /// </summary>
        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // Position[+0.5+0.5] 投射源坐标(y+0.5, z+0.5)
            TSVector3 offset = new TSVector3((FP)0, (FP)Config.ValueFloatArray[0], (FP)Config.ValueFloatArray[1]);
            // Rotating the offset by the owner's rotation keeps the source point in front of the
            // caster whichever way it faces.
            TSVector3 spawnPoint = m_Owner.Position + m_Owner.Rotation * offset;

            // - [Config.ValueIntArray[0]=4] 光锥数
            int num = Config.ValueIntArray[0];
            // The angle step splits a full turn evenly: 4 projectiles give 90, so they are placed
            // at 0, 90, 180 and 270. A count of zero or less creates nothing because the loop
            // never runs.
            float degree = MathUtility.Round2Float(360f / num);
            for (int i = 0; i < num; i++)
            {
                BaseProjectile bp = HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, spawnPoint, Config.ProjectileArray[0], this);
                // The delay float is rounded to an int before being multiplied by the index, so 1
                // gives delays 0, 1, 2 and 3. A value that rounds to 0 gives every projectile zero
                // delay. The explosion time is rounded the same way.
                if (bp != null)
                {
                    // - [Config.ValueFloatArray[2]=1] 延时时间
                    bp.SetExtraParam(EProjectileIntParam.nExtraValue1, MathUtility.RoundToInt(Config.ValueFloatArray[2]) * i);
                    // - [Config.ValueFloatArray[3]=0.1] 炸裂时间
                    bp.SetExtraParam(EProjectileIntParam.nExtraValue2, MathUtility.RoundToInt(Config.ValueFloatArray[3]));

                    // - [Config.ValueFloatArray[4]=0.5] 偏移量
                    float radians = degree * i;
                    // The X offset takes the cosine and Y the sine of this index's angle, both
                    // scaled by ValueFloatArray[4], which spreads the projectiles around a circle
                    // of that radius.
                    float offsetX = MathUtility.Round2Float(Config.ValueFloatArray[4] * MathUtility.Cosd(radians));
                    float offsetY = MathUtility.Round2Float(Config.ValueFloatArray[4] * MathUtility.Sind(radians));

                    bp.SetExtraParam(EProjectileFloatParam.fPositionXOffset, offsetX);
                    bp.SetExtraParam(EProjectileFloatParam.fPositionYOffset, offsetY);
                    //- [Config.ValueFloatArray[5]=0.5] Z偏移量
                    bp.SetExtraParam(EProjectileFloatParam.fPositionZOffset, i % 2 == 0 ? Config.ValueFloatArray[5] : 0f);
                    // Even indices got the ValueFloatArray[5] height offset and odd ones 0, so
                    // neighbouring projectiles alternate in height. bKeepCPRotation is set to 1
                    // for each projectile.
                    bp.SetExtraParam(EProjectileIntParam.bKeepCPRotation, 1);
                }
            }
        }

        /// <summary>
        /// 子弹打中单位，根据概率触发冰冻效果
        /// </summary>
        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            base.OnProjectileHitUnit(projectile, target);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
            // The freeze buff is added only when this roll is below ValueIntArray[1]; damage above
            // has already landed either way.
            int randomValue = RandomMaker.FrameRandomer.FastRand(0, 100);

            // - [Config.ValueIntArray[1]=20] 概率
            if (randomValue < Config.ValueIntArray[1])
            {
            BuffStackData bs = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
            if (bs != null)
            {
                // - [Config.ValueIntArray[2]=3] 持续时间
                bs.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[2]);
            }
            }
        }
    }
}
