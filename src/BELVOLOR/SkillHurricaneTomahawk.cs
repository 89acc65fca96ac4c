/*
 * A channeled spin that drags the caster forward in a straight line while periodically hurting and
 * knocking back nearby enemies. OnSpellStart works out the travel distance, clipped by the
 * navigation grid, and starts the drag. OnKeyFrame advances the drag module every frame, and
 * OnChanneling runs the damage ticks. Movement is cleaned up on channel finish, phase finish and
 * cleanup, and Cleanup also releases the sound channel and the spell effect.
 */
using System.Collections.Generic;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillHurricaneTomahawk : BaseSkill
    {
        protected BaseEffect m_SpellEffect;
        /// <summary>
        /// A scratch list that is refilled from the area query on each damage tick.
        /// </summary>
        protected List<Actor> m_EnemyList = new List<Actor>();

        /// <summary>
        /// Time since the last damage tick, in the same units as nFrameDelta. Any remainder is
        /// carried over from one tick to the next.
        /// </summary>
        protected int m_nIntervalTimer;
        /// <summary>
        /// Time since the spell started, used to stop knockbacks after a configured window.
        /// </summary>
        protected int m_nElapsedTimer;

        /// <summary>
        /// A value of -1 means no sound channel is held, so Cleanup skips the Stop call.
        /// </summary>
        protected int m_nSEChannel = -1;

        protected MovementModule m_Movement = new MovementModule();

        protected bool m_bStartMovemnet;

        public override bool IsSkillControlTransform()
        {
            return true;
        }

        public override void OnActivate()
        {
            base.OnActivate();
            m_Movement.OnDragFinishEvent = DragFinishHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            m_Movement.OnDragFinishEvent = null;
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            m_SpellEffect = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            var dir = MathUtility.XZDirection(m_Owner.Position, Target.Position);
            dir.Normalize();

            // 计算最大位移距离
            var speed = (FP)Config.ValueFloatArray[0];
            var time = Config.ChannelTime;

            // The maximum distance is channel time times speed. The destination is then pulled
            // back to where a straight path on the grid stops, and the time is recomputed from the
            // shorter distance so the speed stays the same. For example, 2000 at 0.004 gives 8; if
            // the grid clips the path to 6, the time becomes 1500.
            var distance = (FP)time * speed;
            var dst = m_Owner.Position + m_Owner.Forward * distance;
            dst = GridNavUtility.GetStraightPath(m_Owner.Position, dst);

            distance = MathUtility.XZDistance(m_Owner.Position, dst);
            time = (distance / speed).AsInt();

            m_bStartMovemnet = m_Movement.StartDrag(m_Owner, TSVector3.zero, time, distance, FP.Zero);
            m_nIntervalTimer = 0;
            m_nElapsedTimer = 0;
            m_nSEChannel = HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
            m_Owner.Skill.SetPriorityTarget(null);
        }

        public override void OnChannelFinish()
        {
            base.OnChannelFinish();
            m_bStartMovemnet = false;
            m_Movement.Cleanup(false);
        }

        public override void OnPhaseFinish()
        {
            base.OnPhaseFinish();
            m_bStartMovemnet = false;
            m_Movement.Cleanup(false);
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            if (m_Movement != null)
                m_Movement.OnKeyFrame(nFrameDelta);
        }

        protected void DragFinishHandler(EDragType dragType)
        {
            m_bStartMovemnet = false;
        }

        public override void OnChanneling(int nFrameDelta)
        {
            base.OnChanneling(nFrameDelta);
            m_nIntervalTimer += nFrameDelta;
            m_nElapsedTimer += nFrameDelta;
            // A tick fires once the timer reaches the interval. Subtracting the interval, rather
            // than zeroing the timer, keeps leftover time: an interval of 200 with the timer at
            // 230 leaves 30 toward the next tick. Only one tick runs per call, even if the delta
            // spans several intervals.
            if (m_nIntervalTimer >= Config.ValueIntArray[0])
            {
                var areaInfo = HUSingleton<GeometryAreaDataProvider>.Instance.GetInfoTemplate(Config.ValueIntArray[1]);
                // Enemies are found in the configured area shape on each tick, so an enemy that
                // stays inside is hit again on every tick.
                m_EnemyList.ClearAndClone(HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, areaInfo));

                // Knockback only applies within the first configured span of elapsed time, while
                // damage continues for the whole channel.
                var bCanImpact = m_nElapsedTimer <= Config.ValueIntArray[2];

                var count = m_EnemyList.Count;
                for (var i = 0; i < count; i++)
                {
                    var enemy = m_EnemyList[i];
                    HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, enemy, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill);

                    HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, enemy, Config.HitEffectID);

                    /// ！拖拽中/击飞中的单位不再受到影响
                    if (bCanImpact && !enemy.Drag.IsDraging())
                    {
                        var targetPos = enemy.Position;
                        var impactDist = (FP)Config.ValueFloatArray[1];
                        var impactSpeed = (FP)Config.ValueFloatArray[2];

                        // Pushes the enemy directly away from the caster on the horizontal plane,
                        // with the destination clipped by the grid.
                        var dir = targetPos - m_Owner.Position;
                        dir.y = FP.Zero;
                        dir.Normalize();

                        var dst = targetPos + dir * impactDist;
                        dst = GridNavUtility.GetStraightPath(targetPos, dst);

                        enemy.Drag.StartDrag(dst, impactSpeed, FP.Zero, FP.Zero, EDragType.Knockback);
                    }
                }
                m_nIntervalTimer -= Config.ValueIntArray[0];
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            if (m_SpellEffect != null)
            {
                m_SpellEffect.OnStopEffect();
                m_SpellEffect = null;
            }
            m_Movement.Cleanup(false);
            if (m_nSEChannel >= 0)
            {
                HUSingleton<AudioManager>.Instance.Stop(m_nSEChannel, Config.SoundArray[0]);
                m_nSEChannel = -1;
            }
            m_Owner.Skill.SetPriorityTarget(null);
        }
    }
}
