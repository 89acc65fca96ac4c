/*
 * Flying-sword skill that fires one to three homing projectiles and applies damage and a
 * chance-based debuff when they hit. ChooseApproachTarget picks which candidate the owner should
 * approach. OnSpellStart orders the targets by angle and gives each sword a yaw offset so the
 * swords fan out. OnProjectileHitUnit is the callback for every sword that connects.
 */
using MMLib;
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// 技能-飞剑术
    /// </summary>
    public class SkillFlyingSword : BaseSkill
    {
        /// <summary>
        /// Yaw offset in degrees, passed to projectiles as nAngleYOffset; its sign selects the side
        /// of the fan.
        /// </summary>
        private const int ANGLE_Y_OFFSET = 60;
        /// <summary>
        /// Reused buffer for the three owner-to-candidate directions, so no array is allocated per
        /// call.
        /// </summary>
        private TrueSync.TSVector3[] m_DirectionCaches = new TrueSync.TSVector3[3];
        /// <summary>
        /// Returns null for a null or empty list. With exactly three candidates it prefers the
        /// middle one, and in every other case it returns the first.
        /// </summary>
        public override Actor ChooseApproachTarget(List<Actor> TendencyTargets)
        {
            if (TendencyTargets == null || TendencyTargets.Count <= 0) return null;
            else if (TendencyTargets.Count == 3)
            {
                m_DirectionCaches[0] = TendencyTargets[0].Position - m_Owner.Position;
                m_DirectionCaches[1] = TendencyTargets[1].Position - m_Owner.Position;
                m_DirectionCaches[2] = TendencyTargets[2].Position - m_Owner.Position;

                // The y component of a cross product gives the side (left or right) on which one
                // direction lies relative to another. A negative product means directions 1 and 2
                // lie on opposite sides of direction 0, so candidate 0 sits between them.
                if (TrueSync.TSVector3.Cross(m_DirectionCaches[0], m_DirectionCaches[1]).y * TrueSync.TSVector3.Cross(m_DirectionCaches[0], m_DirectionCaches[2]).y < TrueSync.FP.Zero)
                {
                    return TendencyTargets[0];
                }
                else if (TrueSync.TSVector3.Cross(m_DirectionCaches[1], m_DirectionCaches[0]).y * TrueSync.TSVector3.Cross(m_DirectionCaches[1], m_DirectionCaches[2]).y < TrueSync.FP.Zero)
                {
                    return TendencyTargets[1];
                }
                else if (TrueSync.TSVector3.Cross(m_DirectionCaches[2], m_DirectionCaches[0]).y * TrueSync.TSVector3.Cross(m_DirectionCaches[2], m_DirectionCaches[1]).y < TrueSync.FP.Zero)
                {
                    return TendencyTargets[2];
                }
            }
            // Reached for one, two, or four or more candidates, and for three candidates when no
            // side test succeeds.
            return TendencyTargets[0];
        }

        /// <summary>
        /// 法术开始
        /// </summary>
        public override void OnSpellStart()
        {
            // 发射飞剑
            base.OnSpellStart();
            // A single target gets one sword offset to the positive side. Any count other than 1
            // or 2 takes the three-sword branch, which uses indices 0 to 2.
            int nTargetCount = Targets.Count;
            if (nTargetCount == 1)
            {
                HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, m_Targets[0], Config.ProjectileArray[0], this).SetExtraParam(EProjectileIntParam.nAngleYOffset, ANGLE_Y_OFFSET);
            }
            else
            {
                // AngleLow ordering puts the targets in angular sequence, so the negative, zero
                // and positive offsets below line up with them.
                HUSingleton<SelectFliterFactory>.Instance.Sort(m_Owner, ref m_Targets, ESelectPriority.AngleLow);
                if (nTargetCount == 2)
                {
                    HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, m_Targets[0], Config.ProjectileArray[0], this).SetExtraParam(EProjectileIntParam.nAngleYOffset, -ANGLE_Y_OFFSET);
                    HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, m_Targets[1], Config.ProjectileArray[0], this).SetExtraParam(EProjectileIntParam.nAngleYOffset, ANGLE_Y_OFFSET);
                }
                else
                {
                    // Targets beyond the third get no sword.
                    HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, m_Targets[0], Config.ProjectileArray[0], this).SetExtraParam(EProjectileIntParam.nAngleYOffset, -ANGLE_Y_OFFSET);
                    HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, m_Targets[1], Config.ProjectileArray[0], this).SetExtraParam(EProjectileIntParam.nAngleYOffset, 0);
                    HUSingleton<ProjectileManager>.Instance.CreateProjectile(m_Owner, m_Targets[2], Config.ProjectileArray[0], this).SetExtraParam(EProjectileIntParam.nAngleYOffset, ANGLE_Y_OFFSET);
                }
            }

            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        /// <summary>
        /// 处理抛射物击中单位
        /// </summary>
        public override void OnProjectileHitUnit(BaseProjectile projectile, Actor target)
        {
            // 飞剑术伤害
            bool bCrit = HUSingleton<DamageManager>.Instance.IsHitCrit(m_Owner, target);
            // Crit is rolled before damage so that DoHurt is tagged SkillCrit or Skill to match
            // the roll.
            HUSingleton<EffectManager>.Instance.StartEffect(target, target, Config.HitEffectID);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType,
                bCrit ? EHurtBy.SkillCrit : EHurtBy.Skill);

            // 添加debuff
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                // The debuff chance is ValueIntArray[0] against FastRand(0, 100), and its lifetime
                // is ValueIntArray[1].
                BuffStackData data = HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (data != null)
                {
                    data.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                }
            }
        }
    }
}
