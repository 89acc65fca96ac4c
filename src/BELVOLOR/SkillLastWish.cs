/*
 * Listens to every damage application globally. It keeps hits on the living owner that pass the
 * damage-behaviour filter, and on a percent roll schedules DoLastWish after Config.CPTime.
 * DoLastWish plays an effect at the enemy team's mean transform when one exists, then puts a
 * BuffArray[0] buff on each actor in the area carrying lifetime, hurt percent, hurt type and
 * nDamageBehaviour 1. Cleanup cancels pending calls except on BeBreak.
 */
using System.Collections.Generic;

namespace BELVOLOR
{
    /// <summary>
    /// 临终的愿望
    /// </summary>
    public class SkillLastWish : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();

            // Because the event is global, the handler must filter by target itself.
            MMLib.HUSingleton<DamageManager>.Instance.OnApplyDamageEvent += OnApplyDamageHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            MMLib.HUSingleton<DamageManager>.Instance.OnApplyDamageEvent -= OnApplyDamageHandler;
        }

        /// <summary>
        /// This listens to every damage applied through DamageManager and keeps only damage taken
        /// by the owner. Filtered, non-dead-owner events then roll against ValueIntArray[0].
        /// </summary>
        protected void OnApplyDamageHandler(int nDamage, HurtEventMsg msg)
        {
            // 1.1 屏蔽非普通 攻击伤害
            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            if (msg.Target != m_Owner)
            {
                return;
            }

            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            // 2.2 条件概率 触发
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[0])
            {
                // 2.3 创建 逻辑
                MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(Config.CPTime, DoLastWish, null);
            }
        }

        /// <summary>
        /// Runs from the frame timer; userData is not used.
        /// </summary>
        protected void DoLastWish(object userData)
        {
            BaseTeam enemyTeam = MMLib.HUSingleton<TeamManager>.Instance.GetEnemyTeam(m_Owner);
            if (enemyTeam != null)
            {
                // The effect is skipped when there is no enemy team or no mean transform, but the
                // buff step below still runs.
                UTransform targetTrans = enemyTeam.GetMeanInfo();
                if (targetTrans != null)
                {
                    MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, targetTrans.position, Config.EffectArray[0]);
                }
            }

            List<Actor> enemyList = MMLib.HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            foreach (var target in enemyList)
            {
                BuffStackData buffData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, target, this, Config.BuffArray[0]);
                if (buffData != null)
                {
                    buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[1]);
                    buffData.SetExtraParam(EStackIntParam.nHurtPercent, Config.SkillHurtPercent);
                    buffData.SetExtraParam(EStackIntParam.nHurtTypeValue, (int)Config.HurtType);
                    buffData.SetExtraParam(EStackIntParam.nDamageBehaviour, 1);
                }
            }

            MMLib.HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            if (reason == ECleanupReason.BeBreak)
            {
                return;
            }
            // Any reason except BeBreak cancels pending DoLastWish calls.
            MMLib.HUSingleton<FrameTimerManager>.Instance.CancelInvoke(DoLastWish);
        }
    }
}
