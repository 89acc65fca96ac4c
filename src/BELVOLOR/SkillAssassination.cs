/*
 * Summons a row of tagged shadow units behind the target, then gives their hits a chance to debuff
 * what they strike. OnSpellStart schedules two frame timers. CreateSummonFx fills the cached
 * position and rotation lists and plays an effect at each spot. CreateSummon later reads those
 * lists by index to spawn the summons, so the effect delay must not be later than the summon
 * delay. A global attack listener stays subscribed from activation to deactivation. Interrupt,
 * death and settlement remove the Tag1 summons and any pending timers.
 */
using MMLib;
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{
    public class SkillAssassination : BaseSkill
    {
        /// <summary>
        /// Filled by CreateSummonFx and read by CreateSummon; entries line up by index with
        /// m_CacheRotationList.
        /// </summary>
        protected List<TSVector3> m_CachePositionList = new List<TSVector3>(2);
        /// <summary>
        /// Scratch list, reused on every cast, of existing Tag1 children that are candidates for
        /// removal.
        /// </summary>
        protected List<Invoked> m_CacheInvokedList = new List<Invoked>(2);
        protected List<TSQuaternion> m_CacheRotationList = new List<TSQuaternion>(2);

        public override void OnActivate()
        {
            base.OnActivate();

            // This subscription lasts for the whole activation rather than one cast, so
            // OnDeactivate has to remove it.
            DamageManager.Instance.OnGlobalAttackEvent += GlobalAttackHandler;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            DamageManager.Instance.OnGlobalAttackEvent -= GlobalAttackHandler;
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // 创建影子
            FrameTimerManager.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[2]), CreateSummonFx);
            // Both delays are rounded to whole frames.
            FrameTimerManager.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[3]), CreateSummon);
        }

        private void CreateSummonFx(object userData)
        {
            m_CachePositionList.Clear();
            m_CacheRotationList.Clear();

            int nCount = Config.ValueIntArray[0];
            float fInterval = Config.ValueFloatArray[0];
            float fLength = Config.ValueFloatArray[1];
            // The row is anchored on the skill target's position and facing, not on the caster's.
            TSVector3 casterPosition = Target.Position;
            TSQuaternion casterRotation = Target.Rotation;

            // The offset starts the row to the left. For example, nCount 3 gives an offset of -1,
            // so with fInterval 1 the lateral offsets are -1, 0 and 1.
            float offset = -(nCount - 1) * 0.5f;
            for (int i = 0; i < nCount; ++i)
            {
                // Each spot is fLength units backward plus a sideways offset, built in the
                // target's local frame and then rotated into world space.
                TSVector3 forward = casterRotation * ((FP)fLength * TSVector3.back + ((FP)(offset + fInterval * i)) * TSVector3.right);
                TSVector3 position = casterPosition + forward;
                position = GridNavUtility.FindNearestWalkableGrid(position);

                TSVector3 lookDir = casterPosition - position;
                // Height is zeroed so each summon faces the target only horizontally. A spot that
                // lands exactly on the target falls back to identity rather than looking along a
                // zero vector.
                lookDir.y = FP.Zero;

                TSQuaternion rotation = lookDir == TSVector3.zero ? TSQuaternion.identity : TSQuaternion.LookRotation(lookDir);
                m_CachePositionList.Add(position);
                m_CacheRotationList.Add(rotation);

                EffectManager.Instance.StartEffect(m_Owner, position, Config.EffectArray[0]);
            }
        }

        private void CreateSummon(object userData)
        {
            TSQuaternion rotation = TSQuaternion.identity;
            TSVector3 position = TSVector3.zero;

            int nCount = Config.ValueIntArray[0];
            int nSummonConfigID = Config.ValueIntArray[1];
            // The config stores percentages and thousandths, so values like 150 become 1.5 and 800
            // becomes 0.8.
            float fPhyAttRatio = Config.ValueIntArray[2] * 0.01f;
            float fHpRatio = Config.ValueIntArray[3] * 0.01f;
            float fAtkInterval = Config.ValueIntArray[4] * 0.001f;
            int nMaxSummonCount = Config.ValueIntArray[5];

            // 分支ID
            int nCampID = 0;
            int nPhyAttack = MathUtility.RoundToInt(m_Owner.Attr.SysPhyAttack * fPhyAttRatio);
            // Both attack and HP scale from the owner's SysPhyAttack. For example, SysPhyAttack
            // 200 with ValueIntArray[3] 150 gives 300 HP.
            int nHp = MathUtility.RoundToInt(m_Owner.Attr.SysPhyAttack * fHpRatio);

            // 收集待清理召唤物
            m_CacheInvokedList.Clear();
            foreach (Invoked invoked in m_Owner.Childs)
            {
                if (invoked != null && invoked.Tag == EInvokedTag.Tag1)
                {
                    m_CacheInvokedList.Add(invoked);
                }
            }

            int nPreSummonCount = m_CacheInvokedList.Count;
            // Enough old summons are removed to keep the total at the cap. For example, nCount 2,
            // 3 existing and a cap of 4 removes 1, the first one found in Childs. The loop also
            // never goes past the existing count.
            int nShouldClean = nCount + nPreSummonCount - nMaxSummonCount;
            if (nShouldClean > 0)
            {
                for (int i = 0; i < nShouldClean && i < nPreSummonCount; ++i)
                {
                    m_Owner.CleanupChild(m_CacheInvokedList[i]);
                }
            }

            for (int i = 0; i < nCount; ++i)
            {
                // This indexes the lists filled by CreateSummonFx, so they must hold at least
                // nCount entries.
                position = m_CachePositionList[i];
                rotation = m_CacheRotationList[i];

                Invoked invoked = ActorManager.Instance.CreateSummon(nSummonConfigID, m_Owner, nCampID, position, rotation);
                // The Tag1 tag lets later casts count these summons and lets GlobalAttackHandler
                // recognise their attacks.
                invoked.Tag = EInvokedTag.Tag1;
                invoked.Attr.UpdateSysFightAttr(AttriType.血量, nHp);
                invoked.Attr.UpdateSysFightAttr(AttriType.物理攻击, nPhyAttack);
                invoked.Attr.UpdateBaseAttackTime(fAtkInterval);
                // Applied after all attribute updates so the new values take effect together.
                invoked.Attr.RefreshAttriData();
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);

            // Any other cleanup reason leaves the summons and pending timers in place.
            switch (reason)
            {
                case ECleanupReason.CastInterrupted:
                case ECleanupReason.Death:
                case ECleanupReason.Settlement:
                    m_Owner.CleanupChild(EInvokedTag.Tag1);
                    FrameTimerManager.Instance.CancelInvoke(CreateSummonFx);
                    FrameTimerManager.Instance.CancelInvoke(CreateSummon);
                    break;
            }
        }

        private void GlobalAttackHandler(int nDamage, HurtEventMsg msg)
        {
            if (m_Owner.IsLogicDeath())
            {
                return;
            }

            if (IgnoreImpactByDamageBehaviour(msg))
            {
                return;
            }

            // Only attacks by a Tag1 summon that is still a child of this owner go on to the roll.
            Invoked invoked = msg.Caster as Invoked;
            if (invoked == null)
            {
                return;
            }

            if (invoked.Tag != EInvokedTag.Tag1 || !m_Owner.IsChild(invoked))
            {
                return;
            }

            // A roll in the 0 to 100 range is compared with ValueIntArray[6] as a percent chance.
            // For example, 30 means the roll must come out below 30.
            if (RandomMaker.FrameRandomer.FastRand(0, 100) < Config.ValueIntArray[6])
            {
                // The buff has the owner as caster and the unit the summon hit as its target.
                BuffStackData buffStackData = BuffManager.Instance.AddBuffBySkill(m_Owner, msg.Target, this, Config.BuffArray[0]);
                if (buffStackData != null)
                {
                    buffStackData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[7]);
                }
            }
        }
    }
}
