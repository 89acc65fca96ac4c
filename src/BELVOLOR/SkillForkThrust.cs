/*
 * Configures the pounce template for this skill. InitParams rounds float config values into the
 * template's frame timings, and the attack windup schedules EffectArray[1] after
 * ValueFloatArray[3] frames. On hit, every actor in geometry area ValueIntArray[0] gets a hit
 * effect and damage, and is launched past itself along the owner-to-target direction. Afterwards
 * the owner gets an attribute buff. Cleanup cancels the pending effect.
 */
using MMLib;

namespace BELVOLOR
{
	//技能-叉车突刺
	public class SkillForkThrust : SkillTemplatePounce
	{
        protected override void InitParams()
        {
            m_nTimeBlinkPre = MathUtility.RoundToInt(this.Config.ValueFloatArray[0]);
            m_nTimeBlinkPost = MathUtility.RoundToInt(this.Config.ValueFloatArray[1]);
            m_nTimeAttackPoint = MathUtility.RoundToInt(this.Config.ValueFloatArray[2]);
        }

        protected override void OnAttackPre(Actor target)
        {
            base.OnAttackPre(target);

            // The delay is rounded to whole frames before scheduling.
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(this.Config.ValueFloatArray[3]), PlayAttackFx);
        }

        protected void PlayAttackFx(object userData)
        {
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, this.Config.EffectArray[1]);
        }

        protected override void OnHit()
        {
            GeometryAreaInfoTemplate hitTemplate = MMLib.HUSingleton<GeometryAreaDataProvider>.Instance.GetInfoTemplate(this.Config.ValueIntArray[0]);

            foreach (Actor target in MMLib.HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, hitTemplate))
            {
                MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, target, this.Config.HitEffectID);
                MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, this.Config.SkillHurtPercent, this.Config.HurtType, EHurtBy.Skill);

                float nDistance = this.Config.ValueFloatArray[4];
                float flyHeight = this.Config.ValueFloatArray[5];
                float flyTime = this.Config.ValueFloatArray[6];
                TrueSync.TSVector3 curPos = m_Owner.Position;
                TrueSync.TSVector3 direction = (target.Position - curPos).normalized;
                // Lands ValueFloatArray[4] beyond the target's current position, away from the
                // owner.
                TrueSync.TSVector3 destPos = target.Position + direction * nDistance;
                // Snaps the landing point to the nearest walkable grid cell.
                destPos = GridNavUtility.FindNearestWalkableGrid(destPos);
                if (target.Drag.StartDrag(destPos, flyTime, nDistance, flyHeight, EDragType.HitFly))
                {
                    // The target's priority target is cleared only when the launch actually
                    // started.
                    target.Skill.SetPriorityTarget(null);
                }
            }

            // Applied once per hit, however many targets were found, including none. It uses flat
            // value ValueIntArray[1] on attribute type ValueIntArray[2] for ValueIntArray[3].
            BuffStackData stackData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Owner, this, this.Config.BuffArray[0]);
            if (stackData != null)
            {
                stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, this.Config.ValueIntArray[1]);
                stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, this.Config.ValueIntArray[2]);
                stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
                stackData.SetExtraParam(EStackIntParam.nLifeTime, this.Config.ValueIntArray[3]);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            // Cancels the scheduled effect so it can't play after cleanup.
            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(PlayAttackFx);
        }
    }
}
