/*
 * Skill that summons a row of Tag1 creatures in front of the owner while keeping the number of
 * Tag1 summons within a configured limit. OnSpellFxStart computes the spawn points and shows an
 * effect at each. OnSpellStart later spawns summons at those cached points, first removing Tag1
 * summons from the front of the owner's child list when the total would exceed the limit. Cleanup
 * removes all Tag1 summons on default, death and settlement reasons, and stops the sound started
 * in OnPhaseStart.
 */
using System.Collections.Generic;
using UnityEngine;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 唤水之灵
    /// </summary>
    public class SkillInvokWaterSpirit : BaseSkill
    {
        /// <summary>
        /// Filled by OnSpellFxStart and indexed by OnSpellStart up to ValueIntArray[1] entries, so
        /// the effect phase must run first.
        /// </summary>
        protected List<TSVector3> m_CachePositionList = new List<TSVector3>();
        protected List<Invoked> m_CacheInvokedList = new List<Invoked>(2);

        /// <summary>
        /// Channel of the playing sound, -1 when none; Cleanup stops it only when non-negative.
        /// </summary>
        private int m_nSEChannel = -1;

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
            m_nSEChannel = MMLib.HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            m_CachePositionList.Clear(); // 缓存召唤位置队列，避免召唤过程中位置改变，导致逻辑不一致
            int nInvokedCount = Config.ValueIntArray[1];
            float fInvokedAngle = Config.ValueFloatArray[0];
            float fInvokedDist = Config.ValueFloatArray[1];
            TSVector3 basePosition = Owner.Position;
            // Offset of the first point: with 3 summons it is -1, so the sideways offsets are -1,
            // -1 + angle and -1 + 2 * angle.
            float fMaxAngle = -(nInvokedCount - 1) * 0.5f;
            for (int i = 0; i < nInvokedCount; i++)
            {
                // The offset is built in the owner's local frame (forward distance plus sideways
                // offset), rotated by the owner's rotation, then added to its position.
                TSVector3 position = basePosition + this.Owner.Rotation * (fInvokedDist * TSVector3.forward + (fMaxAngle + fInvokedAngle * i) * TSVector3.right);
                // Snapped to the nearest walkable grid cell so a point inside an obstacle still
                // yields a usable spawn point.
                position = GridNavUtility.FindNearestWalkableGrid(position);
                m_CachePositionList.Add(position);
                EffectManager.Instance.StartEffect(m_Owner, position, Config.EffectArray[0]);
            }
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            TSQuaternion owner = Owner.Rotation;
            TSVector3 position = TSVector3.zero;

            int nInvokedID = Config.ValueIntArray[0];
            int nCount = Config.ValueIntArray[1];
            float fAttackFactor = Config.ValueIntArray[2] * 0.01f;
            float fMagicFactor = Config.ValueIntArray[3] * 0.01f;
            // Attack speed is configured in thousandths, e.g. 1500 becomes 1.5; the two attack
            // factors are percents.
            float fAttackSpeed = Config.ValueIntArray[4] * 0.001f;
            int nMaxLimitCount = Config.ValueIntArray[5];

            m_CacheInvokedList.Clear();
            foreach (Invoked child in m_Owner.Childs)
            {
                if (child != null && child.Tag == EInvokedTag.Tag1)
                {
                    m_CacheInvokedList.Add(child);
                }
            }

            int num = m_CacheInvokedList.Count;

            // 需要去掉的 = （现有个数 + 待创建个数）- 限制总个数
            // 如果需要去掉的个数大于等于0，则去掉，否则认为实际现有总个数小于 限制总个数
            int needRemoveNum = (nCount + num) - nMaxLimitCount;
            // Example: limit 4, 3 existing and 2 new gives 1 to remove, so the first listed
            // existing summon goes; i < num stops the loop from going past the existing summons.
            if (needRemoveNum > 0)
            {
                for (int i = 0; i < needRemoveNum && i < num; i++)
                {
                    m_Owner.CleanupChild(m_CacheInvokedList[i]);
                }
              
            }
            for (int i = 0; i < nCount; i++)
            {
                position = m_CachePositionList[i];

                Invoked invoked = ActorManager.Instance.CreateSummon(nInvokedID, m_Owner, 0, position, owner);
                invoked.Tag = EInvokedTag.Tag1;
                invoked.Attr.UpdateSysFightAttr(AttriType.物理攻击, fAttackFactor);
                invoked.Attr.UpdateSysFightAttr(AttriType.魔法攻击, fMagicFactor);
                invoked.Attr.UpdateBaseAttackTime(fAttackSpeed);
                invoked.Attr.RefreshAttriData();
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            switch (reason)
            {
                // default(ECleanupReason) is the enum's zero value.
                case default(ECleanupReason):
                case ECleanupReason.Death:
                case ECleanupReason.Settlement:
                    m_Owner.CleanupChild(EInvokedTag.Tag1);
                    break;
            }

            if (m_nSEChannel >= 0)
            {
                MMLib.HUSingleton<AudioManager>.Instance.Stop((int)m_nSEChannel, Config.SoundArray[0]);
                m_nSEChannel = -1;
            }
        }
    }
}
