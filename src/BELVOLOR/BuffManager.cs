/*
 * Applies buffs from a source actor to a target actor and keeps idle buff instances in a pool
 * keyed by config ID. AddBuffBySkill calls AddBuff, which first looks for an instance the target
 * already holds, active or cached. If it finds one, the config's overlay mode decides whether to
 * reject, refresh, stack or replace it. Otherwise AddBuff takes an instance from the pool, or
 * builds one by reflection from the template's Script type, then runs the immunity and
 * invincibility checks and attaches it. Rejections raise OnIgnoreBuffEvent. Initialize must run
 * before any pool method, and UnloadUnusedAssets periodically destroys pooled instances that have
 * sat unused.
 */
using System;
using System.Collections.Generic;
using MMLib;

namespace BELVOLOR
{
    public class BuffManager : HUSingleton<BuffManager>
    {
        /// <summary>
        /// Raised through HandleIgnoreEvent with the reason, source, target and rejected buff
        /// whenever immunity or invincibility blocks a buff; having no listener is allowed.
        /// </summary>
        public Action<EIgnoreBuffReason, Actor, Actor, BaseBuff> OnIgnoreBuffEvent;

        /// <summary>
        /// Idle instances per config ID, created in Initialize and null until then;
        /// GetEffectFromPool takes from it, RecycleToPool adds to it, and CleanupPoolRes and
        /// Terminate destroy what is in it.
        /// </summary>
        protected Dictionary<int, List<BaseBuff>> m_BuffPool;

        //单位(S)
        protected float m_fLastUnloadTime;

        public void Initialize()
        {
            m_BuffPool = new Dictionary<int, List<BaseBuff>>();
        }

        /// <summary>
        /// Destroys only pooled instances and empties the dictionary; buffs still attached to
        /// actors are not in the pool and are left alone.
        /// </summary>
        public void Terminate()
        {
            var enumerator = m_BuffPool.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var buffList = enumerator.Current.Value;
                for (int i = buffList.Count - 1; i >= 0; i--)
                {
                    buffList[i].OnDestroy();
                }
            }
            m_BuffPool.Clear();
        }

        private void CleanEvent()
        {
            OnIgnoreBuffEvent = null;
        }

        /// <summary>
        /// Same as the overload below but discards the buff instance.
        /// </summary>
        public BuffStackData AddBuffBySkill(Actor source, Actor target, BaseSkill baseSkill, int nBuffID)
        {
            BaseBuff buff = null;
            return AddBuffBySkill(source, target, baseSkill, nBuffID, out buff);
        }

        /// <summary>
        /// Returns the stack data that was created or refreshed; it is null when the buff was
        /// rejected, and also when a refresh found no current stack.
        /// </summary>
        public BuffStackData AddBuffBySkill(Actor source, Actor target, BaseSkill baseSkill, int nBuffID, out BaseBuff baseBuff)
        {
            BuffStackData currentBuffData = null;
            baseBuff = AddBuff(source, target, nBuffID, out currentBuffData);
            if (baseBuff == null || currentBuffData == null)
                return currentBuffData;

            // The skill is stamped on the stack even for a refresh, replacing any earlier skill on
            // that stack.
            currentBuffData.SourceSkill = baseSkill;
            // For overlay mode 2, the delayed-start entry is queued only while the buff has no
            // stacks yet; every other mode always queues one. Example: with mode 2 and StackCount
            // 3, the stack gets its SourceSkill but no new delayed-start entry.
            if (baseBuff.Config.BuffOverlay == 2)
            {
                if (baseBuff.StackCount == 0)
                {
                    target.Buff.AddDelayStartItem(baseBuff, currentBuffData);
                }
            }
            else
            {
                target.Buff.AddDelayStartItem(baseBuff, currentBuffData);
            }
            return currentBuffData;
        }

