/*
 * Runs visual effects from a pool keyed by effect template ID. Each StartEffect overload gets an
 * instance from GetEffectFromPool, which reuses an idle one or builds one from its template. The
 * effect is either started at once and added to the running list, or parked in the delay list when
 * its config has a positive DelayTime. OnKeyFrame starts delayed effects whose timer has passed,
 * advances running ones and recycles those that report completion; OnUpdate gives running effects
 * their per-frame update. UnloadUnusedAssets destroys pooled effects that have gone unused for a
 * while.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using MMLib;
using TrueSync;
using UnityEngine.SceneManagement;

namespace BELVOLOR
{
    /// <summary>
    /// Holds an effect already taken from the pool plus the arguments needed to start it later.
    /// EntityType decides which position, rotation or target fields are read.
    /// </summary>
    public class DelayEffect
    {
        /// <summary>
        /// Sum of the frame deltas since queuing, compared with the config's DelayTime.
        /// </summary>
        public int nDelayTimer;
        public BaseEffect Effect;
        public Actor source;
        public Actor target;
        public TSVector3 targetPosition;
        public TSQuaternion targetRotation;
        public TSVector3 StartPos;
        public TSQuaternion StartRot;
        public EDelayEffectType EntityType;
    }

    public partial class EffectManager : HUSingleton<EffectManager>
    {
        /// <summary>
        /// Effects that have been started; they are advanced every key frame until they report
        /// completion.
        /// </summary>
        protected List<BaseEffect> m_EffectList;
        protected Transform m_PoolRoot;
        protected Transform m_EffectRoot;
        /// <summary>
        /// Idle effects by Config.ID. A list is created on the first recycle of that ID and stays
        /// even when emptied.
        /// </summary>
        protected Dictionary<int, List<BaseEffect>> m_EffectPool;
        protected List<DelayEffect> m_DelayEffectList; //延迟产生的特效
        /// <summary>
        /// Realtime of the last pool cleanup. Because it starts at 0, the first cleanup waits until
        /// more than 600 seconds after startup.
        /// </summary>
        protected float m_fLastUnloadTime = 0;
        public Transform EffectRoot { get { return m_EffectRoot; } }

        /// <summary>
        /// Must run before any StartEffect call, since the lists and pool are created here.
        /// </summary>
        public void Initialize()
        {
            m_PoolRoot = TransformUtil.GetOrCreateObject("EffectPool").transform;
            m_EffectRoot = TransformUtil.GetOrCreateObject("EffectRoot").transform;
            m_EffectPool = new Dictionary<int, List<BaseEffect>>();
            m_DelayEffectList = new List<DelayEffect>();
            m_EffectList = new List<BaseEffect>();
        }
        
        /// <summary>
        /// Destroys both running and pooled effects and empties both collections.
        /// </summary>
        public void Terminate()
        {
            foreach (var item in m_EffectList)
            {
                item.OnDestroy();
            }
            m_EffectList.Clear();
            foreach (KeyValuePair<int, List<BaseEffect>> item in m_EffectPool)
            {
                List<BaseEffect> baseEffectList = item.Value;
                for (int i = baseEffectList.Count - 1; i >= 0; i--)
                {
                    baseEffectList[i].OnDestroy();
                }
            }
            m_EffectPool.Clear();
        }

        public BaseEffect StartEffect(Actor source, TSVector3 targetPos, TSQuaternion targetRot, int nEffectID)
        {
            // Callers get null when resource loading is ignored or the template is missing, and
            // must handle it.
            if (HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
            {
                return null;
            }
            
            BaseEffect effect = GetEffectFromPool(nEffectID);
            if (effect == null)
            {
                return null;
            }
            // A delayed effect is returned right away but not yet started. OnKeyFrame starts it
            // and only then adds it to the running list.
            if (effect.Config.DelayTime > 0)
            {
                DelayEffect delayEffect = new DelayEffect();
                delayEffect.Effect = effect;
                delayEffect.nDelayTimer = 0;
                delayEffect.source = source;
                delayEffect.targetPosition = targetPos;
                delayEffect.targetRotation = targetRot;
                delayEffect.EntityType = EDelayEffectType.TargetPosition;
                m_DelayEffectList.Add(delayEffect);
            }
            else
            {
                effect.StartEffect(source, targetPos.ToVector(), targetRot.ToQuaternion());
                m_EffectList.Add(effect);
            }
            return effect;
        }

        // 指定位置
        public BaseEffect StartEffect(Actor source, TSVector3 targetPos, int nEffectID = 0)
        {
            return StartEffect(source, targetPos, TSQuaternion.identity, nEffectID);
        }

        // 指定目标 Transform版本，特效会绑定目标的位置
        public BaseEffect StartEffect(Actor source, Actor target, int nEffectID, bool bIgnoreTimescale = false)
        {
            if (HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
            {
                return null;
            }
            BaseEffect effect = GetEffectFromPool(nEffectID);
            if (effect == null)
            {
                return null;
            }
            
            if (effect.Config.DelayTime > 0)
            {
                DelayEffect delayEffect = new DelayEffect();
                delayEffect.Effect = effect;
                delayEffect.nDelayTimer = 0;
                delayEffect.source = source;
                delayEffect.target = target;
                delayEffect.EntityType = EDelayEffectType.Target;
                m_DelayEffectList.Add(delayEffect);
            }
            else
            {
            effect.StartEffect(source, target, bIgnoreTimescale);
            m_EffectList.Add(effect);
            }

            return effect;
        }
        // 指定方向
        public BaseEffect StartEffect(BaseProjectile projectile, int nEffectID)
        {
            if (HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
            {
                return null;
            }
            BaseEffect effect = GetEffectFromPool(nEffectID);
            if (effect == null)
            {
                return null;
            }
            // Projectile effects start at once; DelayTime is not consulted on this path.
            effect.StartEffect(projectile);
            m_EffectList.Add(effect);
            return effect;
        }
        public BaseEffect StartEffect(Actor source, TSVector3 startPos, TSVector3 targetPos, TSQuaternion startRot, int nEffectID)
        {
            if (HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
            {
                return null;
            }
            BaseEffect effect = GetEffectFromPool(nEffectID);
            if (effect == null)
            {
                return null;
            }
                if (effect.Config.DelayTime > 0)
                {
                    DelayEffect delayEffect = new DelayEffect();
                    delayEffect.Effect = effect;
                    delayEffect.nDelayTimer = 0;
                    delayEffect.source = source;
                    delayEffect.targetPosition = targetPos;
                    // Position-pair effects keep only the start rotation; the stored target
                    // rotation is identity.
                    delayEffect.targetRotation = TSQuaternion.identity;
                    delayEffect.StartPos = startPos;
                    delayEffect.StartRot = startRot;
                    delayEffect.EntityType = EDelayEffectType.BeginAndTarget;
                    m_DelayEffectList.Add(delayEffect);
                }
                else
                {
                    effect.StartEffect(source, startPos.ToVector(), targetPos.ToVector(), startRot.ToQuaternion());
                    m_EffectList.Add(effect);
                }
            
            return effect;
        }
        // GroupID
        public BaseEffect StartEffect(int nGroupID, int nEffectID)
        {
            if (HUSingleton<GameManager>.Instance.ShouldIgnoreLoadRes())
            {
                return null;
            }
            BaseEffect effect;
            // Refuses a second instance of the same group and effect pair among running effects.
            // Delayed entries are not searched.
            foreach (var item in m_EffectList)
            {
                if (item.IsEquals(nGroupID, nEffectID))
                {
                    return null;
                }
            }
            effect = GetEffectFromPool(nEffectID);
            if (effect == null)
            {
                return null;
            }
            effect.GroupID = nGroupID;
            effect.EffectID = nEffectID;
            effect.StartEffect();
            m_EffectList.Add(effect);
            return effect;
        }

        public void UpdatePosition()
        {
        }

        public void OnKeyFrame(int nFrameDelta)
        {
            // Delays are handled first, so an effect whose timer expires is also advanced by the
            // loop below in the same call. With DelayTime 100 and a delta of 33 per call, the
            // timer reads 33, 66, 99, then 132, so the effect starts on the fourth call. Reaching
            // exactly DelayTime is not enough.
            for (int i = m_DelayEffectList.Count - 1; i >= 0; i--)
            {
                DelayEffect delayEffect = m_DelayEffectList[i];
                delayEffect.nDelayTimer += nFrameDelta;
                if (delayEffect.nDelayTimer > delayEffect.Effect.Config.DelayTime)
                {
                    if (delayEffect.EntityType == EDelayEffectType.Target)
                    {
                        delayEffect.Effect.StartEffect(delayEffect.source, delayEffect.target);
                    }
                    else if (delayEffect.EntityType == EDelayEffectType.TargetPosition)
                    {
                        delayEffect.Effect.StartEffect(delayEffect.source, delayEffect.targetPosition.ToVector(), delayEffect.targetRotation.ToQuaternion());
                    }
                    else if (delayEffect.EntityType == EDelayEffectType.BeginAndTarget)
                    {
                        delayEffect.Effect.StartEffect(delayEffect.source, delayEffect.StartPos.ToVector(), delayEffect.targetPosition.ToVector(), delayEffect.StartRot.ToQuaternion());
                    }
                    m_EffectList.Add(delayEffect.Effect);
                    m_DelayEffectList.RemoveAt(i);
                }
            }
            // Backwards iteration keeps indices valid while finished effects are removed. Each
            // finished effect is stopped before it is recycled.
            for (int i = m_EffectList.Count - 1; i >= 0; --i)
            {
                BaseEffect effect = m_EffectList[i];
                if (!effect.OnKeyFrame(nFrameDelta))
                {
                    effect.OnStopEffect();
                    RecycleToPool(effect);
                    m_EffectList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Per-frame visual update, separate from the key-frame logic tick.
        /// </summary>
        public void OnUpdate()
        {
            for (int i = m_EffectList.Count - 1; i >= 0; --i)
            {
                m_EffectList[i].OnUpdate();
            }
        }

        public void RecycleToPool(BaseEffect baseEffect)
        {
            // IsPool guards against recycling twice: a second recycle is logged and ignored.
            if (baseEffect.IsPool)
            {
                MMLogger.LogError("缓存池重复回收: " + baseEffect.ToString());
                return;
            }
            int effectID = baseEffect.Config.ID;
            // The list for this ID is created even when the effect is destroyed below instead of
            // pooled.
            if (!m_EffectPool.ContainsKey(effectID))
            {
                m_EffectPool[effectID] = new List<BaseEffect>();
            }
            // Effects that opt out of pooling, or that have no view, are destroyed rather than
            // pooled.
            if (baseEffect.IsIgnorePool() || baseEffect.View == null)
            {
                baseEffect.OnDestroy();
                baseEffect = null;
                return;
            }
            baseEffect.OnDeactivate();
            baseEffect.IsPool = true;
            var list = m_EffectPool[effectID];
            list.Add(baseEffect);
            if (baseEffect.ResStatus == EResourceStatus.Loaded)
            {
                HUSingleton<TransformManager>.Instance.CleanChildWhenChildRelease(baseEffect.View.Trans);
            }
        }

        public BaseEffect GetEffectFromPool(int nEffectID)
        {
            BaseEffect effect = null;
            List<BaseEffect> list = null;
            if (m_EffectPool.TryGetValue(nEffectID, out list) && list.Count > 0)
            {
                // Takes the oldest pooled instance; RemoveAt(0) shifts the rest of the list down.
                effect = list[0];
                list.RemoveAt(0);
                effect.ResetChild();
                if (effect.ResStatus == EResourceStatus.Loaded)
                {
                    HUSingleton<TransformManager>.Instance.CleanChildWhenChildRelease(effect.View.Trans);
                }
            }
            else
            {
                effect = CreateByTemplateID(nEffectID);
            }
            if (effect != null)
            {
                effect.IsPool = false;
                // LastUseTime is set only here, when an effect is fetched, and CleanupPoolRes
                // measures age from it.
                effect.LastUseTime = Time.realtimeSinceStartup;
            }
            return effect;
        }

        private BaseEffect CreateByTemplateID(int nTemplateID)
        {
            EffectInfoTemplate template = HUSingleton<EffectDataProvider>.Instance.GetInfoTemplate(nTemplateID);
            if (template == null)
            {
                // A missing template yields null, which StartEffect passes on to its caller.
                return null;
            }
            // Builds the effect class named by the template's Script field within the BELVOLOR
            // namespace.
            BaseEffect effect = (BaseEffect)Activator.CreateInstance(TypeUtility.GetType(template.Script, "BELVOLOR."));
            effect.Config = template;
            return effect;
        }

        public void UnloadUnusedAssets()
        {
            // Cleanup runs at most once per 600 seconds of real time, however often this is
            // called.
            if (Time.realtimeSinceStartup - m_fLastUnloadTime > 600)
            {
                CleanupPoolRes();
                m_fLastUnloadTime = Time.realtimeSinceStartup;
            }
        }

        private void CleanupPoolRes()
        {
            float time = Time.realtimeSinceStartup;
            foreach (KeyValuePair<int, List<BaseEffect>> item in m_EffectPool)
            {
                List<BaseEffect> baseEffectList = item.Value;
                for (int i = baseEffectList.Count - 1; i >= 0; --i)
                {
                    BaseEffect effect = baseEffectList[i];
                    // Only pooled instances are checked; those last fetched more than 300 seconds
                    // ago are destroyed. For example, one fetched at 100 s is destroyed by a
                    // cleanup at 700 s.
                    if (time - effect.LastUseTime > 300.0f)
                    {
                        effect.OnDestroy();
                        baseEffectList.RemoveAt(i);
                    }
                }
            }
        }
        public void PreloadResource(int nEffectID)
        {
            // Fetches or builds an instance, preloads it and returns it to the pool so the first
            // real use can reuse it. One that has no view after Preload is destroyed by
            // RecycleToPool instead.
            BaseEffect effect = GetEffectFromPool(nEffectID);
            if (effect != null)
            {
                effect.Preload();
                HUSingleton<EffectManager>.Instance.RecycleToPool(effect);
            }
        }

        public void NotifyTimescaleChanged(float fNewTimescale)
        {
            // Only running effects with a view are refreshed; pooled and delayed ones are not
            // notified.
            for (int i = m_EffectList.Count - 1; i >= 0; --i)
            {
                BaseEffect effect = m_EffectList[i];
                if (effect == null || effect.View == null)
                {
                    continue;
                }
                effect.View.RefreshTimescale(fNewTimescale);
            }
        }

        public void RemoveEffect(BaseEffect removeEffect, Actor owner)
        {
            if (removeEffect == null)
            {
                return;
            }
            // A pending entry is dropped only when both its effect and its source match.
            for (int i = m_DelayEffectList.Count - 1; i >= 0; --i)
            {
                DelayEffect delayEffect = m_DelayEffectList[i];
                if (delayEffect != null && delayEffect.Effect == removeEffect && delayEffect.source == owner)
                {
                    m_DelayEffectList.RemoveAt(i);
                }
            }

            // Stops the effect only when the owner matches. It stays in the running list until its
            // OnKeyFrame returns false.
            if (removeEffect.Owner == owner)
            {
                removeEffect.OnStopEffect();
            }
        }

        public void NotifyUserDataChanged(int nGroupID, int nEffectID, object userData)
        {
            // Forwards to every running effect matching the pair; delayed effects are not reached.
            foreach (var item in m_EffectList)
            {
                if (item.IsEquals(nGroupID, nEffectID))
                {
                    item.NotifyUserDataChanged(userData);
                }
            }
        }
    }
}
