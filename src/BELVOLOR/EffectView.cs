/*
 * Wraps one pooled effect GameObject: it is loaded through ObjectManager, at once or
 * asynchronously, its effect components and child transforms are cached once, and later calls
 * toggle, reset, relayer or release it. ResStatus drives everything: Loading while a request is
 * out, Loaded once a clone is kept, None otherwise, and most members do nothing unless Loaded.
 * Timescale is applied lazily: OnActivate raises a flag and OnUpdate keeps pushing the frame-sync
 * timescale into the cached components until every effect behaviour accepts it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// Unity表现层的"特效"的父类
    /// </summary>
    public class EffectView
    {
        protected GameObject               m_GameObject;
        protected Transform                m_Transform;
        public GameObject GameObj { get { return m_GameObject; } }
        public Transform Trans { get { return m_Transform; } }
        public string Name;
        protected List<ParticleSystem>     m_ParticleSystemCaches = new List<ParticleSystem>();
        protected List<NcEffectAniBehaviour> m_NcEffectCaches = new List<NcEffectAniBehaviour>();
        protected List<Animator>            m_AnimatorCaches = new List<Animator>();
        protected List<Animation>           m_AnimationCaches = new List<Animation>();
        protected List<Transform>          m_ChildTransformCaches = new List<Transform>();
        /// <summary>
        /// Objects moved by ChangeModelLayer, so ResetModelLayer knows what to set back; each
        /// appears at most once.
        /// </summary>
        protected List<GameObject>          m_ModelLayerChangedCache = new List<GameObject>(30);   //重置层级
        protected string                    m_strPrefabPath;
        protected bool                      m_bIsForceReset;
        /// <summary>
        /// Set while the timescale still has to be applied; OnUpdate retries each frame until
        /// RefreshTimescale clears it.
        /// </summary>
        protected bool                      m_bTriggerRefreshTimescale;
        public bool     IsIgnoreTimescale { get; set; }
        public EResourceStatus ResStatus { get; protected set; }
        /// <summary>
        /// These transform accessors fall back to zero, identity or one and ignore writes until the
        /// object is Loaded.
        /// </summary>
        public Vector3 PositionLocal { get { return ResStatus == EResourceStatus.Loaded ? Trans.position : Vector3.zero; } set { if (ResStatus == EResourceStatus.Loaded) { Trans.position = value; } } }
        private Action<bool> OnLoadModelFinishEvent;

        public Quaternion RotationLocal { get { return ResStatus == EResourceStatus.Loaded ? Trans.rotation : Quaternion.identity; } set { if (ResStatus == EResourceStatus.Loaded) { Trans.rotation = value; } } }
        public Vector3 ScaleLocal { get { return ResStatus == EResourceStatus.Loaded ? Trans.localScale : Vector3.one; } set { if (ResStatus == EResourceStatus.Loaded) { Trans.localScale = value; } } }

        public void LoadPrefab(string strPath, Transform parent = null, Action<bool> LoadModelFinishCallback = null)
        {
            // Returns without touching state when the game says not to load resources, and also
            // when an object is already held, so a second load is ignored.
            if (GameManager.Instance.ShouldIgnoreLoadRes())
                return;

            if (m_GameObject != null)
                return;

            // The callback is overwritten, so only the latest request's callback is called.
            OnLoadModelFinishEvent = LoadModelFinishCallback;
            m_strPrefabPath = strPath;
            ResStatus = EResourceStatus.Loading;
            // Synchronous instantiate, then the same completion path the asynchronous load uses.
            var cloneObject = ObjectManager.Instance.Instantiate(strPath, parent, 300f);
            OnModelLoadFinish(cloneObject, parent);
        }

        public void LoadPrefabAsync(string strPath, Transform parent = null, Action<bool> LoadModelFinishCallback = null)
        {
            if (GameManager.Instance.ShouldIgnoreLoadRes())
                return;

            if (m_GameObject != null)
                return;

            OnLoadModelFinishEvent = LoadModelFinishCallback;
            m_strPrefabPath = strPath;
            ResStatus = EResourceStatus.Loading;
            // The parent is passed twice: as the instantiate parent and as the callback argument
            // that OnModelLoadFinish records.
            ObjectManager.Instance.InstantiateAsync(strPath, parent, ELoadRequestPrior.High, OnModelLoadFinish, parent);
        }

        private void OnModelLoadFinish(GameObject cloneObject, object param1)
        {
            TransformManager.Instance.RecordParent(cloneObject, param1 as Transform);
            bool bCallbackState = false;
            // None here means OnDeactivate or OnDestroy ran while loading, so the late clone is
            // unwanted; Loaded means an object is already held. Either way the clone goes back to
            // ObjectManager and the callback gets false.
            if (ResStatus == EResourceStatus.None)
            {
                bCallbackState = true;
            }
            else if (ResStatus == EResourceStatus.Loaded)
            {
                // 已经Load后，为防止重复Load
                bCallbackState = true;
            }
            if (bCallbackState)
            {
                // load回调不应调用
                TransformManager.Instance.CleanChildWhenChildRelease(cloneObject.transform);
                ObjectManager.Instance.ReleaseObject(cloneObject);
                if (OnLoadModelFinishEvent != null)
                    OnLoadModelFinishEvent(false);
                return;
            }
            m_GameObject = cloneObject;
            if (m_GameObject != null)
            {
                Name = m_GameObject.name + ": " + m_GameObject.GetInstanceID();
                ResStatus = EResourceStatus.Loaded;
                m_Transform = m_GameObject.transform;
                // Effects holding Delay or NcEffectBehaviour components are later reset through
                // the pool in ResetChild.
                m_bIsForceReset = Trans.GetComponentInChildren<Delay>(true) != null || Trans.GetComponentInChildren<NcEffectBehaviour>(true) != null;
                // Kept inactive until OnActivate.
                m_GameObject.SetActive(false);
                // Inactive children are included because the object was just deactivated; the
                // child-transform cache also holds the root's own transform.
                m_GameObject.GetComponentsInChildren(true, m_ParticleSystemCaches);
                m_GameObject.GetComponentsInChildren(true, m_NcEffectCaches);
                m_GameObject.GetComponentsInChildren(true, m_AnimatorCaches);
                m_GameObject.GetComponentsInChildren(true, m_AnimationCaches);
                m_GameObject.GetComponentsInChildren(true, m_ChildTransformCaches);
            }
            else
            {
                // A null clone means the prefab could not be instantiated; status returns to None
                // and the logged error names the path.
                ResStatus = EResourceStatus.None;
                MMLogger.LogError("特效资源不存在：" + m_strPrefabPath);
            }
            if (OnLoadModelFinishEvent != null)
                OnLoadModelFinishEvent(ResStatus == EResourceStatus.Loaded ? true : false);
        }

        public virtual void OnActivate()
        {
            if (ResStatus == EResourceStatus.Loaded && m_GameObject.activeSelf == false)
                m_GameObject.SetActive(true);
            // Requests a refresh even if nothing is loaded; with nothing cached, the next
            // RefreshTimescale clears the flag at once.
            m_bTriggerRefreshTimescale = true;
        }

        public void OnDeactivate()
        {
            // Dropping Loading to None makes the pending load discard its clone when it arrives.
            if (ResStatus == EResourceStatus.Loading)
            {
                ResStatus = EResourceStatus.None;
            }
            else if (ResStatus == EResourceStatus.Loaded)
            {
                // The layer reset comes before deactivation, as ResetModelLayer requires.
                ResetModelLayer();

                if (m_GameObject.activeSelf == true)
                    m_GameObject.SetActive(false);
            }
            m_bTriggerRefreshTimescale = false;
        }

        public void ResetChild()
        {
            ResetModelLayer();
            // Only effects flagged at load time are reset through the pool; layers and the
            // ignore-timescale setting are reset for every effect.
            if (ResStatus == EResourceStatus.Loaded && m_bIsForceReset)
            {
                ObjectManager.Instance.ResetObject(m_GameObject);
            }
            IsIgnoreTimescale = false;
        }

        public void OnDestroy()
        {
            ResetModelLayer();
            // Releases the clone to ObjectManager and forgets it, after which LoadPrefab can load
            // again.
            if (ResStatus == EResourceStatus.Loaded)
            {
                TransformManager.Instance.CleanChildWhenChildRelease(m_Transform);
                ObjectManager.Instance.ReleaseObject(m_GameObject);
                m_GameObject = null;
                m_Transform = null;
            }
            // Setting None also cancels a load still in progress.
            ResStatus = EResourceStatus.None;
            m_bTriggerRefreshTimescale = false;
        }

        public bool IsIgnorePool()
        { return false; }

        public void ShowModel(bool bEnable)
        {
            if (ResStatus == EResourceStatus.Loaded && m_GameObject.activeSelf != bEnable)
            {
                m_GameObject.SetActive(bEnable);
            }
        }

        /// <summary>
        /// 刷新特效子节点时间缩放
        /// </summary>
        public void RefreshTimescale(float fNewTimescale)
        {
            // Effects that ignore timescale are not refreshed; clearing the flag stops OnUpdate
            // from calling again.
            if (IsIgnoreTimescale)
            {
                m_bTriggerRefreshTimescale = false;//此处PS不更新"IgnoreTimescale":true属性；其他层级继续实时更新。
                return;
            }
            bool bIsEffectGameObject = true;//该特效gameObject是否更新完毕
            if (ResStatus == EResourceStatus.Loaded)
            {
                for (int i = 0; i < m_ParticleSystemCaches.Count; ++i)
                {
                    var particle = m_ParticleSystemCaches[i];
                    var main = particle.main;
                    main.simulationSpeed = fNewTimescale;
                }
                
                for (int i = 0; i < m_AnimatorCaches.Count; ++i)
                {
                    var ani = m_AnimatorCaches[i];
                    ani.speed = fNewTimescale;
                }

                for (int i = 0; i < m_AnimationCaches.Count; ++i)
                {
                    var ani = m_AnimationCaches[i];
                    // Enumerating an Animation yields its states, so every clip's speed is set.
                    foreach (AnimationState aniState in ani)
                    {
                        aniState.speed = fNewTimescale;
                    }
                }

                for (int i = 0; i < m_NcEffectCaches.Count; ++i)
                {
                    var ani = m_NcEffectCaches[i];
                    // A false result means that behaviour did not take the new timescale; the loop
                    // stops, the flag stays set and OnUpdate tries again next frame with the
                    // current timescale.
                    bIsEffectGameObject &= ani.SetTimescale(fNewTimescale);
                    if (!bIsEffectGameObject)
                    {
                        break;
                    }
                }
            }
            // Also true when nothing is loaded, which clears the flag.
            if (bIsEffectGameObject)
            {
                m_bTriggerRefreshTimescale = false;
            }
        }

        public void OnUpdate()
        {
            if (m_bTriggerRefreshTimescale)
            {
                // Reads the frame-sync timescale at each retry, so a change between retries is
                // picked up.
                RefreshTimescale(FrameSync.FrameSyncManager.Instance.Timescale);
            }
        }
        /// <summary>
        /// 将Model转换至UI层
        /// </summary>
        public void ChangeModelToUILayer(int nNewLayer)
        {
            if (ResStatus != EResourceStatus.Loaded)
                return;
            // Root scale goes back to one and every cached transform moves to the layer; none of
            // this is recorded, so ResetModelLayer does not undo it.
            if (m_GameObject.layer != nNewLayer)
            {
                m_GameObject.transform.localScale = Vector3.one;
                m_GameObject.layer = nNewLayer;
                for (int i = 0; i < m_ChildTransformCaches.Count; ++i)
                {
                    var go = m_ChildTransformCaches[i].gameObject;
                    if (go.layer != nNewLayer)
                        go.layer = nNewLayer;
                }
            }
        }

        /// <summary>
        /// 重置特效层级，此方法必须在OnActivate、OnDeactivate前调用，否则ObjectPool的ResetObject会重置为原型层级。
        /// </summary>
        public void ResetModelLayer()
        {
            // Sets each recorded object to LayerManager.LayerModel, not to the layer it had
            // before, then forgets them.
            for (int i = 0; i < m_ModelLayerChangedCache.Count; ++i)
            {
                var go = m_ModelLayerChangedCache[i];
                if (go.layer != LayerManager.LayerModel)
                    go.layer = LayerManager.LayerModel;
            }
            m_ModelLayerChangedCache.Clear();
        }
        /// <summary>
        /// 修改Model层级，改后调ResetModelLayer方法可恢复原始层级
        /// </summary>
        public void ChangeModelLayer(int nNewLayer)
        {
            if (ResStatus != EResourceStatus.Loaded)
                return;
                
            // Each child is recorded even if it already sat on the layer; Contains keeps the list
            // free of duplicates at the cost of a linear search per child.
            for (int i = 0; i < m_ChildTransformCaches.Count; ++i)
            {
                var go = m_ChildTransformCaches[i].gameObject;
                if (go.layer != nNewLayer)
                    go.layer = nNewLayer;
                if (!m_ModelLayerChangedCache.Contains(go))
                    m_ModelLayerChangedCache.Add(go);
            }
        }
    }
}
