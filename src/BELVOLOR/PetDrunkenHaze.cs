/*
 * Drops a delayed area blast on the center of the actors found by AreaData. OnPhaseStart caches
 * that center, OnSpellFxStart plays a falling effect onto it, and OnSpellStart starts a chain of
 * two timers. After ValueIntArray[4] the impact effect plays, and ValueIntArray[0] later every
 * actor then in the area takes damage and an attribute debuff. Cleanup cancels both timers so
 * neither callback runs after the skill is cleaned up.
 */
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 宿醉猫砂球
    /// </summary>
    public class PetDrunkenHaze : SkillPetTemplate
    {
        /// <summary>
        /// Holds the center computed in OnPhaseStart, not the center at impact time.
        /// </summary>
        protected TrueSync.TSVector3 m_CacheEnemyCenterPosition;
        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            m_CacheEnemyCenterPosition = GetMemberCenterLogic();
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            // The effect starts ValueFloatArray[0] above the cached center and ends at the center.
            EffectManager.Instance.StartEffect(m_Owner, m_CacheEnemyCenterPosition + TrueSync.TSVector3.up * (TrueSync.FP)Config.ValueFloatArray[0], m_CacheEnemyCenterPosition, TrueSync.TSQuaternion.identity, Config.EffectArray[1]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            FrameTimerManager.Instance.Invoke(Config.ValueIntArray[4], TriggerBombImpact);
        }

        /// <summary>
        /// Runs ValueIntArray[4] after spell start and schedules the damage. Damage therefore lands
        /// ValueIntArray[4] + ValueIntArray[0] after spell start; for example, 10 + 5 = 15.
        /// </summary>
        protected void TriggerBombImpact(object userData)
        {
            // 特效播放
            EffectManager.Instance.StartEffect(m_Owner, m_CacheEnemyCenterPosition, Config.EffectArray[0]);

            // 伤害逻辑
            FrameTimerManager.Instance.Invoke(Config.ValueIntArray[0], TriggerImpact);
        }

        protected void TriggerImpact(object userData)
        {
            int nDamageValue = GetSkillCoefficient();

            // The area is queried again at impact, so the targets can differ from those used for
            // the center.
            List<Actor> actors = ActorManager.Instance.FindActorsByArea(m_Owner, this.Config.AreaData);

            // 逻辑伤害
            foreach (Actor target in actors)
            {
                DamageManager.Instance.DoHurt(m_Owner, target, nDamageValue, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.Pet);

                // 添加构造的降攻击力的减益
                BuffStackData stackData = BuffManager.Instance.AddBuffBySkill(m_Owner, target, this, this.Config.BuffArray[0]);
                if (stackData != null)
                {
                    // A flat reduction with a zero ratio: ValueIntArray[1] = 30 lowers the
                    // attribute chosen by ValueIntArray[2] by 30.
                    stackData.SetExtraParam(EStackIntParam.nAttrModifyValue, -Config.ValueIntArray[1]);
                    stackData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, 0f);
                    stackData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[2]);
                    stackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[3]);
                }
            }
        }

        public TrueSync.TSVector3 GetMemberCenterLogic()
        {
            var members = ActorManager.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            var meanInfo = TeamManager.Instance.GetMeanInfoLogic(members);
            if (meanInfo == null)
            {
                // Falls back to the owner's position when GetMeanInfoLogic returns null.
                return m_Owner.Position;
            }

            return meanInfo.position;
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            // 清理记时器
            FrameTimerManager.Instance.CancelInvoke(TriggerImpact);
            FrameTimerManager.Instance.CancelInvoke(TriggerBombImpact);
        }
    }
}
