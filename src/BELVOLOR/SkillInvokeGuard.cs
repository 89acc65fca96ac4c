/*
 * Summons a configured number of units in two rows in front of the owner, removing older summons
 * when a cap would be exceeded. OnSpellStart schedules CreateSummonFx and CreateSummon on the
 * frame timer. CreateSummonFx computes the spawn points and stores them in m_CachePositionList,
 * and CreateSummon reads them by index, so CreateSummonFx has to run first. Summons are marked
 * with EInvokedTag.Tag1, which is how both the cap check and Cleanup find them.
 */
using MMLib;
using System.Collections.Generic;
namespace BELVOLOR
{
    public class SkillInvokeGuard : BaseSkill
    {
        /// <summary>
        /// Spawn points written by CreateSummonFx and read by index in CreateSummon.
        /// </summary>
        protected List<TrueSync.TSVector3> m_CachePositionList = new List<TrueSync.TSVector3>(8);
        /// <summary>
        /// Scratch list of existing Tag1 children, rebuilt on every CreateSummon call.
        /// </summary>
        protected List<Invoked> m_CacheInvokedList = new List<Invoked>(8);

		public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
			HUSingleton<EffectManager>.Instance.StartEffect(Owner, Owner, Config.EffectArray[0]);
        }

		public override void OnSpellStart()
        {
            base.OnSpellStart();

            // The delays are ValueFloatArray[2] and ValueFloatArray[3] rounded. Positions exist
            // only if the first delay is not later than the second.
            HUSingleton<FrameTimerManager>.Instance.Invoke(Config.ValueFloatArray[2].RoundToInt(), CreateSummonFx);
			HUSingleton<FrameTimerManager>.Instance.Invoke(Config.ValueFloatArray[3].RoundToInt(), CreateSummon);
		}

        private void CreateSummonFx(object userData)
        {
            m_CachePositionList.Clear();
			var count = Config.ValueIntArray[0];
			var distance = Config.ValueFloatArray[0];
			var radius = Config.ValueFloatArray[1];
			var pos = Owner.Position;
			// Up to three units go in the far row and the rest in the near row, so a count of 5
			// gives 3 and 2.
			var topCount = 3;
			var bottomCount = count - topCount;
			// Row bases: three units give topBase -1 and two give bottomBase -0.5. With distance
			// 2, the far-row sideways offsets are -1, 1 and 3.
			var topBase = -(topCount - 1) * 0.5f;
			var bottomBase = -(bottomCount - 1) * 0.5f;
			for (var i = 0; i < count && i < topCount; i++)
			{
				// The far row sits 2 * radius ahead along the owner's rotation, shifted sideways
				// by the row offset, then snapped to a walkable grid.
				var cachePos = pos + Owner.Rotation * ((radius * 2) * TrueSync.TSVector3.forward + (topBase + distance * i) * TrueSync.TSVector3.right);
                cachePos = GridNavUtility.FindNearestWalkableGrid(cachePos);
                m_CachePositionList.Add(cachePos);
                HUSingleton<EffectManager>.Instance.StartEffect(Owner, cachePos, Config.EffectArray[1]);
			}

			for (var i = 0; i < bottomCount; i++)
			{
				// The near row sits one radius ahead, using the same sideways scheme.
				var cachePos = pos + Owner.Rotation * (radius * TrueSync.TSVector3.forward + (bottomBase + distance * i) * TrueSync.TSVector3.right);
                cachePos = GridNavUtility.FindNearestWalkableGrid(cachePos);
                m_CachePositionList.Add(cachePos);
                HUSingleton<EffectManager>.Instance.StartEffect(Owner, cachePos, Config.EffectArray[1]);
			}
		}

        private void CreateSummon(object userData)
        {
			var rotate = Owner.Rotation;
			var cachePos = TrueSync.TSVector3.zero;
			var count = Config.ValueIntArray[0];
			var cardID = Config.ValueIntArray[1];
			var attackRatio = Config.ValueIntArray[2] * 0.01f;
			var hpRatio = Config.ValueIntArray[3] * 0.01f;
			// ValueIntArray[4] is scaled by 0.001, so 1500 gives 1.5 for UpdateBaseAttackTime.
			var speed = Config.ValueIntArray[4] * 0.001f;
			var maxCount = Config.ValueIntArray[5];
			var level = 0;

            var bAttack = MathUtility.RoundToInt(Owner.Attr.SysPhyAttack * attackRatio);//创建单位属性用怪物的属性信息，所以用物理攻击作为范例
            // Summon attack and HP both scale from the owner's SysPhyAttack. An attack of 200 with
            // ratios 50 and 300 gives 100 attack and 600 HP.
            var bHp = MathUtility.RoundToInt(Owner.Attr.SysPhyAttack * hpRatio);

            m_CacheInvokedList.Clear();
            foreach (var child in Owner.Childs)
            {
                if (child != null && child.Tag == EInvokedTag.Tag1)
                {
                    m_CacheInvokedList.Add(child);
                }
            }

            var summonCount = m_CacheInvokedList.Count;
            // Counts how many old summons must go for the new ones to fit the cap. With count 3, 4
            // existing and max 5 the result is 2, so the first two Tag1 children in Childs order
            // are removed.
            var summond = (count + summonCount) - maxCount;
            if (summond > 0)
            {
                for (var i = 0; i < summond && i < summonCount; i++)
                {
                    Owner.CleanupChild(m_CacheInvokedList[i]);
                }
            }

			for (var i = 0; i < count; i++)
			{
				// Index i must exist in m_CachePositionList, which CreateSummonFx fills with count
				// entries.
				cachePos = m_CachePositionList[i];
				var invoked = HUSingleton<ActorManager>.Instance.CreateSummon(cardID, Owner, level, cachePos, rotate);
				invoked.Tag = EInvokedTag.Tag1;
				invoked.Attr.UpdateSysFightAttr(AttriType.血量, bHp);
				invoked.Attr.UpdateSysFightAttr(AttriType.物理攻击, bAttack);
				invoked.Attr.UpdateBaseAttackTime(speed);
				invoked.Attr.RefreshAttriData();
			}
		}

        protected override void Cleanup(ECleanupReason reason)
        {
            base.Cleanup(reason);
            // Death, Settlement and Normal remove all Tag1 summons and cancel pending callbacks;
            // any other reason keeps them.
            switch (reason)
            {
                case ECleanupReason.Death:
                case ECleanupReason.Settlement:
                case ECleanupReason.Normal:
                    {
                        Owner.CleanupChild(EInvokedTag.Tag1);
                        HUSingleton<FrameTimerManager>.Instance.CancelInvoke(CreateSummonFx);
                        HUSingleton<FrameTimerManager>.Instance.CancelInvoke(CreateSummon);
                    }
                    break;
            }
        }
    }
}