        /// <summary>
        /// Null actors, logically dead targets and targets that refuse modifiers all get nothing.
        /// An existing instance is handled by its overlay mode. A fresh instance is made only when
        /// none exists, when Overlay removed the old one, or when the mode matches no case.
        /// </summary>
        private BaseBuff AddBuff(Actor source, Actor target, int nBuffID, out BuffStackData currentBuffStackData)
        {
            currentBuffStackData = null;
            if (target == null || source == null || target.IsLogicDeath())
                return null;

            if (!target.ShouldBeModifier())
                return null;

            // The active buff takes priority over a cached one with the same ID.
            var me = target.Buff.GetBuffByID(nBuffID);
            if (me == null)
                me = target.Buff.GetCacheBuffByID(nBuffID);

            //免疫或无敌逻辑
            EIgnoreBuffReason ignoreReason = EIgnoreBuffReason.None;
            if (me != null)
            {
                // The ignore check runs before the overlay rules, so an immune target still raises
                // the event even when the overlay mode is Ignore.
                ignoreReason = HandleIgnoreStatus(me, target);
                if (ignoreReason != EIgnoreBuffReason.None)
                {
                    HandleIgnoreEvent(ignoreReason, source, target, me);
                    return null;
                }

                // An overlay value that matches no case leaves the switch and falls through to
                // create a second instance next to the existing one.
                switch ((EBuffOverlay)me.Config.BuffOverlay)
                {
                    case EBuffOverlay.Ignore:
                        return null;
                    case EBuffOverlay.Overlay:
                        // Replace: the old instance is removed and control falls through to build
                        // a fresh one from the pool below.
                        me.OnRemoveBuff();
                        break;
                    // No new stack here; the current stack is only flagged for a time refresh and
                    // the existing buff is returned.
                    case EBuffOverlay.RTime:
                        currentBuffStackData = me.GetCurrentStackData();
                        if (currentBuffStackData != null)
                            currentBuffStackData.IsRefreshTime = true;
                        return me;
                    case EBuffOverlay.MStackMImpactSTime:
                        // MaxStack of 0 or less means no limit. Otherwise both live stacks and
                        // those still waiting in the target's delay queue count. Example: with
                        // MaxStack 3, StackCount 2 and 1 delayed, the total is 3 >= 3, so the buff
                        // is rejected.
                        if (me.Config.MaxStack > 0)
                        {
                            var cc = me.StackCount;
                            if (cc >= me.Config.MaxStack)
                                return null;

                            cc += target.Buff.GetDelayBuffCount(me);
                            if (cc >= me.Config.MaxStack)
                                return null;
                        }
                        currentBuffStackData = me.AddBuffStackData(source, target);
                        return me;
                }
            }

            // Null when no template exists for this ID.
            var newBuff = GetEffectFromPool(nBuffID);
            if (newBuff == null)
                return null;

            // The fresh instance needs its own ignore check because the earlier one only ran
            // against an existing instance; a rejected one goes straight back to the pool.
            ignoreReason = HandleIgnoreStatus(newBuff, target);
            if (ignoreReason != EIgnoreBuffReason.None)
            {
                HandleIgnoreEvent(ignoreReason, source, target, newBuff);
                RecycleToPool(newBuff);
                return null;
            }

            // The owner is attached before stack data is added and before the buff is registered
            // with the target's buff component.
            newBuff.AttachOwner(target);
            currentBuffStackData = newBuff.AddBuffStackData(source, target);
            target.Buff.AddBuff(newBuff);
            return newBuff;
        }

        public void RecycleToPool(BaseBuff baseBuff)
        {
            // IsPool guards against the same instance being queued twice; a double recycle is
            // logged and ignored.
            if (baseBuff.IsPool)
            {
                MMLogger.LogError("缓存池重复回收: " + baseBuff.ToString());
                return;
            }

            var nBuffID = baseBuff.Config.ID;
            // Each ID's list is created the first time an instance with that ID is recycled.
            if (!m_BuffPool.ContainsKey(nBuffID))
            {
                m_BuffPool[nBuffID] = new List<BaseBuff>();
            }

            // Instances are reset before they become available, so GetEffectFromPool hands out a
            // cleared buff.
            baseBuff.Clear();
            baseBuff.IsPool = true;
            m_BuffPool[nBuffID].Add(baseBuff);
        }

