/*
 * Summons a ring of units around the skill's target. At spell-fx time it spaces ValueIntArray[0]
 * points evenly on a circle around the target, snaps each point to the nearest walkable grid cell,
 * shows a marker effect there and caches the position and rotation. At spell time it removes the
 * first Tag1 summons found among the owner's children so the total stays within ValueIntArray[5],
 * then creates one boosted summon per cached slot. Cleanup on settlement, death or break removes
 * all Tag1 summons.
 */
namespace BELVOLOR
{
    using TrueSync;
    using MMLib;
    using System.Collections.Generic;

    /// <summary>
    /// 卡拉比亚
    /// 在目标周围召唤召唤物
    /// </summary>
    public class SkillCalaberas : BaseSkill
    {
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
            HUSingleton<AudioManager>.Instance.Play(this.Config.SoundArray[0]);
        }

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            this.m_CachePositionList.Clear();
            this.m_CacheRotationList.Clear();
            int summonNum = this.Config.ValueIntArray[0];
            // Example: 4 summons gives 90 degrees between slots, at 0, 90, 180 and 270. A count of
            // 0 makes this infinity, but the loop then runs no times.
            float eachEulerAnglesDeviation = 360.0f / summonNum;
            var targetPos = this.Target.Position;

            for (int i = 0; i < summonNum; i++)
            {
                TSQuaternion rotation = TSQuaternion.Euler(FP.Zero, eachEulerAnglesDeviation * i, FP.Zero); 
                // Rotating the unit back vector places each slot one unit from the target. The
                // first slot sits directly behind it.
                TSVector3 newPos = targetPos + (rotation * TSVector3.back);
                // The snapped point can differ from the ring point, which is why OnSpellStart
                // reuses the cached positions instead of computing them again.
                newPos = GridNavUtility.FindNearestWalkableGrid(newPos);
                this.m_CacheRotationList.Add(rotation);
                this.m_CachePositionList.Add(newPos);
                HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, newPos, this.Config.EffectArray[0]);
            }
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();
            TSQuaternion rotation = TSQuaternion.identity;
            TSVector3 newPos = TSVector3.zero;

            int summonNum = this.Config.ValueIntArray[0];
            int invokedTemplateId = this.Config.ValueIntArray[1];
            float invokedHPBonus = this.Config.ValueIntArray[2] * 0.01f;
            float invokedMagicAtkBonus = this.Config.ValueIntArray[3] * 0.01f;
            float invokedAttackTimeBonus = this.Config.ValueIntArray[4] * 0.001f;
            int invokedMaxCount = this.Config.ValueIntArray[5];
            int invokedLevel = 0;

            this.m_CacheInvokedList.Clear();
            foreach (var invoked in m_Owner.Childs)
            {
                if (invoked == null)
                {
                    continue;
                }

                if (invoked.Tag == EInvokedTag.Tag1)
                {
                    this.m_CacheInvokedList.Add(invoked);
                }
            }

            int childNum = this.m_CacheInvokedList.Count;
            // Example: 3 to summon, 4 existing and a max of 5 gives 2 to remove. The i < childNum
            // bound stops at the existing count when the new batch alone exceeds the max.
            int needCleanupNum = (summonNum + childNum) - invokedMaxCount;
            if (needCleanupNum > 0)
            {
                for (int i = 0; i < needCleanupNum && i < childNum; i++)
                {
                    m_Owner.CleanupChild(this.m_CacheInvokedList[i]);
                } 
            }

            var targetPos = Target.Position;
            for (int i = 0; i < summonNum; i++)
            {
                // Relies on OnSpellFxStart having filled both caches with summonNum entries from
                // the same config.
                rotation = this.m_CacheRotationList[i];
                newPos = this.m_CachePositionList[i];
                Invoked summon = HUSingleton<ActorManager>.Instance.CreateSummon(invokedTemplateId, m_Owner, invokedLevel, newPos, rotation);
                // Tag1 marks these summons for the cap count above and for Cleanup.
                summon.Tag = EInvokedTag.Tag1;
                // HP and magic attack bonuses are percents. Attack time uses per-mille, so
                // ValueIntArray[4] of 200 gives 0.2.
                summon.Attr.UpdateSysFightAttr(AttriType.血量, invokedHPBonus);
                summon.Attr.UpdateSysFightAttr(AttriType.魔法攻击, invokedMagicAtkBonus);
                summon.Attr.UpdateBaseAttackTime(invokedAttackTimeBonus);
                summon.Attr.RefreshAttriData();
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // Any other reason leaves the summons alive.
            switch (reason)
            {
                case ECleanupReason.Settlement:
                case ECleanupReason.Death:
                case ECleanupReason.BeBreak:
                    {
                        m_Owner.CleanupChild(EInvokedTag.Tag1);
                        break;
                    }
            }
        }

        /// <summary>
        /// 缓存召唤物即将释放的位置列表
        /// </summary>
        protected List<TSVector3> m_CachePositionList = new List<TSVector3>(4);

        /// <summary>
        /// 缓存召唤物即将释放的朝向列表
        /// </summary>
        protected List<TSQuaternion> m_CacheRotationList = new List<TSQuaternion>(4);

        /// <summary>
        /// 缓存已存在的召唤物列表
        /// </summary>
        protected List<Invoked> m_CacheInvokedList = new List<Invoked>(4);
    } 
}
