/*
 * Passive that raises a summon where other units die. The death handler queues a pooled
 * DelayEntity for each non-summon actor that dies while the owner is alive. For each entry,
 * OnKeyFrame waits until the dead actor's death state is no longer Animation, plays a marker
 * effect once and counts frames. After ValueFloatArray[0] frames it creates a Tag2 summon at the
 * dead actor's position and rotation and returns the entry to the pool. Cleanup, except on a
 * break, removes all Tag2 summons and drops pending entries.
 */
namespace BELVOLOR
{
    using TrueSync;
    using MMLib;
    using System.Collections.Generic;

    /// <summary>
    /// 永恒契约
    /// 有单位死亡时，在其位置召唤召唤物协助作战
    /// </summary>
    public class SkillPassivePerishContract : BaseSkill
    {
        public override void OnActivate()
        {
            base.OnActivate();
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent += this.ActorDeathHandler;
            // Clearing on both activate and deactivate stops deaths queued in an earlier
            // activation from spawning summons.
            m_DelayEntityList.Clear();
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();
            HUSingleton<ActorManager>.Instance.OnActorDeathEvent -= this.ActorDeathHandler;
            m_DelayEntityList.Clear();
        }

        protected void ActorDeathHandler(Actor actor)
        {
            // The owner's own death never spawns a summon.
            if (ReferenceEquals(actor, this.m_Owner))
            {
                return;
            }

            if (this.m_Owner.IsLogicDeath())
            {
                return;
            }

            // Dead summons are skipped, so one summon's death does not lead to another summon.
            if (actor.UnitTargetType == EUnitTargetType.Invoked)
            {
                return;
            }

            var delayEntity = this.m_EntityPool.Spawn();
            delayEntity.PlayFx = false;
            delayEntity.Target = actor;
            delayEntity.nElapsedTimer = 0;
            this.m_DelayEntityList.Add(delayEntity);
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);
            // The loop runs backward so that RemoveAt(i) does not skip the next entry.
            for (int i = this.m_DelayEntityList.Count - 1; i >= 0; i--)
            {
                var delayEntity = this.m_DelayEntityList[i];
                // An entry waits without counting while its target's death animation plays.
                if (delayEntity.Target != null && delayEntity.Target.Death.State != EDeathState.Animation)
                {
                    delayEntity.nElapsedTimer += nFrameDelta;
                    if (!delayEntity.PlayFx)
                    {
                        HUSingleton<EffectManager>.Instance.StartEffect(this.m_Owner, delayEntity.Target.Position, this.Config.EffectArray[0]);
                        delayEntity.PlayFx = true;
                    }

                    // 达到施法时间，开始种树
                    if (delayEntity.nElapsedTimer >= (int)this.Config.ValueFloatArray[0])
                    {
                        // ValueFloatArray[0] is cut to whole frames by the int cast, so 90.7 waits
                        // for 90.
                        this.CreateSummon(delayEntity.Target);
                        this.m_DelayEntityList.RemoveAt(i);
                        this.m_EntityPool.Recycle(delayEntity);
                    }
                }
            }
        }

        private void CreateSummon(Actor deathActor) 
        {
            int invokedTemplateId = this.Config.ValueIntArray[0];
            // HP and magic attack bonuses are percents and attack time is per-mille, so 50 gives
            // 0.5 and 300 gives 0.3.
            float invokedHPBonus = this.Config.ValueIntArray[1] * 0.01f;
            float invokedMagicAtkBonus = this.Config.ValueIntArray[2] * 0.01f;
            float invokedAttackTimeBonus = this.Config.ValueIntArray[3] * 0.001f;
            int invokedLevel = 0;
            TSQuaternion rotation = deathActor.Rotation;

            TSVector3 centerPos = deathActor.Position;

            Invoked summon = HUSingleton<ActorManager>.Instance.CreateSummon(invokedTemplateId, m_Owner, invokedLevel, centerPos, rotation);
            summon.Tag = EInvokedTag.Tag2;
            summon.Attr.UpdateSysFightAttr(AttriType.血量, invokedHPBonus);
            summon.Attr.UpdateSysFightAttr(AttriType.魔法攻击, invokedMagicAtkBonus);
            summon.Attr.UpdateBaseAttackTime(invokedAttackTimeBonus);
            summon.Attr.RefreshAttriData();
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            if (reason == ECleanupReason.BeBreak)
            {
                return;
            } 

            m_Owner.CleanupChild(EInvokedTag.Tag2);
            this.m_DelayEntityList.Clear();
        }

        /// <summary>
        /// Reuses the DelayEntity objects that OnKeyFrame recycles after a summon is created.
        /// </summary>
        private HUClassObjectPool<DelayEntity> m_EntityPool = new HUClassObjectPool<DelayEntity>(3);

        /// <summary>
        /// 延迟列表
        /// </summary>
        private List<DelayEntity> m_DelayEntityList = new List<DelayEntity>(3);

        /// <summary>
        /// 延迟实体
        /// </summary>
        private class DelayEntity 
        {
            /// <summary>
            /// Frames counted since the target's death animation ended.
            /// </summary>
            public int nElapsedTimer;

            public Actor Target;

            /// <summary>
            /// Set once the marker effect has played, so it is not repeated every frame.
            /// </summary>
            public bool PlayFx;
        }
    }
}
