/*
 * Runs one kind of buff on one owner actor, keeping a list of stack entries that each carry their
 * own timers and parameters. AttachOwner must come first. AddBuffStackData creates an entry but
 * does not store it; OnStartBuff adds it to the list, and the first stack binds the configured
 * effect, registers events and marks the buff Active. OnKeyFrame advances every live entry by the
 * frame delta, fires the interval hooks, and stops entries that were flagged or whose scaled life
 * time has run out. OnStopBuff undoes one stack, and the last one clears the effect and status.
 * Subclasses override the Internal hooks and the damage, heal, cooldown and cost virtuals.
 */
using MMLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BELVOLOR
{
    public class BaseBuff
    {
        /// <summary>
        /// Template read for EffectID, BuffStatus, Interval, LifeTime and BuffOverlay; it must be
        /// set before OnStartBuff or GetRealLifeTime run.
        /// </summary>
        public BuffInfoTemplate Config;
        /// <summary>
        /// Added to the life time only when the stack does not set nIgnoreModifyLifeTime to 1, and
        /// it is added before the owner's toughness ratio scales the total.
        /// </summary>
        public int SpecialityLifeTimePlus;

        protected Actor m_Owner;
        /// <summary>
        /// True from the first OnStartBuff until the stack count falls back to zero; OnKeyFrame
        /// does nothing while it is false.
        /// </summary>
        protected bool m_bActive;
        protected List<BuffStackData> m_BuffStackDataList;
        /// <summary>
        /// Number of started, unstopped stacks. OnStartBuff raises it and OnStopBuff lowers it,
        /// never below zero; Clear sets it to zero without calling any stop hook.
        /// </summary>
        protected int m_nStackCount;
        /// <summary>
        /// Next instance ID handed out by AddBuffStackData, so IDs count up from 0 per buff
        /// instance; Clear does not reset it.
        /// </summary>
        protected int m_nStackIDGenerator;

        /// <summary>
        /// Started only for the first stack, when the trigger type is FirstStack and
        /// Config.EffectID is positive; it is stopped and nulled when the last stack stops.
        /// </summary>
        public BaseEffect BindEffect;
        public bool IsPool { get; set; }

        public int StackCount
        { 
            get
            {
                return m_nStackCount;
            }
        } 

        public List<BuffStackData> BuffStackDataList
        {
            get
            {
                return m_BuffStackDataList;
            }
        }

        public Actor Owner
        {
            get
            {
                return m_Owner;
            }
        }

        /// <summary>
        /// 上一次使用时间
        /// </summary>
        public float LastUseTime { get; set; }

        /// <summary>
        /// Moves Deactive to ActivePre in AttachOwner, to Active on the first stack, and back to
        /// Deactive when the last stack stops or Clear runs.
        /// </summary>
        protected EBuffOperatingStatus m_OperatingStatus;
        public EBuffOperatingStatus OperatingStatus
        {
            get
            {
                return m_OperatingStatus;
            }
        }

        protected TakeDamageOutput m_CacheTakeDamageOutput = new TakeDamageOutput();

        #region Event
        /// <summary>
        /// Guards the Internal register and unregister hooks so that each runs once per transition,
        /// however often RegisterEvents or UnregisterEvents is called.
        /// </summary>
        private bool m_bHasRegisterEvent;
        #endregion

        public BaseBuff()
        {
            m_BuffStackDataList = new List<BuffStackData>(10);
            m_OperatingStatus = EBuffOperatingStatus.Deactive;
        }

        public void AttachOwner(Actor owner)
        {
            m_Owner = owner;
            // ActivePre marks an owner attached with no stack started yet.
            m_OperatingStatus = EBuffOperatingStatus.ActivePre;
        }

        #region Bufffect
        /// <summary>
        /// OnStartBuff only checks for FirstStack, so an override returning any other value stops
        /// the base class from starting BindEffect.
        /// </summary>
        protected virtual EBuffFxTriggerType BuffFxTriggerType()
        {
            return EBuffFxTriggerType.FirstStack;
        }

        /// <summary>
        /// The base class never reads this; BuffAttributeModify returns Fold instead of Tiled.
        /// </summary>
        public virtual EEffectArrangement EffectArrangement()
        {
            return EEffectArrangement.Tiled;
        }
        #endregion

        #region OnStartBuff
        public virtual void OnStartBuff(BuffStackData buffStackData)
        {
            // The counter rises before the first-stack check, so the check against 1 sees this
            // stack already counted.
            ++m_nStackCount;
            m_BuffStackDataList.Add(buffStackData);
            if (m_nStackCount == 1)
            {
                if (BuffFxTriggerType() == EBuffFxTriggerType.FirstStack && Config.EffectID > 0)
                {
                    BindEffect = HUSingleton<EffectManager>.Instance.StartEffect(m_Owner, m_Owner, Config.EffectID, false);
                }
                // Events are registered before the status becomes Active and before the Internal
                // hook, so subclass handlers are live while the first stack applies.
                RegisterEvents();
                m_OperatingStatus = EBuffOperatingStatus.Active;
            }

            m_bActive = true;

            OnStartBuffInternal(buffStackData);

            // Change notifications fire after the Internal hook, so listeners see the stack
            // already applied and counted.
            if (m_Owner.Buff.OnBuffChangeEvent != null)
            {
                m_Owner.Buff.OnBuffChangeEvent.Invoke(this, buffStackData);
            }

            if (HUSingleton<ActorManager>.Instance.OnStartBuffEvent != null)
            {
                HUSingleton<ActorManager>.Instance.OnStartBuffEvent.Invoke(m_Owner, this, buffStackData);
            }
        }

        /// <summary>
        /// Each stack enables Config.BuffStatus once, and OnStopBuffInternal disables it once per
        /// stack.
        /// </summary>
        protected virtual void OnStartBuffInternal(BuffStackData buffStackData)
        {
            if (Config.BuffStatus != EBuffStatus.None)
            {
                m_Owner.Attr.EnableBuffStatus(Config.BuffStatus);
            }
        }
        #endregion

        #region OnStopBuff
        public virtual void OnStopBuff(BuffStackData buffStackData)
        {
            // A stop call with no stacks left is ignored, so stopping twice cannot drive the
            // counter negative.
            if (m_nStackCount == 0) return;

            // The entry is not removed from the list here; ProcessBuffStackData and
            // ForceStopBuffStackData remove it themselves, while OnDestroy and OnRemoveBuff clear
            // the whole list afterwards.
            --m_nStackCount;
            if (m_nStackCount == 0)
            {
                UnregisterEvents();
                m_OperatingStatus = EBuffOperatingStatus.Deactive;
            }

            OnStopBuffInternal(buffStackData);

            if (m_Owner.Buff.OnBuffChangeEvent != null)
            {
                m_Owner.Buff.OnBuffChangeEvent.Invoke(this, buffStackData);
            }

            if (HUSingleton<ActorManager>.Instance.OnStopBuffEvent != null)
            {
                HUSingleton<ActorManager>.Instance.OnStopBuffEvent.Invoke(m_Owner, this, buffStackData);
            }

            // m_bActive and BindEffect are cleared only after the stop events fire, so listeners
            // still see the buff as active with its effect bound.
            if (m_nStackCount == 0)
            {
                m_bActive = false;

                if (BindEffect != null)
                {
                    BindEffect.OnStopEffect();
                    BindEffect = null;
                }
            }
        }

        protected virtual void OnStopBuffInternal(BuffStackData buffStackData)
        {
            if (Config.BuffStatus != EBuffStatus.None)
            {
                m_Owner.Attr.DisableBuffStatus(Config.BuffStatus);
            }
        }
        #endregion

        /// <summary>
        /// Resets the counter and list without calling OnStopBuff, so Internal stop hooks and
        /// status disabling do not run, and BindEffect and m_bActive are left as they are.
        /// </summary>
        public virtual void Clear()
        {
            m_nStackCount = 0;
            if (m_BuffStackDataList != null)
            {
                m_BuffStackDataList.Clear();
            }

            UnregisterEvents();
            m_OperatingStatus = EBuffOperatingStatus.Deactive;
        }

        public void OnDestroy()
        {
            if (m_BuffStackDataList != null)
            {
                // The count is taken once; OnStopBuff does not shrink the list, so the indexes
                // stay valid while each unstopped entry is stopped.
                for (int i = 0, count = m_BuffStackDataList.Count; i < count; ++i)
                {
                    BuffStackData data = m_BuffStackDataList[i];
                    if (data != null && !data.bStop)
                    {
                        data.bStop = true;
                        OnStopBuff(data);
                    }
                }
                m_BuffStackDataList.Clear();
            }

            m_bActive = false;
        }

        public virtual bool CheckCanAddBuff(Actor source, Actor target)
        {
            return true;
        }

        #region KeyFrame
        /// <summary>
        /// Returns false when the buff was inactive on entry or became inactive during processing.
        /// For example, if the last stack expires this frame, the result is false.
        /// </summary>
        public virtual bool OnKeyFrame(int nFrameDelta)
        {
            if(!m_bActive)
            {
                return false;
            }

            ProcessBuffStackData(nFrameDelta);

            if (!m_bActive)
            {
                return false;
            }

            return true;
        }

        protected void ProcessBuffStackData(int nFrameDelta)
        {
            if (m_BuffStackDataList != null)
            {
                // Walks backwards so that RemoveAt(i) does not shift entries that have not been
                // visited yet.
                for (int i = m_BuffStackDataList.Count - 1; i >= 0; --i)
                {
                    BuffStackData data = m_BuffStackDataList[i];
                    if (!data.bStop)
                    {

                        data.nElapsedTimer += nFrameDelta;
                        data.nIntervalTimer += nFrameDelta;

                        bool bExecuteThisFrame = false;
                        // Fires at most once per frame and keeps the overshoot. With Interval 500,
                        // a timer of 450 and a delta of 100, the timer reaches 550, fires, and
                        // drops to 50. With a delta of 1200 it fires once and keeps 700, so it
                        // fires again next frame.
                        if (Config.Interval > 0 && data.nIntervalTimer >= Config.Interval)
                        {
                            bExecuteThisFrame = true;
                            OnIntervalKeyFrame(data);
                            data.nIntervalTimer -= Config.Interval;
                        }

                        // 增加计算Buff时间削减的功能，这里最终计算修正后Buff影响时间
                        int nLifeTime = GetRealLifeTime(data);

                        // Stops when bNextStop was set, or when a positive life time has elapsed
                        // and nIgnoreLifeTime is 0; a life time of 0 never expires by time.
                        if (data.bNextStop || (nLifeTime > 0 && data.GetExtraParam(EStackIntParam.nIgnoreLifeTime) == 0 && data.nElapsedTimer >= nLifeTime))
                        {
                            data.bStop = true;
                            data.bNextStop = false;
                            OnStopBuff(data);
                            m_BuffStackDataList.RemoveAt(i);
                        }

                        // The post hook runs only for an entry that fired its interval this frame
                        // and was not stopped in the same pass.
                        if (data.bStop == false && bExecuteThisFrame)
                        {
                            OnIntervalKeyFramePost(data);
                        }
                    }
                }
            }
        }

        protected virtual void OnIntervalKeyFrame(BuffStackData buffStackData)
        {

        }

        protected virtual void OnIntervalKeyFramePost(BuffStackData stackData)
        {

        }
        #endregion

        #region OnUpdate
        /// <summary>
        /// The base class always returns true.
        /// </summary>
        public virtual bool OnUpdate()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Stops the unstopped entries only while active, then empties the list either way.
        /// </summary>
        public void OnRemoveBuff()
        {
            if (m_bActive)
            {
                if (m_BuffStackDataList != null)
                {
                    for(int i = 0, length = m_BuffStackDataList.Count; i < length; i++)
                    {
                        BuffStackData buffData = m_BuffStackDataList[i];
                        if (!buffData.bStop)
                        {
                            buffData.bStop = true;
                            OnStopBuff(buffData);
                        }
                    }
                }
                m_bActive = false;
            }

            if(m_BuffStackDataList != null)
            {
                m_BuffStackDataList.Clear();
            }
        }

        /// <summary>
        /// With nIgnoreModifyLifeTime set to 1, LifeTime 5000 and an extra 1000 give 6000,
        /// unscaled. Otherwise, with SpecialityLifeTimePlus 500 and a ratio of 0.8, 6500 is scaled
        /// to 5200. A negative result is raised to 0, which ProcessBuffStackData treats as no time
        /// limit.
        /// </summary>
        public virtual int GetRealLifeTime(BuffStackData buffStackData)
        {
            int nLifeTime = 0;
            if (buffStackData.GetExtraParam(EStackIntParam.nIgnoreModifyLifeTime) == 1)
            {
                // 如果是定时的Buff使用固定值来计算，可以忽略削减 用于技能组合延长Buff时间
                nLifeTime = Config.LifeTime + buffStackData.GetExtraParam(EStackIntParam.nLifeTime);
            }
            else
            {
                int nPreTime = Config.LifeTime + buffStackData.GetExtraParam(EStackIntParam.nLifeTime) + SpecialityLifeTimePlus;// 获取最终时间
                nLifeTime = MathUtility.RoundToInt(m_Owner.Attr.GetBuffToughnessRatioMutiAnti(Config.BuffStatus) * nPreTime);
                if (nLifeTime < 0)
                {
                    nLifeTime = 0;
                }
            }
            return nLifeTime;
        }

        public BuffStackData AddBuffStackData(Actor source, Actor owner)
        {
            // The new entry is not added to the list; the caller passes it to OnStartBuff for
            // that.
            BuffStackData stackData = new BuffStackData();
            stackData.bStop = false;
            stackData.nElapsedTimer = 0;
            stackData.nInstanceID = m_nStackIDGenerator;
            stackData.Source = source;
            stackData.Owner = owner;
            stackData.SourceBuff = this;
            ++m_nStackIDGenerator;
            return stackData;
        }

        /// <summary>
        /// 重置Buff计时器
        /// </summary>
        public void ResetBuffStackTimer()
        {
            // 如果还有BuffStackData 重置时间
            for (int i = m_BuffStackDataList.Count - 1; i >= 0; --i)
            {
                // Every entry's elapsed time is reset, stopped ones included; interval timers are
                // untouched, so tick phase carries on.
                m_BuffStackDataList[i].nElapsedTimer = 0;
            }
        }

        /// <summary>
        /// 获取最近的StackData;
        /// </summary>
        /// <returns></returns>
        public BuffStackData GetCurrentStackData()
        {
            // Indexes by stack count minus one, which gives the newest entry while the counter and
            // the list length agree; returns null when no stack is counted.
            if (m_nStackCount > 0)
                return m_BuffStackDataList[m_nStackCount - 1];

            return null;
        }

        /// <summary>
        /// 设置所有来源是指定Source的BuffStackData停止
        /// </summary>
        /// <param name="source">制定来源Source</param>
        /// <returns></returns>
        public int ForceStopBuffStackData(Actor source)
        {
            int nDatasCount = 0;
            if (m_BuffStackDataList == null) return nDatasCount;

            // Backwards walk for the same reason as in ProcessBuffStackData; returns how many
            // entries were stopped and removed.
            for (int i = m_BuffStackDataList.Count - 1; i >= 0; --i)
            {
                BuffStackData buffStackData = m_BuffStackDataList[i];
                if (!buffStackData.bStop && buffStackData.Source == source)
                {
                    buffStackData.bStop = true;
                    OnStopBuff(buffStackData);
                    m_BuffStackDataList.RemoveAt(i);
                    nDatasCount++;
                }
            }

            return nDatasCount;
        }

        public int GetBuffStackDataCount(Actor source)
        {
            int nDatasCount = 0;
            if (m_BuffStackDataList == null) return nDatasCount;

            for (int i = m_BuffStackDataList.Count - 1; i >= 0; --i)
            {
                BuffStackData buffStackData = m_BuffStackDataList[i];
                // Counts only unstopped entries whose Source is the given actor.
                if (!buffStackData.bStop && buffStackData.Source == source)
                {
                    nDatasCount++;
                }
            }

            return nDatasCount;
        }

        #region Event        
        /// <summary>
        /// Safe to call more than once; RegisterEventsInternal runs only on the first call after an
        /// unregister.
        /// </summary>
        private void RegisterEvents()
        {
            if (!m_bHasRegisterEvent)
            {
                RegisterEventsInternal();
            }
            m_bHasRegisterEvent = true;
        }

        private void UnregisterEvents()
        {
            if (m_bHasRegisterEvent)
            {
                UnregisterEventsInternal();
            }
            m_bHasRegisterEvent = false;
        }

        protected virtual void RegisterEventsInternal()
        {

        }

        protected virtual void UnregisterEventsInternal()
        {

        }
        #endregion

        // 伤害相关的Buff效果，只能是一次生效，如果要处理多次生效的，自己做多层Buff!!
        // 源头要处理直接伤害
        public virtual void OnDealDamagePre(Actor caster, Actor target, EHurtType hurtType, EHurtBy hurtBy)
        {

        }
        // 目标要处理受到的伤害
        public virtual void OnTakeDamagePre(Actor caster, Actor target, EHurtType hurtType, EHurtBy hurtBy)
        {

        }
        // 源头要处理直接伤害
        public virtual int OnDealDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            return 0;
        }
        // 目标要处理受到的伤害
        public virtual TakeDamageOutput OnTakeDamagePost(Actor caster, Actor target, int nHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            return null;
        }
        // 目标要处理最终扣减血量
        public virtual int OnTakeDamageFinnal(Actor caster, Actor target, int nFinalHurtValue, EHurtType hurtType, EHurtBy hurtBy)
        {
            // Unlike most hooks here, the default passes the value through unchanged;
            // BuffAbsorbDamage overrides it to return the damage left over after its shields.
            return nFinalHurtValue;
        }
        // 目标防御处理
        public virtual int OnModifyTargetDefense(Actor caster, Actor target, int nCurrentDefense, EHurtType hurtType)
        {
            return 0;
        }
        // 目标加血前
        public virtual int OnModifyTargetAddHP(Actor caster, Actor target, int nCurrentAddHP, EHurtType hurtType)
        {
            return 0;
        }
        // 加血后原本加血单位
        public virtual int OnModifyCasterAddHP(Actor caster, Actor target, int nCurrentAddHP, EHurtType hurtType)
        {
            return 0;
        }
        // 冷却时间添加
        public virtual int OnModifySkillCooldown(Actor caster, Actor target, int nCurrentCooldown)
        {
            return 0;
        }

        /// <summary>
        /// 通知技能，这个Buff发生关键Buff效果
        /// </summary>
        /// <param name="buffEvent"></param>
        /// <param name="userData"></param>
        public void NotifySkillBuffEvent(EBuffEvent buffEvent, object userData = null)
        {
            if (m_BuffStackDataList == null) return;

            // Notifies once per entry that has a SourceSkill, so a skill behind several stacks is
            // called several times, and entries already stopped but still listed are included.
            foreach (BuffStackData buffData in m_BuffStackDataList)
            {
                if (buffData != null && buffData.SourceSkill != null)
                {
                    buffData.SourceSkill.OnBuffEvent(buffEvent, m_Owner, userData);
                }
            }
        } 
        #region Bufffect
        public virtual int OnModifySkillCostFinal(Actor caster, Actor target, int nCurrentValue)
        {
            // Passes the value through unchanged, while OnModifySkillCost below returns 0.
            return nCurrentValue;
        }

        public virtual int OnModifySkillCost(Actor caster, Actor target, int nCurrentValue)
        {
            return 0;
        }
        #endregion

        #region Normal Buff Effect
        public virtual string ToDescription()
        {
            return string.Empty;
        }


        public virtual string ToDescription(BuffStackData stackData)
        {
            return string.Empty;
        }

        /// <summary>
        /// 伤害行为被忽略
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        protected bool IgnoreImpactByDamageBehaviour(HurtEventMsg msg)
        {
            // True only when the message's damage behaviours include ReboundDamage.
            if (msg.DamageBehabiour.Contains(EDamageBehaviour.ReboundDamage))
            {
                return true;
            }

            return false;
        }


        #endregion


        /// <summary>
        /// 通知所有BuffStackData 单位死亡
        /// </summary>
        public void OnOwnerDeath()
        {
            // Forwards to the per-stack hook for each non-null entry without stopping any of them.
            for (int i = m_BuffStackDataList.Count - 1; i >= 0; --i)
            {
                BuffStackData buffStackData = m_BuffStackDataList[i];
                if (buffStackData != null)
                {
                    OnOwnerDeath(buffStackData);
                }
            }
        }

        /// <summary>
        /// Buff最小单元的死亡通知
        /// </summary>
        /// <param name="stackData"></param>
        protected virtual void OnOwnerDeath(BuffStackData stackData)
        {

        }

    }
}
