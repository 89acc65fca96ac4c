/*
 * Summons a row of tagged units in front of the owner, scaled from its magic attack. OnSpellStart
 * schedules CreateSummonFx, which fills m_CachePositionList and plays an effect at each spot.
 * CreateSummon later reads that list by index, so the effect delay must come first. Older Tag1
 * summons are removed to respect the cap. Interrupt, death and settlement clear summons and
 * pending timers.
 */
using MMLib;
using System.Collections.Generic;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    public class SkillRockAttendant : BaseSkill
    {
        /// <summary>
        /// Filled by CreateSummonFx and read by index in CreateSummon.
        /// </summary>
        protected List<TSVector3> m_CachePositionList = new List<TSVector3>(8);
        /// <summary>
        /// Scratch list, reused on every cast, of existing Tag1 children.
        /// </summary>
        protected List<Invoked> m_CacheInvokedList = new List<Invoked>(8);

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

            int nCount = Config.ValueIntArray[0];
            float fInterval = Config.ValueFloatArray[0];
            float fLength = Config.ValueFloatArray[1];
            // The row is anchored on the owner and extends forward, and the rotation is read again
            // for each spot.
            TSVector3 casterPosition = m_Owner.Position;

            // The offset starts the row to the left. For example, nCount 4 gives -1.5, so with
            // fInterval 1 the lateral offsets are -1.5, -0.5, 0.5 and 1.5.
            float offset = -(nCount - 1) * 0.5f;
            for (int i = 0; i < nCount; ++i)
            {
                TSVector3 forward = m_Owner.Rotation * ((FP)fLength * TSVector3.forward + ((FP)(offset + fInterval * i)) * TSVector3.right);
                TSVector3 position = casterPosition + forward;
                // Each spot is snapped to the nearest walkable grid cell.
                position = GridNavUtility.FindNearestWalkableGrid(position);
                m_CachePositionList.Add(position);

                EffectManager.Instance.StartEffect(m_Owner, position, Config.EffectArray[0]);
            }
        }

        private void CreateSummon(object userData)
        {
            // Every summon takes the owner's rotation at spawn time, which may differ from its
            // rotation when the spots were computed.
            TSQuaternion rotation = m_Owner.Rotation;
            TSVector3 position = TSVector3.zero;

            int nCount = Config.ValueIntArray[0];
            int nSummonConfigID = Config.ValueIntArray[1];
            float fMagicAttRatio = Config.ValueIntArray[2] * 0.01f;
            float fHpRatio = Config.ValueIntArray[3] * 0.01f;
            float fAtkInterval = Config.ValueIntArray[4] * 0.001f;
            int nMaxSummonCount = Config.ValueIntArray[5];

            // 分支ID
            int nCampID = 0;
            int nMagicAttAck = MathUtility.RoundToInt(m_Owner.Attr.SysMagicAttack * fMagicAttRatio);
            // Attack and HP both scale from SysMagicAttack. For example, 300 with ValueIntArray[3]
            // 200 gives 600 HP.
            int nHp = MathUtility.RoundToInt(m_Owner.Attr.SysMagicAttack * fHpRatio);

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
            // Enough old summons are removed to keep the total at the cap. For example, nCount 4,
            // 6 existing and a cap of 8 removes the first 2 found in Childs. The loop never goes
            // past the existing count.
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
                // The list must hold at least nCount entries, which CreateSummonFx provides if it
                // ran first.
                position = m_CachePositionList[i];

                Invoked invoked = ActorManager.Instance.CreateSummon(nSummonConfigID, m_Owner, nCampID, position, rotation);
                invoked.Tag = EInvokedTag.Tag1;
                invoked.Attr.UpdateSysFightAttr(AttriType.血量, nHp);
                invoked.Attr.UpdateSysFightAttr(AttriType.魔法攻击, nMagicAttAck);
                invoked.Attr.UpdateBaseAttackTime(fAtkInterval);
                invoked.Attr.RefreshAttriData();
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // Only these three reasons remove Tag1 summons and cancel pending timers; any other
            // reason leaves them.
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
    }
}
