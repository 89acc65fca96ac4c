/*
 * Turns the owner's first attack-caused death into a fake death. Once the death state leaves
 * Animation and ValueFloatArray[0] of key-frame delta has passed, a summon appears where the owner
 * died and the hidden owner is replaced by it. The summon gets one BuffArray[0] buff for each
 * stack the owner held of the buff with ID ValueIntArray[4]. A delayed roar then pushes and
 * damages actors in the area. When that summon's pre-death event fires, the owner's real death
 * starts. Cleanup on Settlement or Interrupt removes the summon and re-arms the rebirth.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// 龙魂重生
    /// </summary>
    public class SkillDragonSouRegeneration : BaseSkill
    {
        /// <summary>
        /// Set once the rebirth effect and sound have played, so they fire a single time per
        /// rebirth.
        /// </summary>
        protected bool m_bPlayFx;
        /// <summary>
        /// Sum of nFrameDelta since the death animation ended, compared against ValueFloatArray[0].
        /// </summary>
        protected int m_nElapsedTimer;
        /// <summary>
        /// True from an accepted PrepareDeath until CreateSummon has run.
        /// </summary>
        protected bool m_bTrigger;

        /// <summary>
        /// The owner's pose, captured in PrepareDeath and used by CreateSummon to place the summon.
        /// </summary>
        protected TrueSync.TSQuaternion m_SummonRot;
        protected TrueSync.TSVector3 m_SummonPos;

        /// <summary>
        /// The summon. Its pre-death event is what starts the owner's real death.
        /// </summary>
        protected Invoked m_Invoked;

        /// <summary>
        /// Stack count of the ValueIntArray[4] buff at the moment of death, or 0 when the owner
        /// lacks that buff.
        /// </summary>
        protected int m_nDragonSpritStackCount;
        /// <summary>
        /// Makes the rebirth one-shot. Only a Settlement or Interrupt cleanup clears it.
        /// </summary>
        protected bool m_bHasRebirth;

        public override bool ShouldRemoveBuffAutoWhenDeath()
        {
            // Returning false opts this skill out of automatic buff removal when the owner dies.
            return false;
        }

        public override void OnActivate()
        {
            base.OnActivate();

            // Subscribes to every actor's pre-death event; the handler itself filters for the
            // summon.
            MMLib.HUSingleton<ActorManager>.Instance.OnActorDeathPreEvent += OnActorDeathPreHandler;

            m_Owner.Death.ShouldForcePersist = true;
        }

        public override void OnDeactivate()
        {
            base.OnDeactivate();

            MMLib.HUSingleton<ActorManager>.Instance.OnActorDeathPreEvent -= OnActorDeathPreHandler;

            m_Owner.Death.ShouldForcePersist = false;
        }

        private void OnActorDeathPreHandler(Actor attacker, Actor target)
        {
            // m_Invoked is null until CreateSummon runs and again after a Settlement or Interrupt
            // cleanup, so all other deaths are ignored.
            if (m_Invoked == null)
            {
                return;
            }
            if (target != m_Invoked)
            {
                return;
            }

            // 复活 召唤师
            m_Owner.Death.IsFakeDeath = false;
            // IsFakeDeath is cleared before StartDeath, so the owner's death starts for real,
            // credited to whoever killed the summon.
            m_Owner.Death.StartDeath(attacker, false);
        }

        /// <summary>
        /// 召唤师即将 进行死亡
        /// </summary>
        /// <param name="bAttack">是否是攻击 触发的死亡</param>
        public override void PrepareDeath(bool bAttack)
        {
            // 非攻击触发
            if (bAttack == false)
            {
                // Only deaths caused by an attack are converted.
                return;
            }
            if (m_bHasRebirth)
            {
                // Rebirth fires at most once until Cleanup resets m_bHasRebirth.
                return;
            }

            m_bPlayFx = false;
            m_nElapsedTimer = 0;
            m_bTrigger = true;
            m_bHasRebirth = true;

            m_SummonRot = m_Owner.Rotation;
            m_SummonPos = m_Owner.Position;

            // Marks the death as fake. OnKeyFrame still waits for the death state to leave
            // Animation before it starts counting.
            m_Owner.Death.IsFakeDeath = true;

            m_nDragonSpritStackCount = 0;

            BaseBuff buff = m_Owner.Buff.FindBuffByID(Config.ValueIntArray[4]);
            if (buff != null)
            {
                // For example, 3 stacks here means CreateSummon later adds three BuffArray[0]
                // buffs to the summon.
                m_nDragonSpritStackCount = buff.StackCount;
            }
        }

        public override void OnKeyFrame(int nFrameDelta)
        {
            base.OnKeyFrame(nFrameDelta);

            if (m_bTrigger)
            {
                if (m_Owner.Death.State == EDeathState.Animation)
                {
                    // Time counting starts only after the death animation state ends.
                    return;
                }

                m_nElapsedTimer += nFrameDelta;
                if (m_bPlayFx == false)
                {
                    // 进行 复活 有效果的 地方 需要的
                    MMLib.HUSingleton<EffectManager>.Instance.StartEffect( m_Owner, m_Owner.Position, Config.EffectArray[0]);

                    m_bPlayFx = true;

                    MMLib.HUSingleton<AudioManager>.Instance.Play(Config.SoundArray[0]);
                }
                // ValueFloatArray[0] is truncated, so 1500.9 becomes 1500.
                if (m_nElapsedTimer >= (int)Config.ValueFloatArray[0])
                {
                    CreateSummon();

                    // Cleared so the summon is created only once per rebirth.
                    m_bTrigger = false;
                }
            }
        }

        private void CreateSummon()
        {
            int campArrayIndex = Config.ValueIntArray[0];
            // ValueIntArray[1] and ValueIntArray[2] are percents scaled by 0.01 (80 becomes 0.8),
            // while ValueIntArray[3] is scaled by 0.001 (1700 becomes 1.7).
            float attackRatio = Config.ValueIntArray[1] * 0.01f;
            float hpRatio = Config.ValueIntArray[2] * 0.01f;
            float atBase = Config.ValueIntArray[3] * 0.001f;

            int owner = 0;
            m_Invoked = MMLib.HUSingleton<ActorManager>.Instance.CreateSummon(campArrayIndex, m_Owner, owner, m_SummonPos, m_SummonRot);
            // Tag1 is what Cleanup passes to CleanupChild to remove this summon.
            m_Invoked.Tag = EInvokedTag.Tag1;
            m_Invoked.InvokedType = EInvokedType.Avatar;

            m_Invoked.Attr.UpdateSysFightAttr(AttriType.血量, hpRatio);
            m_Invoked.Attr.UpdateSysFightAttr(AttriType.魔法攻击, attackRatio);
            m_Invoked.Attr.UpdateBaseAttackTime(atBase);

            m_Invoked.Attr.RefreshAttriData();

            // The owner is hidden while the summon takes its place.
            m_Owner.SetVisible(false);

            for (int i = 0; i < m_nDragonSpritStackCount; i++)
            {
                // Each buff is cast by the owner onto the summon, one per recorded stack; zero
                // stacks adds none.
                BuffStackData buffData = MMLib.HUSingleton<BuffManager>.Instance.AddBuffBySkill(m_Owner, m_Invoked, this, Config.BuffArray[0]);
                if (buffData != null)
                {
                    buffData.SetExtraParam(EStackFloatParam.fAttrModifyRatio, Config.ValueIntArray[5] * 0.01f);
                    buffData.SetExtraParam(EStackIntParam.nAttrModifyValue, 0);
                    buffData.SetExtraParam(EStackIntParam.nAttrTypeValue, Config.ValueIntArray[6]);
                    buffData.SetExtraParam(EStackIntParam.nLifeTime, Config.ValueIntArray[7]);
                }
            }

            // 进行 召唤师创建的 一定不透明度 效果
            MMLib.HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectArray[1], false);

            // The roar delay is ValueFloatArray[1] rounded to an integer.
            MMLib.HUSingleton<FrameTimerManager>.Instance.Invoke(MathUtility.RoundToInt(Config.ValueFloatArray[1]), CreateDragonRoar, null);
        }

        protected void CreateDragonRoar(object userData)
        {
            float moveForwardOffset = Config.ValueFloatArray[2];
            float moveUpOffset = Config.ValueFloatArray[3];

            float time = Config.ValueFloatArray[4];

            // 计算 龙啸 类似 爆炸推开 的 位置
            TrueSync.TSVector3 src = m_Owner.Position;

            List<Actor> actorList = MMLib.HUSingleton<ActorManager>.Instance.FindActorsByArea(m_Owner, Config.AreaData);
            int count = actorList.Count;
            for (int i = 0; i < count; i++)
            {
                Actor target = actorList[i];

                TrueSync.TSVector3 dir = (target.Position - src).normalized;

                // The destination is the target pushed ValueFloatArray[2] further away from the
                // owner along the owner-to-target direction, then snapped to the nearest walkable
                // grid position.
                TrueSync.TSVector3 destDir = target.Position + dir * (TrueSync.FP)moveForwardOffset;
                destDir = GridNavUtility.FindNearestWalkableGrid(destDir);

                target.Drag.StartDrag(destDir, (TrueSync.FP)time, (TrueSync.FP)moveForwardOffset, (TrueSync.FP)moveUpOffset, EDragType.HitFly, null, null, EDragLevel.None);

                MMLib.HUSingleton<DamageManager>.Instance.DoHurt(m_Owner, target, Config.SkillHurtPercent, Config.HurtType);
            }
        }

        protected override void Cleanup(ECleanupReason reason)
        {
            // 由于 除 打断 技能走这里， 会触发 召唤师复活
            if (reason == ECleanupReason.Settlement
                || reason == ECleanupReason.Interrupt)
            {
                // Only Settlement and Interrupt remove the Tag1 summon and reset all rebirth
                // state, so the next attack-caused death can trigger rebirth again. Other reasons
                // leave the state untouched.
                m_Owner.CleanupChild(EInvokedTag.Tag1);
                m_Owner.Death.IsFakeDeath = false;

                m_bTrigger = false;

                m_Invoked = null;

                m_bHasRebirth = false;
            }
        }
    }
}
