/*
 * Summons a configured number of units in one row behind the owner. OnSpellStart schedules
 * CreateSummonFx, which computes and stores the spawn points and plays marker effects. It also
 * schedules CreateSummon, which reads those points, trims older Tag2 summons over the cap and
 * creates the new units. Because CreateSummon indexes m_CachePositionList, CreateSummonFx must
 * have filled it first. Cleanup removes Tag2 summons for a death, settlement or normal end.
 */
using MMLib;
using System.Collections.Generic;
namespace BELVOLOR
{
    public class SkillInvokeReinforcement : BaseSkill
    {
        /// <summary>
        /// Spawn points written by CreateSummonFx and read by index in CreateSummon.
        /// </summary>
        protected List<TrueSync.TSVector3> m_CachePositionList = new List<TrueSync.TSVector3>(6);
        /// <summary>
        /// Scratch list of existing Tag2 children, rebuilt on every CreateSummon call.
        /// </summary>
        protected List<Invoked> m_CacheInvokedList = new List<Invoked>(6);

        public override void OnSpellFxStart()
        {
            base.OnSpellFxStart();
            HUSingleton<EffectManager>.Instance.StartEffect(Owner, Owner, Config.EffectArray[0]);
        }

        public override void OnSpellStart()
        {
            base.OnSpellStart();

            // The delays are ValueFloatArray[2] for the markers and ValueFloatArray[3] for the
            // summons, both rounded to frames.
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
            // Row base: a count of 3 gives basePos -1, and with distance 2 the sideways offsets
            // are -1, 1 and 3.
            var basePos = -(count - 1) * 0.5f;
            for (var i = 0; i < count; i++)
            {
                // Each point is one radius behind the owner along its rotation, shifted sideways,
                // then snapped to the nearest walkable grid.
                var cachePos = pos + Owner.Rotation * ((radius) * TrueSync.TSVector3.back + (basePos + distance * i) * TrueSync.TSVector3.right);
                cachePos = GridNavUtility.FindNearestWalkableGrid(cachePos);
                m_CachePositionList.Add(cachePos);
                HUSingleton<EffectManager>.Instance.StartEffect(Owner, cachePos, Config.EffectArray[1]);
            }
        }

        private void CreateSummon(object userData)
        {
            var rotate = Owner.Rotation;
            var cachePos = TrueSync.TSVector3.zero;
            var count = Config.ValueIntArray[0];//单位数量
            var cardID = Config.ValueIntArray[1];
            var attackRatio = Config.ValueIntArray[2] * 0.01f;//智力
            var hpRatio = Config.ValueIntArray[3] * 0.01f;//生命
            var speed = Config.ValueIntArray[4] * 0.001f;//攻速
            var maxCount = Config.ValueIntArray[5];//召唤上限
            var level = 0;//等级

            var bAttack = MathUtility.RoundToInt(Owner.Attr.SysMagicAttack * attackRatio);//创建单位属性用怪物的属性信息，所以用法术攻击作为范例// 智力增加魔法攻击
            // Summon magic attack scales from SysMagicAttack, while HP scales from SysPhyAttack. A
            // magic attack of 300 at ratio 50 gives 150.
            var bHp = MathUtility.RoundToInt(Owner.Attr.SysPhyAttack * hpRatio);

            m_CacheInvokedList.Clear();
            foreach (var child in Owner.Childs)
            {
                if (child != null && child.Tag == EInvokedTag.Tag2)
                {
                    m_CacheInvokedList.Add(child);
                }
            }

            var summonCount = m_CacheInvokedList.Count;
            // Works out the excess over the cap. With count 2, 5 existing and max 6 the excess is
            // 1, so the first Tag2 child found is removed. The i < summonCount check stops at the
            // number that actually exist.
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
                // Requires CreateSummonFx to have stored at least count positions.
                cachePos = m_CachePositionList[i];
                var invoked = HUSingleton<ActorManager>.Instance.CreateSummon(cardID, Owner, level, cachePos, rotate);
                invoked.Tag = EInvokedTag.Tag2;
                invoked.Attr.UpdateSysFightAttr(AttriType.血量, bHp);
                invoked.Attr.UpdateSysFightAttr(AttriType.魔法攻击, bAttack);
                invoked.Attr.UpdateBaseAttackTime(speed);
                invoked.Attr.RefreshAttriData();
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // Only Death, Settlement and Normal clear the Tag2 summons and pending callbacks; any
            // other reason leaves them in place.
            switch (reason)
            {
                case ECleanupReason.Death:
                case ECleanupReason.Settlement:
                case ECleanupReason.Normal:
                    {
                        Owner.CleanupChild(EInvokedTag.Tag2);
                        HUSingleton<FrameTimerManager>.Instance.CancelInvoke(CreateSummonFx);
                        HUSingleton<FrameTimerManager>.Instance.CancelInvoke(CreateSummon);
                    }
                    break;
            }
        }
    }
}
