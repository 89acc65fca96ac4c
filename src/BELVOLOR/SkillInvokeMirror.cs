/*
 * Summons mirror units in a row in front of the owner and strongly dispels the owner's debuffs.
 * OnSpellFxStart computes and caches the summon positions. OnSpellStart reads that cache by index,
 * creates each summon tagged Tag1 and scales its attributes. Cleanup removes the Tag1 children on
 * cancel, death or settlement, and stops a tracked sound channel if there is one.
 */
using UnityEngine;
using System.Collections.Generic;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 技能：虚心镜
    /// </summary>
    public class SkillInvokeMirror : BaseSkill
    {
        /// <summary>
        /// Filled in OnSpellFxStart and read by index in OnSpellStart, so OnSpellFxStart must run
        /// first with the same summon count.
        /// </summary>
        protected List<TSVector3> m_CachePositionList = new List<TSVector3>();

        protected List<Invoked> m_CacheInvokedList = new List<Invoked>(2);

        public override void OnActivate()
        {
            base.OnActivate();
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
        }

        public override void OnPhaseStart()
        {
            base.OnPhaseStart();
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            m_CachePositionList.Clear();
            int nSummonNumber = Config.ValueIntArray[1];//召唤的数量
            float fPositionOffset = Config.ValueFloatArray[0];//召唤的空间偏移
            float fDistance = Config.ValueFloatArray[1];//与索引的距离
            TSVector3 centerPosition = m_Owner.Position;
            // Example: three summons with an offset of 2 start at -2, so the lateral offsets are
            // -2, 0 and 2, centred on the owner's forward line.
            float fStartCenter = -(nSummonNumber - 1) * 0.5f * fPositionOffset;
            for (int i = 0; i < nSummonNumber; i++)
            {
                // The offset is built in the owner's local frame, rotated by the owner's rotation,
                // and then moved to the nearest walkable grid.
                TSVector3 summonPosition = centerPosition + m_Owner.Rotation * ((FP)fDistance * TSVector3.forward + (FP)(fStartCenter + fPositionOffset * i) * TSVector3.right);
                summonPosition = GridNavUtility.FindNearestWalkableGrid(summonPosition);
                m_CachePositionList.Add(summonPosition);
            }

            HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[0]);

            HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            TSQuaternion rotation = m_Owner.Rotation;
            TSVector3 summonPosition = TSVector3.zero;
            int nUnitID = Config.ValueIntArray[0];
            int nSummonNumber = Config.ValueIntArray[1];
            // Percent configs become ratios, so 50 gives 0.5. ValueIntArray[4] is scaled by 0.001,
            // so 1500 gives 1.5.
            float fHpPercent = Config.ValueIntArray[2] * 0.01f;
            float fAttackPercent = Config.ValueIntArray[3] * 0.01f;
            float fAttackTime = Config.ValueIntArray[4] * 0.001f;
            int nBasicLifeTime = Config.ValueIntArray[6];
            for (int i = 0; i < nSummonNumber; i++)
            {
                summonPosition = m_CachePositionList[i];
                // ValueIntArray[6] is passed as the summon's lifetime, and every summon shares the
                // owner's rotation.
                Invoked summon = HUSingleton<ActorManager>.Instance.CreateSummon(nUnitID, m_Owner, nBasicLifeTime, summonPosition, rotation);
                // The tag lets Cleanup remove only these summons through CleanupChild.
                summon.Tag = EInvokedTag.Tag1;//用于和克隆体区别开
                //计算召唤物的属性
                summon.Attr.UpdateSysFightAttr(AttriType.血量, fHpPercent);
                summon.Attr.UpdateSysFightAttr(AttriType.物理攻击, fAttackPercent);
                summon.Attr.UpdateSysFightAttr(AttriType.魔法攻击, fAttackPercent);
                summon.Attr.UpdateBaseAttackTime(fAttackTime);
                // RefreshAttriData runs after the three updates and the attack-time change.
                summon.Attr.RefreshAttriData();
            }
            m_Owner.Buff.StrongDispelBuffByStatus(EBuffStatus.Debuff);
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            // Any other reason leaves the summons in place.
            switch (reason)
            {
                case ECleanupReason.Cancel:
                case ECleanupReason.Death:
                case ECleanupReason.Settlement:
                    m_Owner.CleanupChild(EInvokedTag.Tag1);
                    break;
            }
            // A negative channel means no sound is tracked. Resetting to -1 after stopping makes a
            // second cleanup skip this step.
            if (m_nSEChannel >= 0)
            {
                HUSingleton<AudioManager>.Instance.Stop(m_nSEChannel, Config.SoundArray[0]);
                m_nSEChannel = -1;
            }
        }

        private int m_nSEChannel = -1;
    }
}
