/*
 * Throws in one of two modes, chosen at OnSpellStart. If an actor is found in AreaData, the owner
 * throws it; otherwise the owner throws itself toward an actor found in area ValueIntArray[0]. A
 * self-throw uses this skill's MovementModule, which OnKeyFrame advances, with DragFinishHandler
 * as its finish callback. A throw of another actor uses that actor's Drag with OnDragFinish. Both
 * paths end in TriggerImpactWhenThrowFinish, which plays a landing effect and, after
 * ValueIntArray[6] frames, damages actors in area ValueIntArray[7] around the landing point. A
 * pooled ThrowParam carries that point. While m_bHasChangeAbility is set the owner is
 * controll-immune, and phase finish or Cleanup clears it.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillPenalThrow : BaseSkill
    {
        /// <summary>
        /// Moves only the owner during a self-throw; its finish event is wired to DragFinishHandler
        /// in OnActivate.
        /// </summary>
        protected MovementModule m_Movement = new MovementModule();

        protected BaseEffect m_ThrowTrackFx;

        // true: 自己投掷随从, false: 随从投掷其他单位
        protected bool m_bThrowSelf;

        /// <summary>
        /// Each landing spawns one ThrowParam holding its point, and it goes back to the pool once
        /// its damage is done.
        /// </summary>
        protected HUClassObjectPool<ThrowParam> m_ThrowParams = new HUClassObjectPool<ThrowParam>(1);

        /// <summary>
        /// Tracks whether this skill enabled ControllImmune on the owner, so the status is disabled
        /// exactly once.
        /// </summary>
        protected bool m_bHasChangeAbility;

        public class ThrowParam
        {
            public TSVector3 PointPosition;
        }

        public override bool IsSkillControlTransform()
        {
            return true;
        }

        public override void OnActivate()
        {
            base.OnActivate();

            m_Movement.OnDragFinishEvent = DragFinishHandler;
            m_Owner.OnHurtDamageEvent += OnHurtDamageHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            m_Movement.OnDragFinishEvent = null;
            m_Owner.OnHurtDamageEvent -= OnHurtDamageHandler;
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            var follower = ActorManager.Instance.FindActorByArea(m_Owner, m_Config.AreaData);
            if (follower == null)
            {
                BeginThrowSelf();
                return;
            }
            BeginThrowOther(follower);
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            if (m_Movement != null)
            {
                m_Movement.OnKeyFrame(nFrameDelta);
            }
        }

        public override void OnPhaseFinish()
        {
            base.OnPhaseFinish();

            // 强制停止拖拽，造成伤害
            DragFinishHandler(EDragType.Parabola);
            m_Movement.Cleanup(true);

            if (m_bHasChangeAbility)
            {
                m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
                m_bHasChangeAbility = false;
            }
        }

        protected void DragFinishHandler(EDragType dragType)
        {
            if (m_bThrowSelf)
            {
                // 投掷开团英雄需要设置优先级
                Owner.Skill.ResetPriorityTarget();

                TriggerImpactWhenThrowFinish(m_Owner.Position);
                m_bThrowSelf = false;
            }
        }

        private void BeginThrowSelf()
        {
            GeometryAreaInfoTemplate cachedFindAreaInfo = GeometryAreaDataProvider.Instance.GetInfoTemplate(m_Config.ValueIntArray[0]);
            // Without the area template, a self-throw does nothing: no movement, no immunity and
            // no impact.
            if (cachedFindAreaInfo == null)
            {
                return;
            }

            var targetMember = ActorManager.Instance.FindActorByArea(m_Owner, cachedFindAreaInfo);
            if (targetMember != null)
            {
                // 根据碰撞范围获得投掷位置
                var targetPos = CalculateThrowPosition(m_Owner, targetMember);

                FP nSpeed = (FP)m_Config.ValueIntArray[4];
                // Duration is the horizontal distance divided by ValueFloatArray[1], capped at
                // ValueIntArray[5], then converted to int. Example: distance 12 at speed 2 gives
                // 6, and a cap of 5 gives 5.
                int throwDuration = CalculateThrowDuration(m_Owner.Position, targetPos, (FP)m_Config.ValueIntArray[5]).AsInt();

                AddThrowTrackFx(m_Owner);

                // 开始投掷
                m_bThrowSelf = m_Movement.StartDrag(m_Owner, targetPos, throwDuration, nSpeed, 0, EDragType.Parabola);

                // 投掷开团英雄需要设置优先级
                if (m_bThrowSelf)
                {
                    Owner.Skill.ResetPriorityTarget();
                    // The guard keeps ControllImmune from being enabled twice, which would leave
                    // one of the two enables without a matching disable.
                    if (!m_bHasChangeAbility)
                    {
                        m_Owner.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
                        m_bHasChangeAbility = true;
                    }
                }
            }
        }

        private void BeginThrowOther(Actor target)
        {
            GeometryAreaInfoTemplate cachedFindAreaInfo = GeometryAreaDataProvider.Instance.GetInfoTemplate(m_Config.ValueIntArray[0]);
            if (cachedFindAreaInfo == null)
            {
                return;
            }

            // 找到投掷位置
            var targetMember = ActorManager.Instance.FindActorByArea(m_Owner, cachedFindAreaInfo);

            // 第一种：直线投掷
            if (targetMember == null || targetMember == target)
            {
                int nSpeedRate = m_Config.ValueIntArray[1];
                int nAccelerateRate = m_Config.ValueIntArray[2];
                int nHoldDurationMax = m_Config.ValueIntArray[3];
                FP rBackSpeed = (FP)m_Config.ValueFloatArray[0];
                target.Drag.StartDrag(nSpeedRate, nAccelerateRate, nHoldDurationMax, rBackSpeed, 0, EDragType.Launch, OnDragFinish);
            }
            // 第二种：找到优先目标，进行抛物线投掷
            else
            {
                // 根据碰撞范围获得投掷位置
                var targetPos = CalculateThrowPosition(target, targetMember);

                FP nSpeed = (FP)m_Config.ValueIntArray[4];
                // Here the duration stays FP, while the self-throw path converts it to int.
                FP throwDuration = CalculateThrowDuration(target.Position, targetPos, (FP)m_Config.ValueIntArray[5]);

                AddThrowTrackFx(target);

                if (target.Drag.StartDrag(targetPos, throwDuration, nSpeed, 0, EDragType.Parabola, OnDragFinish))
                {
                    // 投掷开团英雄需要设置优先级
                    target.Skill.ResetPriorityTarget();
                }
            }
        }

        private void OnDragFinish(Actor target)
        {
            // 清除优先级
            target.Skill.ResetPriorityTarget();

            TriggerImpactWhenThrowFinish(target.Position);
        }

        private void TriggerImpactWhenThrowFinish(TSVector3 position)
        {
            RemoveThrowTrackFx();

            // Stores the landing point in a pooled object so the delayed damage hits where the
            // throw ended, even if actors move meanwhile.
            var point = m_ThrowParams.Spawn();
            point.PointPosition = position;
            EffectManager.Instance.StartEffect(m_Owner, position, m_Config.EffectArray[1]);
            FrameTimerManager.Instance.Invoke(m_Config.ValueIntArray[6], DoThrowDamageInternal, point);
        }

        private void DoThrowDamageInternal(object userData)
        {
            ThrowParam point = userData as ThrowParam;
            if (point == null)
            {
                return;
            }

            GeometryAreaInfoTemplate areaTemplate = GeometryAreaDataProvider.Instance.GetInfoTemplate(m_Config.ValueIntArray[7]);
            if (areaTemplate == null)
            {
                return;
            }
            // The search is centred on the stored landing point, not on the owner's current
            // position.
            var targetList = ActorManager.Instance.FindActorsByArea(m_Owner, point.PointPosition, areaTemplate);
            for (int i = 0; i < targetList.Count; ++i)
            {
                DamageManager.Instance.DoHurt(m_Owner, targetList[i], m_Config.SkillHurtPercent, m_Config.HurtType, EHurtBy.Skill, "None");
            }
            m_ThrowParams.Recycle(point);
        }

        /// <summary>
        /// 获得投掷的最终位置
        /// </summary>
        private TSVector3 CalculateThrowPosition(Actor target, Actor dest)
        {
            // 获得投掷点位置，处理边界问题
            var destPosition = dest.Position;
            var direction = MathUtility.XZDirection(target.Position, destPosition);
            direction.Normalize();
            // Pulls the destination back toward the thrower by the destination actor's radius, so
            // the landing lies at the edge of its collision circle. Example: start at the origin,
            // destination (10,0,0) and radius 1 give (9,0,0) before path clipping.
            destPosition -= direction.normalized * (FP)dest.Attr.Radius;
            destPosition = GridNavUtility.GetStraightPath(target.Position, destPosition);
            return destPosition;
        }

        /// <summary>
        /// 计算投掷时长
        /// </summary>
        private FP CalculateThrowDuration(TSVector3 startPosition, TSVector3 destPosition, FP maxDuration)
        {
            FP nThrowSpeed = (FP)m_Config.ValueFloatArray[1];
            var direction = destPosition - startPosition;
            // Zeroing y makes the duration depend only on horizontal distance.
            direction.y = 0;
            var duration = direction.magnitude / nThrowSpeed;
            if (duration > maxDuration)
            {
                duration = maxDuration;
            }
            return duration;
        }

        private void OnHurtDamageHandler(int nDamage, EHurtBy hurtBy, Actor attacker, HurtEventMsg msg)
        {
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            // 被攻击有概率解控
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < m_Config.ValueIntArray[8])
            {
                BeginCooldown();
            }
        }

        private void AddThrowTrackFx(Actor target)
        {
            RemoveThrowTrackFx();

            m_ThrowTrackFx = EffectManager.Instance.StartEffect(m_Owner, target, m_Config.EffectArray[0], false);
        }

        private void RemoveThrowTrackFx()
        {
            if (m_ThrowTrackFx != null)
            {
                EffectManager.Instance.RemoveEffect(m_ThrowTrackFx, m_Owner);
                m_ThrowTrackFx = null;
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            RemoveThrowTrackFx();

            // 清理状态
            m_Movement.Cleanup(true);

            if (m_bHasChangeAbility)
            {
                m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);
                m_bHasChangeAbility = false;
            }
            m_bThrowSelf = false;

            // On BeBreak the pending landing damage is kept, so a throw that already landed still
            // deals damage.
            if (reason != ECleanupReason.BeBreak)
            {
                FrameTimerManager.Instance.CancelInvoke(DoThrowDamageInternal);
            }
        }
    }
}
