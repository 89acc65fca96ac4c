/*
 * Pounce skill that blinks the owner up to its target, strikes it, then pulls nearby actors onto
 * the target. The base template sets the order of steps. This class supplies the timings, the
 * blink pose and the hit, and OnAttackPre schedules two frame-timer steps that carry the target as
 * user data: a drag effect and the drag itself. Cleanup cancels both pending steps.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillRoseSword : SkillTemplatePounce
    {
        public override bool IsSkillControlTransform()
        {
            return true;
        }

        protected override void InitParams()
        {
            // The three timings are rounded from the first three float settings.
            m_nTimeBlinkPre = MathUtility.RoundToInt(Config.ValueFloatArray[0]);
            m_nTimeBlinkPost = MathUtility.RoundToInt(Config.ValueFloatArray[1]);
            m_nTimeAttackPoint = MathUtility.RoundToInt(Config.ValueFloatArray[2]);
        }

        protected override void OnHit()
        {
            _ = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, Target, Config.HitEffectID);
            HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, Target, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);
        }

        protected override TSVector3 CalculateBlinkPosition(Actor target)
        {
            // Takes the distance between centres on the XZ plane, minus both radii, and moves that
            // far along the owner's current forward. Centres 10 apart with radii 1 and 0.5 give a
            // step of 8.5, which leaves the edges touching if the owner faces the target.
            var nDistance = MathUtility.XZDistance(m_Owner.Position, Target.Position) - Target.Attr.Radius - m_Owner.Attr.Radius;
            var forward = m_Owner.Forward;
            return m_Owner.Position + (forward * nDistance);
        }

        protected override TSQuaternion CalculateBlinkRotation(Actor target)
        {
            return m_Owner.Rotation;
        }

        protected override void OnBlinkFinish()
        {
            m_Owner.PlayAnimation(Config.AnimType, Config.ValueFloatArray[3]);
        }

        protected override void OnAttackPre(Actor target)
        {
            base.OnAttackPre(target);

            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[4]), OnDragFx, Target);
            HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[5]), DoDragEnemy, Target);
        }

        protected void OnDragFx(object userData)
        {
            if (!(userData is Actor actor))
                return;

            _ = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, actor, Config.EffectArray[1]);
        }

        protected void DoDragEnemy(object userData)
        {
            if (!(userData is Actor target))
                return;

            var areaInfo = HUSingleton<GeometryAreaDataProvider>.Instance.GetInfoTemplate(Config.ValueIntArray[0]);
            var actors = HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, target.Position, areaInfo);
            foreach (var item in actors)
            {
                if (item != target)
                {
                    // Each other actor in the area around the target is pulled toward the target
                    // and stops at the target's radius, so an actor 5 away from a target of radius
                    // 1 is pulled 4. GetStraightPath may shorten the end point, so the distance is
                    // measured again. The drag time is that distance over ValueFloatArray[6], so 4
                    // at speed 8 takes 0.5.
                    var direction = MathUtility.XZDirection(item.Position, target.Position);
                    var nowDirection = direction.normalized;
                    var distance = direction.magnitude - target.Attr.Radius;
                    // Actors already inside the target's radius are not moved but still take
                    // damage.
                    if (distance > FP.Zero)
                    {
                        // 拉倒目标脚下
                        var dragEndPos = item.Position + (nowDirection * distance);
                        dragEndPos = GridNavUtility.GetStraightPath(item.Position, dragEndPos); // 需要修正防止拉到墙体或斜着走
                        distance = MathUtility.XZDistance(dragEndPos - item.Position);

                        var speed = Config.ValueFloatArray[6];
                        var dragTime = distance / speed;
                        item.Drag.StartDrag(dragEndPos, dragTime, EDragType.Drag, null, null, EDragLevel.None);
                    }

                    // This damage uses ValueIntArray[1] rather than SkillHurtPercent.
                    HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, item, Config.ValueIntArray[1], Config.HurtType, EHurtBy.Skill);
                    HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, item, Config.HitEffectID);
                }
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(OnDragFx);
            HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoDragEnemy);
        }
    }
}
