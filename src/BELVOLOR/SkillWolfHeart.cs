/*
 * Each missed attack makes the owner deal skill damage to itself. After FightStart, the key-frame
 * hook adds a fixed amount to one owner attribute at every interval and keeps a running total.
 * Cleanup stops the growth and takes the whole total back off in one call.
 */
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    public class SkillWolfHeart : BaseSkill
    {
        /// <summary>
        /// Set on FightStart and cleared in Cleanup; growth happens only while it is set.
        /// </summary>
        protected bool m_bIncressAttackSpeed = false;
        /// <summary>
        /// Running sum of everything added, so Cleanup can reverse it exactly.
        /// </summary>
        protected int m_nTotalIncressValue = 0;
        protected int m_nIntervelTimer = 0;

        public override void OnActivate()
        {
            base.OnActivate();

            WorldManager.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
            m_Owner.OnAttackMissEvent += OnAttackMissHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            WorldManager.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
            m_Owner.OnAttackMissEvent -= OnAttackMissHandler;
        }

        protected void OnAttackMissHandler(EHurtBy hurtBy, Actor target, string flag)
        {
            // The owner is both source and target of this hit.
            DamageManager.Instance.DoHurt(m_Owner, m_Owner, Config.SkillHurtPercent, Config.HurtType, EHurtBy.Skill, EDamageBehaviour.IgnoreEvent);
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            if (m_bIncressAttackSpeed)
            {
                m_nIntervelTimer += nFrameDelta;
                // The check is strict. With interval 10 and deltas of 5, the counter reaches 15 on
                // the third frame, the attribute grows, and 5 carries over.
                if (m_nIntervelTimer > Config.ValueIntArray[0])
                {
                    m_nIntervelTimer -= Config.ValueIntArray[0];
                    m_Owner.Attr.SetAttribute((AttriType)Config.ValueIntArray[1], Config.ValueIntArray[2]); // 攻速
                    m_nTotalIncressValue += Config.ValueIntArray[2];
                }
            }
        }

        public void GameplayMsgHandler(EGamplayMsg msg)
        {
            if (msg == EGamplayMsg.FightStart)
            {
                m_bIncressAttackSpeed = true;
                m_nIntervelTimer = 0;
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            m_bIncressAttackSpeed = false;

            // Only a positive total is reversed, and it is then reset, so a second Cleanup changes
            // nothing.
            if (m_nTotalIncressValue > 0)
            {
                m_Owner.Attr.SetAttribute((AttriType)Config.ValueIntArray[1], -m_nTotalIncressValue); // 攻速
                m_nTotalIncressValue = 0;
            }
        }
    }
}
