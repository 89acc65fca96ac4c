/*
 * Summon skill whose two steps must run in order. OnSpellFxStart computes spawn points in a ring
 * around the target and caches them. OnSpellStart then removes older summons over the cap and
 * creates one summon per cached point. Each summon is tagged Tag1 and gets health and attack
 * derived from the owner's physical attack, plus an attack time value from config. Cleanup removes
 * all Tag1 children of the owner on death, settlement or the default reason.
 */
using System.Collections.Generic;
using UnityEngine;
using MMLib;
using TrueSync;

namespace BELVOLOR
{
    /// <summary>
    /// 召唤火精（力魔）
    /// 流程：1.施放（创建地位置indiPos=3，创建特效动画）->与火球同位置创建x个盟友（维持不超过MAX个，absPos=2）（做召唤，增加血量/魔法/物攻/攻速（%），100%命中，eliminatesType=0）
    /// 备注：施放时不选中目标
    /// </summary>
    public class SkillInvokeLavaElf : BaseSkill
    {
        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();

            // The lists are cleared each cast so OnSpellStart reads only this cast's points. It
            // indexes them up to ValueIntArray[0], so both steps must see the same count.
            m_CachePositionList.Clear();
            m_CacheRotationList.Clear();

            int nCount = Config.ValueIntArray[0];
            // Points are spread evenly around the target, e.g. 4 summons give 90 degree steps. A
            // count of 0 skips the loop.
            float singleAngle = 360f / nCount;
            // 技能目标的固定朝向（单一朝向）
            TSVector3 targetPosition = Target.Position;
            for (int i = 0; i < nCount; ++i)
            {
                TSQuaternion targetRot = TSQuaternion.Euler(FP.Zero, singleAngle * i, FP.Zero);

                // Each point is one unit back from the target along its rotation, then snapped to
                // the nearest walkable grid cell.
                TSVector3 targetPos = targetPosition + targetRot * TSVector3.back;
                targetPos = GridNavUtility.FindNearestWalkableGrid(targetPos);

                m_CacheRotationList.Add(targetRot);
                m_CachePositionList.Add(targetPos);

                // 召唤动画
                HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, targetPos, Config.EffectArray[0]);
            }
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            
            TSQuaternion targetRot = TSQuaternion.identity;
            TSVector3 spellPosition = TSVector3.zero;
            int nCount = Config.ValueIntArray[0];
            int nSummonID = Config.ValueIntArray[1];
            float fMaxHPRatio = Config.ValueIntArray[2] * 0.01f;
            float fAttackPowerRatio = Config.ValueIntArray[3] * 0.01f;
            // Speed is scaled per thousand, e.g. 500 gives 0.5, unlike the percent values above.
            float fnSpeedRatio = Config.ValueIntArray[4] * 0.001f;
            int nMaxCount = Config.ValueIntArray[5];

            // 清除已召唤数
            int nInvokeCount = 0;
            m_CacheInvokedList.Clear();
            foreach (var invoked in m_Owner.Childs)
            {
                if (invoked == null)
                {
                    continue;
                }
                if (invoked.Tag != EInvokedTag.Tag1)
                {
                    continue;
                }
                m_CacheInvokedList.Add(invoked);
            }
            nInvokeCount = m_CacheInvokedList.Count;
            // The overflow is removed from the front of the list, e.g. 3 new, 4 existing and a cap
            // of 5 removes the first 2. The j < nInvokeCount check keeps it within the existing
            // summons.
            int nEliminateNumber = nCount + nInvokeCount - nMaxCount;
            if (nEliminateNumber > 0)
            {
                for (int j = 0; j < nEliminateNumber && j < nInvokeCount; ++j)
                {
                    m_Owner.CleanupChild(m_CacheInvokedList[j]);
                }
            }
   
            // 攻击力
            int nAttackPower = m_Owner.Attr.PhysicAttack;
            for (int i = 0; i < nCount; ++i)
            {
                targetRot = m_CacheRotationList[i];
                spellPosition = m_CachePositionList[i];
                Invoked invoked = HUSingleton<ActorManager>.Instance.CreateSummon(nSummonID, m_Owner, 0, spellPosition, targetRot);
                invoked.Tag = EInvokedTag.Tag1;
                // With attack 200 and ValueIntArray[2] of 300, max HP is 600. Magic and physical
                // attack both use the same nAttackNum.
                int nMaxHP = MathUtility.RoundToInt(fMaxHPRatio * nAttackPower);
                int nAttackNum = MathUtility.RoundToInt(fAttackPowerRatio * nAttackPower);
                invoked.Attr.UpdateSysFightAttr(AttriType.血量, nMaxHP);
                invoked.Attr.UpdateSysFightAttr(AttriType.魔法攻击, nAttackNum);
                invoked.Attr.UpdateSysFightAttr(AttriType.物理攻击, nAttackNum);
                invoked.Attr.UpdateBaseAttackTime(fnSpeedRatio);
                // RefreshAttriData is called last, after every stat update on this summon.
                invoked.Attr.RefreshAttriData();
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            switch (reason)
            {
                case ECleanupReason.Death:
                case ECleanupReason.Settlement:
                case default(ECleanupReason):
                    {
                        m_Owner.CleanupChild(EInvokedTag.Tag1);
                    }
                    break;
            }
        }

        protected List<TSVector3> m_CachePositionList = new List<TSVector3>(4);
        protected List<TSQuaternion> m_CacheRotationList = new List<TSQuaternion>(4);
        protected List<Invoked> m_CacheInvokedList = new List<Invoked>(4);
    }
}
