/*
 * Blink strike driven by a state machine in OnKeyFrame. On spell start the owner can no longer be
 * attacked, becomes immune to control and is hidden. After ValueIntArray[0] of key-frame delta it
 * is placed behind the target, and after ValueIntArray[1] more it reappears with those flags
 * undone. It then plays the attack animation and, after ValueIntArray[2], hits the cached target.
 * The hit schedules a second hurt at ValueIntArray[4] percent after ValueIntArray[3], which also
 * adds a BuffArray[0] buff. Cleanup restores visibility and abilities for every reason.
 */
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 深海之怒
    /// </summary>
    public class SkillRageOfDeepSea : BaseSkill
    {
        /// <summary>
        /// States advance in declaration order. Pending is both the idle starting state and the end
        /// state.
        /// </summary>
        private enum EState : int
        {
            Pending = 0,
            /// <summary>
            /// 施法开始
            /// </summary>
            SpellStart,
            /// <summary>
            /// 闪现开始
            /// </summary>
            BlinkStart,
            /// <summary>
            /// 闪现结束
            /// </summary>
            BlinkFinish,
            /// <summary>
            /// 发起 攻击
            /// </summary>
            Attack,
            /// <summary>
            /// 发起 击中
            /// </summary>
            Hit,
        }

        /// <summary>
        /// 定时器(动态的帧）
        /// </summary>
        protected int m_nBlinkHandleTimer;
        /// <summary>
        /// The spot behind the target where the owner lands.
        /// </summary>
        protected TrueSync.TSVector3 m_BlinkPosition;
        /// <summary>
        /// 闪现开始 前 需要的 时间
        /// </summary>
        protected int m_nTimeBlinkPre;
        /// <summary>
        /// 闪现开始 后 需要的 时间
        /// </summary>
        protected int m_nTimeBlinkPost;
        /// <summary>
        /// 触发 攻击点 需要的 时间
        /// </summary>
        protected int m_nTimeAttackPoint;

        /// <summary>
        /// Tracks whether the BeAttack and ControllImmune change is in effect, so it is undone only
        /// once, either at the end of BlinkStart or in Cleanup.
        /// </summary>
        protected bool m_bHasChangeAbility;
        private EState m_State;

        /// <summary>
        /// The target captured at spell start. The hit and the second hurt use it, while the blink
        /// position reads the current Target.
        /// </summary>
        private Actor m_CacheTarget;

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            // 播放 预制体上的 FX ，which 为 0
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0], false);

            MMLib.HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override bool IsSkillControlTransform()
        {
            return true;
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // The guard stops a repeated spell start from applying the disable step twice.
            if (m_bHasChangeAbility == false)
            {
                m_Owner.Attr.DisableAbility(EAbilityFlag.BeAttack);
                m_Owner.Attr.EnableBuffStatus(EBuffStatus.ControllImmune);

                m_bHasChangeAbility = true;
            }
            m_Owner.SetVisible(false);

            m_nTimeBlinkPre = Config.ValueIntArray[0];
            m_nTimeBlinkPost = Config.ValueIntArray[1];
            m_nTimeAttackPoint = Config.ValueIntArray[2];

            m_State = EState.SpellStart;

            m_CacheTarget = Target;
            m_Owner.Skill.SetPriorityTarget(m_CacheTarget);
        }

        /// <summary>
        /// 技能 Track 内的 关键帧 调度
        /// </summary>
        /// <param name="nFrameDelta"></param>
        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            if (m_State == EState.Pending)
            {
                return;
            }

            // The state checks are sequential ifs, not else-ifs, so a state reached in this call
            // is handled by the next check in the same call. For example, BlinkFinish always moves
            // straight into Attack within one call.
            if (m_State == EState.SpellStart)
            {
                m_nBlinkHandleTimer += nFrameDelta;
                // The comparison is strictly greater. With ValueIntArray[0] at 300 and deltas of
                // 100, the blink happens on the fourth call, when the timer reaches 400.
                if (m_nBlinkHandleTimer > m_nTimeBlinkPre)
                {
                    // 开始 设置自己位置

                    // 自己 的位置
                    m_BlinkPosition = Target.Position + Target.Rotation * TrueSync.TSVector3.back * (TrueSync.FP)(m_Owner.Attr.Radius + Target.Attr.Radius);

                    // The landing point is behind the target along its facing, at the sum of both
                    // radii. Radii of 0.5 and 0.8 put the owner 1.3 back. The owner also takes the
                    // target's rotation.
                    m_Owner.Position = m_BlinkPosition;
                    m_Owner.Rotation = Target.Rotation;

                    // Reset so the next phase measures from zero.
                    m_nBlinkHandleTimer = 0;
                    m_State = EState.BlinkStart;

                    // 闪现开始时的特效表现：which 为0
                    MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_BlinkPosition, Config.EffectArray[0]);
                }
            }

            if (m_State == EState.BlinkStart)
            {
                m_nBlinkHandleTimer += nFrameDelta;
                if (m_nBlinkHandleTimer > m_nTimeBlinkPost)
                {
                    m_Owner.SetVisible(true);

                    m_nBlinkHandleTimer = 0;
                    m_State = EState.BlinkFinish;

                    // Undoes the ability change here rather than waiting for Cleanup, so the owner
                    // can be attacked during the attack phase.
                    if (m_bHasChangeAbility)
                    {
                        m_Owner.Attr.EnableAbility(EAbilityFlag.BeAttack);
                        m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);

                        m_bHasChangeAbility = false;
                    }
                }
            }

            if (m_State == EState.BlinkFinish)
            {
                m_Owner.PlayAnimation(Config.AnimType, 0f);

                m_State = EState.Attack;
                m_nBlinkHandleTimer = 0;

                m_Owner.Skill.SetPriorityTarget(Target);
            }

            if (m_State == EState.Attack)
            {
                m_nBlinkHandleTimer += nFrameDelta;

                // Uses >= unlike the blink phases, so an attack point of 0 hits in the same call
                // that starts the animation.
                if (m_nBlinkHandleTimer >= m_nTimeAttackPoint)
                {
                    m_State = EState.Hit;
                }
            }

            if (m_State == EState.Hit)
            {
                DoHit();

                // Returns to Pending so the state machine idles until the next spell start.
                m_State = EState.Pending;
            }
        }

        /// <summary>
        /// Deals the first hurt at SkillHurtPercent to m_CacheTarget, then passes that target as
        /// userData so the delayed callback still has it.
        /// </summary>
        private void DoHit()
        {
            // which 为1 的击中效果
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_CacheTarget, Config.HitEffectID, false);
            // 造成 伤害
            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, m_CacheTarget, Config.SkillHurtPercent, Config.HurtType);

            // 衍生 逻辑： 触发额外伤害
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(Config.ValueIntArray[3], TriggerDamageSecond, m_CacheTarget);
        }

        private void TriggerDamageSecond(object userData)
        {
            // userData is the target cached at hit time; a null or non-Actor value ends the
            // callback.
            Actor currenctTarget = userData as Actor;
            if (currenctTarget == null)
            {
                return;
            }
            // ValueIntArray[4] is the hurt percent for this second hit, which uses the same hurt
            // type.
            MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, currenctTarget, Config.ValueIntArray[4], Config.HurtType);

            // 播放击中的表现：
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_CacheTarget, Config.HitEffectID, false);

            BuffStackData buffData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, currenctTarget, this, Config.BuffArray[0]);
            if (buffData != null)
            {
                buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[5]);
            }


        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // Runs for every cleanup reason, so an interrupted blink does not leave the owner
            // hidden or unable to be attacked.
            m_Owner.SetVisible(true);

            if (m_bHasChangeAbility)
            {
                m_Owner.Attr.EnableAbility(EAbilityFlag.BeAttack);
                m_Owner.Attr.DisableBuffStatus(EBuffStatus.ControllImmune);

                m_bHasChangeAbility = false;
            }

            // Resetting the timer matters because every phase accumulates onto it.
            m_State = EState.Pending;
            m_nBlinkHandleTimer = 0;

            m_Owner.Skill.ResetPriorityTarget();
        }
    }
}