        /// <summary>
        /// Reuses the oldest pooled instance (index 0) or builds a new one. It stamps LastUseTime,
        /// which CleanupPoolRes ages against, and clears IsPool so the instance can be recycled
        /// again.
        /// </summary>
        public BaseBuff GetEffectFromPool(int nBuffID)
        {
            BaseBuff buff = null;
            List<BaseBuff> cacheList = null;
            if (m_BuffPool.TryGetValue(nBuffID, out cacheList) && cacheList.Count > 0)
            {
                buff = cacheList[0];
                cacheList.RemoveAt(0);
            }
            else
            {
                buff = CreateByTemplateID(nBuffID);
            }

            if (buff != null)
            {
                buff.LastUseTime = FrameSync.FrameSyncManager.Instance.RealtimeSinceStartup;
                buff.IsPool = false;
            }
            return buff;
        }

        /// <summary>
        /// Resolves the class named by template.Script through TypeUtility with the "BELVOLOR."
        /// prefix and casts it to BaseBuff; only a missing template gives null.
        /// </summary>
        private BaseBuff CreateByTemplateID(int nTemplateID)
        {
            var template = BuffDataProvider.Instance.GetInfoTemplate(nTemplateID);
            if (template == null)
                return null;

            var buff = (BaseBuff)Activator.CreateInstance(TypeUtility.GetType(template.Script, "BELVOLOR."));
            buff.Config = template;
            return buff;
        }

        public void UnloadUnusedAssets()
        {
            // Sweeps at most once per 600 seconds of realtime; calls made in between do nothing.
            if (FrameSync.FrameSyncManager.Instance.RealtimeSinceStartup - m_fLastUnloadTime > 600.0f)
            {
                CleanupPoolRes();
                m_fLastUnloadTime = FrameSync.FrameSyncManager.Instance.RealtimeSinceStartup;
            }
        }

        /// <summary>
        /// Destroys pooled instances whose LastUseTime is more than 300 seconds old. Example: at
        /// curTime 1000, an instance stamped 650 is 350 seconds old and is removed, while one
        /// stamped 750 is kept. LastUseTime is set when an instance is taken out, not when it is
        /// recycled. The loop walks backwards so RemoveAt never skips an entry.
        /// </summary>
        private void CleanupPoolRes()
        {
            float curTime = FrameSync.FrameSyncManager.Instance.RealtimeSinceStartup;
            var enumerator = m_BuffPool.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var list = enumerator.Current.Value;
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    var skill = list[i];
                    if ((curTime - skill.LastUseTime) > 5 * 60)
                    {
                        skill.OnDestroy();
                        list.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Borrows an instance only to learn its config ID and preload that ID's effects, then
        /// recycles it, which leaves a ready instance in the pool.
        /// </summary>
        public void PreloadResource(int nBuffID)
        {
            var obj = GetEffectFromPool(nBuffID);
            if (obj != null)
            {
                EffectManager.Instance.PreloadResource(obj.Config.ID);
                RecycleToPool(obj);
            }
        }

        protected EIgnoreBuffReason HandleIgnoreStatus(BaseBuff buff, Actor target)
        {
            // Immune takes precedence. It applies when the buff's IgnoreStatus is nonzero and that
            // status is enabled on the target.
            if (buff.Config.IgnoreStatus > 0 && target.Attr.IsEnableBuffStatus(buff.Config.IgnoreStatus))
                return EIgnoreBuffReason.Immune;
            // Invincible applies when the target has lost its BeAttack ability and the buff's
            // BuffStatus has bit 2097152 set.
            if (!target.Attr.IsEnableAbility(EAbilityFlag.BeAttack) && ExtensionUtility.ContainsBit((int)buff.Config.BuffStatus, 2097152))
                return EIgnoreBuffReason.Invincible;
            return EIgnoreBuffReason.None;
        }

        protected void HandleIgnoreEvent(EIgnoreBuffReason ignoreReason, Actor caster, Actor target, BaseBuff buff)
        {
            // Without listeners this is a no-op.
            if (OnIgnoreBuffEvent != null)
                OnIgnoreBuffEvent(ignoreReason, caster, target, buff);
        }
    }
}
