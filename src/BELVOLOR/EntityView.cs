/*
 * Presents an Actor in the Unity scene. It holds the TrueSync position, rotation and scale, and
 * once a GameObject is assigned through GameObj it binds that object's Animator, skinned child
 * objects, status bar and per-type animation data. Before loading, the Local getters fall back to
 * the TrueSync values; after loading they read the Unity transform. Animation requests are queued:
 * PlayAnimation records the type and OnUpdate applies it to the Animator. Speed methods combine
 * configured per-animation speeds with a global factor and the frame-sync timescale. The
 * constructor subscribes to the UI2Battle channel, and only OnDestroy unsubscribes and releases
 * the GameObject, status bar and direction indicator.
 */
using UnityEngine;
using System.Collections.Generic;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 场景物体视图.
    /// </summary>
    public class EntityView
    {
        /// <summary>
        /// 位置.
        /// </summary>
        protected TSVector3 m_Position;
        /// <summary>
        /// 旋转.
        /// </summary>
        protected TSQuaternion m_Rotation = TSQuaternion.identity;
        /// <summary>
        /// 大小缩放.
        /// </summary>
        TSVector3 m_Scale = TSVector3.one;
        /// <summary>
        /// 动画控制器.
        /// </summary>
        protected Animator m_EntityAnimator;
        /// <summary>
        /// 游戏物体.
        /// </summary>
        protected GameObject m_GameObject;

        /// <summary>
        /// 动画信息参数.
        /// </summary>
        protected AnimInfoTemplate[] m_AnimDataArray;
        /// <summary>
        /// 当前动画类型.
        /// </summary>
        protected EAnimType m_CurrentAnimType;
        /// <summary>
        /// 上一个动画类型.
        /// </summary>
        protected EAnimType m_LastAnimType;
        /// <summary>
        /// 缓存动画类型.
        /// </summary>
        protected EAnimType m_CacheAnimType;
        /// <summary>
        /// 缓存标签ID.
        /// </summary>
        protected EAnimType m_NextTriggerType;
        /// <summary>
        /// 是否已经播放过动作.
        /// </summary>
        bool m_bHasPlayAnimation;
        /// <summary>
        /// 是否加载完成.
        /// </summary>
        bool m_bLoaded;
        /// <summary>
        /// 是否可见.
        /// </summary>
        protected bool m_bVisible;
        /// <summary>
        /// 朝向指示器.
        /// </summary>
        protected GameObject m_DirIndicator;
        
        /// <summary>
        /// UI界面状态栏.
        /// </summary>
        protected StatusBar m_EntityStatusBar;
        /// <summary>
        /// 全局动画速度缩放比.
        /// </summary>
        protected float m_fGlobalAnimSpeed;
        /// <summary>
        /// 挂点数据.
        /// </summary>
        ControlPointGroupTemplate m_CPGroupDatas;
        /// <summary>
        /// 子体游戏物体缓存.
        /// </summary>
        protected Dictionary<string, Transform> m_ChildTransCacheDict = new Dictionary<string, Transform>();
        /// <summary>
        /// 缓存动画时间.
        /// </summary>
        protected float m_fCacheNormalizedTime = -1;


        /// <summary>
        /// 子体蒙皮模型.
        /// </summary>
        protected List<GameObject> m_ChildSkinnedGameObjectCaches = new List<GameObject>(5);
        /// <summary>
        /// 已经应用了更新的模型.
        /// </summary>
        protected List<GameObject> m_ModelLayerChangedCache = new List<GameObject>(5);

        /// <summary>
        /// 游戏物体.
        /// </summary>
        public GameObject GameObj
        {
            get
            {
                return m_GameObject;
            }
            // Every assignment, null included, reruns OnAttachComponent, which rebuilds caches and
            // the loaded flag; writing the field directly would skip that.
            set
            {
                m_GameObject = value;
                OnAttachComponent();
            }
        }

        /// <summary>
        /// 名称.
        /// </summary>
        public string Name
        {
            get
            {
                // Returns the text "Null" rather than a null reference when no object is attached.
                return this.GameObj != null ? this.GameObj.name : "Null";
            }
        }

        /// <summary>
        /// 对象缓存变换组件.
        /// </summary>
        public Transform CurTransform
        {
            get;
            protected set;
        }
        /// <summary>
        /// 模型路径.
        /// </summary>
        public string PrefabPath
        {
            get;
            set;
        }
        public TSVector3 Position
        {
            get
            {
                return m_Position;
            }
            set
            {
                m_Position = value;
            }
        }
        /// <summary>
        /// The Position setter never touches the transform, so after loading this getter can differ
        /// from Position; before loading it is just Position converted to a Unity vector.
        /// </summary>
        public Vector3 PositionLocal
        {
            get
            {
                if (!m_bLoaded)
                {
                    return Position.ToVector();
                }
                else
                {
                    return m_GameObject.transform.position;
                }
            }
            set
            {
                // Writes made before loading are dropped, not stored for later.
                if (m_bLoaded)
                {
                    m_GameObject.transform.position = value;
                }
            }
        }
        public TSQuaternion Rotation
        {
            get
            {
                return m_Rotation;
            }
            set
            {
                m_Rotation = value;
            }
        }
        /// <summary>
        /// Follows the same rules as PositionLocal: the TrueSync rotation before loading, the
        /// transform's world rotation after loading, and the setter ignored until loaded.
        /// </summary>
        public Quaternion RotationLocal
        {
            get
            {
                if (!m_bLoaded)
                {
                    return Rotation.ToQuaternion();
                }
                else
                {
                    return m_GameObject.transform.rotation;
                }
            }
            set
            {
                if (m_bLoaded)
                {
                    m_GameObject.transform.rotation = value;
                }
            }
        }

        /// <summary>
        /// 场景物体大小.
        /// </summary>
        public TSVector3 Scale
        {
            get { return m_Scale; }
            set { m_Scale = value; }
        }

        /// <summary>
        /// 本地物体大小.
        /// </summary>
        public Vector3 LocalScale
        {
            // Read-only: Scale before loading, then the transform's localScale.
            get
            {
                if (!m_bLoaded)
                {
                    return Scale.ToVector();
                }
                else
                {
                    return m_GameObject.transform.localScale;
                }
                
            }
        }

        /// <summary>
        /// 正方向.
        /// </summary>
        public TSVector3 Forward
        {
            get
            {
                // Derived from the logic rotation only, so it ignores any rotation written
                // straight to the transform through RotationLocal.
                return this.Rotation * TSVector3.forward;
            }
        }

        /// <summary>
        /// 游戏逻辑对象.
        /// </summary>
        public Actor Owner
        {
            get;
            protected set;
        }

        /// <summary>
        /// 正在动画过渡.
        /// </summary>
        public bool IsInTransition
        {
            get;
            protected set;
        }

        /// <summary>
        /// 是否已经加载完成.
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                return m_bLoaded;
            }
        }

        /// <summary>
        /// UI状态栏预置路径.
        /// </summary>
        public string StatusBarPrefabPath
        {
            get;
            set;
        }

        /// <summary>
        /// 是否可见.
        /// </summary>
        public bool Visible
        {
            get
            {
                return m_bVisible;
            }
            set
            {
                // Acts only when the value changes. On a change, the GameObject's active state and
                // the status bar visibility both follow the new value.
                if (m_bVisible != value)
                {
                    m_bVisible = value;
                    if (m_GameObject != null)
                    {
                        m_GameObject.SetActive(m_bVisible);
                    }
                    if (m_EntityStatusBar != null)
                    {
                        m_EntityStatusBar.ShowStatusBar(m_bVisible);
                    }
                    if (value)
                    {
                        //隐藏后需要重设一次动画速度，否则显示的时候，动画速度可能不会被渲染，目前只针对不会循环的普通动画处理
                        ResetAnimationSpeed();
                    }
                }
            }
        }

        public EntityView(Actor owner)
        {
            Owner = owner;

            // The matching RemoveListener is in OnDestroy; a view that is never destroyed stays
            // subscribed.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2BattleMessage, "UI2Battle");
        }

        /// <summary>
        /// 绑定实体游戏物体上的组件引用.
        /// </summary>
        protected void OnAttachComponent()
        {
            // The name-to-transform cache is cleared first because transforms found on a previous
            // object would be stale.
            m_ChildTransCacheDict.Clear();
            if (m_GameObject != null)
            {
                InitSkinnedGameObjects();

                // Objects moved by an earlier ChangeModelLayer are put back on the model layer
                // before the new object is set up.
                ResetModelLayer();
                m_EntityAnimator = m_GameObject.GetComponent<Animator>();
                CreateStatusBar();

                // The loaded flag must be true before InitAnimParams, because
                // ResetAnimationSpeed(type) returns early while the view is not loaded.
                m_bLoaded = true;
                CurTransform = m_GameObject.transform;

                InitAnimParams();

                // Runs after InitAnimParams has set the global speed to 1, so the Animator speed
                // starts equal to the current frame-sync timescale.
                RefreshTimescale();
            }
            else
            {
                m_EntityAnimator = null;
                CurTransform = null;

                m_bLoaded = false;
            }
        }

        /// <summary>
        /// 初始化蒙皮模型.
        /// </summary>
        private void InitSkinnedGameObjects()
        {
            List<SkinnedMeshRenderer> childSkinnedRenderers = new List<SkinnedMeshRenderer>();
            // Passing true includes inactive children, so hidden sub-meshes also switch layers in
            // ChangeModelLayer.
            m_GameObject.GetComponentsInChildren(true, childSkinnedRenderers);
            m_ChildSkinnedGameObjectCaches.Clear();
            foreach (SkinnedMeshRenderer childsr in childSkinnedRenderers)
            {
                m_ChildSkinnedGameObjectCaches.Add(childsr.gameObject);
            }
        }

        /// <summary>
        /// Restores only objects recorded by ChangeModelLayer, moving them to LayerModel, which is
        /// layer 0. The record is emptied, so a second call does nothing.
        /// </summary>
        public void ResetModelLayer()
        {
            foreach (GameObject sgo in m_ModelLayerChangedCache)
            {
                if (sgo.layer != LayerManager.LayerModel)
                {
                    sgo.layer = LayerManager.LayerModel;
                }
            }
            m_ModelLayerChangedCache.Clear();
        }

        /// <summary>
        /// 改变模型的Layer.
        /// </summary>
        public void ChangeModelLayer(int nNewLayer)
        {
            // Does nothing before loading, because CurTransform is null until OnAttachComponent
            // sets it.
            if (CurTransform == null)
            {
                return;
            }
            foreach (GameObject sgo in m_ChildSkinnedGameObjectCaches)
            {
                if (sgo.layer != nNewLayer)
                {
                    sgo.layer = nNewLayer;
                }
                // Each object is recorded only once, even across repeated calls with different
                // layers, so ResetModelLayer restores it only once.
                if (!m_ModelLayerChangedCache.Contains(sgo))
                {
                    m_ModelLayerChangedCache.Add(sgo);
                }
            }
        }

        /// <summary>
        /// 更新.
        /// </summary>
        public void OnUpdate()
        {


            if (m_EntityStatusBar != null)
            {
                m_EntityStatusBar.OnUpdate();
            }

            // A queued type is applied only when an Animator exists and the object is active;
            // otherwise it stays queued for a later update.
            if (m_EntityAnimator != null && m_CacheAnimType != EAnimType.None && m_GameObject.activeSelf)
            {
                // For a type whose configured speed is negative, the state is played from
                // normalized time 1, its end.
                if (this.GetAnimDataByType(m_CacheAnimType).Speed < 0)
                {
                    m_EntityAnimator.Play(HUSingleton<HashManager>.Instance.State(m_CacheAnimType), 0, 1.0f);
                }
                else if (m_fCacheNormalizedTime > 0)
                {
                    // Example: a cached time of 1.4 is clamped to 1.0 and the state is played from
                    // its end; a cached 0 or less goes to the trigger branch.
                    m_fCacheNormalizedTime = Mathf.Clamp(m_fCacheNormalizedTime, 0, 1);
                    m_EntityAnimator.Play(HUSingleton<HashManager>.Instance.State(m_CacheAnimType), 0, m_fCacheNormalizedTime);
                    // 设置为0表示已经使用过时间轴标记.
                    m_fCacheNormalizedTime = 0;
                }
                else
                {
                    // With no cached time, the type's trigger is set and the controller's own
                    // transitions choose the state.
                    m_EntityAnimator.SetTrigger(HUSingleton<HashManager>.Instance.Trigger(m_CacheAnimType));
                }
                // Clears the queue so each request is applied to the Animator only once.
                m_CacheAnimType = EAnimType.None;
            }
        }

        /// <summary>
        /// 初始化动画参数.
        /// </summary>
        protected void InitAnimParams()
        {
            // Indexed by (int)AnimType, so types without an entry stay null and GetAnimDataByType
            // returns null for them; if two entries share a type, the later one wins.
            m_AnimDataArray = new AnimInfoTemplate[18];
            int nLength = Owner.Attr.AnimInfoLength;
            for (int i = 0; i < nLength; i++)
            {
                AnimInfoTemplate animData = Owner.Attr.GetAnimInfo(i);
                m_AnimDataArray[(int)animData.AnimType] = animData;
            }

            // 初始化动画.
            nLength = m_AnimDataArray.Length;
            for (int i = 0; i < nLength; i++)
            {
                if (m_AnimDataArray[i] != null)
                {
                    this.ResetAnimationSpeed(m_AnimDataArray[i].AnimType);
                }
            }

            // A cached normalized time of 0 means no pending time, so the first queued animation
            // uses its trigger.
            m_CurrentAnimType = EAnimType.None;
            m_LastAnimType = EAnimType.None;
            m_bHasPlayAnimation = false;
            m_CacheAnimType = EAnimType.None;
            m_fGlobalAnimSpeed = 1.0f;
            m_fCacheNormalizedTime = 0.0f;

        }

        /// <summary>
        /// 播放动作.
        /// </summary>
        public bool PlayAnimation(EAnimType animType, float normalizedTime = 0.0f)
        {
            // Current type, last type and cached time are recorded before the checks below, so
            // they change even when the call returns false.
            m_LastAnimType = m_CurrentAnimType;
            m_CurrentAnimType = animType;
            m_fCacheNormalizedTime = normalizedTime;

            //引擎BUG：主角的idle动作和run动作相等时，调用warpDrive时PlayAnimation重复调用将不会播放idle（内部待机动作在摄像机的后面开始播放）
            if (GetAnimDataByType(animType) == null)
            {
                // Types with no configured data are refused and nothing is queued.
                return false;
            }
            if (m_EntityAnimator != null)
            {
                // For Idle, Run and Walk on an active object, the request is dropped (false) when
                // the Animator is already in that state or moving into it, so the movement state
                // is not restarted.
                switch (animType)
                {
                    case EAnimType.Idle:
                    case EAnimType.Run:
                    case EAnimType.Walk:
                        if (m_GameObject.activeSelf)
                        {
                            AnimatorStateInfo stateInfo;
                            if (m_EntityAnimator.IsInTransition(0))
                            {
                                stateInfo = m_EntityAnimator.GetNextAnimatorStateInfo(0);
                            }
                            else
                            {
                                stateInfo = m_EntityAnimator.GetCurrentAnimatorStateInfo(0);
                            }

                            if (stateInfo.fullPathHash == HUSingleton<HashManager>.Instance.State(animType))
                            {
                                return false;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            // Other types are always queued, even when the same state is already playing, so
            // OnUpdate starts them again.
            m_CacheAnimType = animType;
            return true;
        }

        /// <summary>
        /// 设置动画速度.
        /// </summary>
        public bool SetAnimationSpeed(EAnimType animType, float fSpeedScale)
        {
            if (m_EntityAnimator == null)
            {
                return false;
            }

            AnimInfoTemplate animData = this.GetAnimDataByType(animType);
            if (animData != null)
            {
                // The speed parameter is the scale times the configured speed, for example 1.5
                // times 0.8 gives 1.2. The method returns false only when there is no Animator,
                // and true even when the type has no data.
                m_EntityAnimator.SetFloat(HUSingleton<HashManager>.Instance.SpeedParam(animType), fSpeedScale * animData.Speed);
            }
            return true;
        }

        /// <summary>
        /// 重设动画速度.
        /// </summary>
        public void ResetAnimationSpeed(EAnimType animType)
        {
            // Skipped when not loaded, without an Animator, or while the object is inactive; the
            // Visible setter calls the all-types overload after reactivation so these speeds catch
            // up.
            if (!m_bLoaded)
            {
                return;
            }
            if (m_EntityAnimator == null)
            {
                return;
            }
            if (!m_GameObject.activeSelf)
            {
                return;
            }
            AnimInfoTemplate animData = this.GetAnimDataByType(animType);
            if (animData != null)
            {
                m_EntityAnimator.SetFloat(HUSingleton<HashManager>.Instance.SpeedParam(animType), animData.Speed);
            }
        }

        /// <summary>
        /// 重设所有动画速度.
        /// </summary>
        public void ResetAnimationSpeed()
        {
            if (m_EntityAnimator == null)
            {
                return;
            }
            int nLength = m_AnimDataArray.Length;
            for (int i = 0; i < nLength; i++)
            {
                if (m_AnimDataArray[i] != null)
                {
                    ResetAnimationSpeed(m_AnimDataArray[i].AnimType);
                }
            }
        }

        /// <summary>
        /// 动画是否在播放.
        /// </summary>
        public bool IsPlaying(EAnimType animType)
        {
            if (m_EntityAnimator == null)
            {
                return false;
            }

            // Checks only the current state, not the target of a transition, unlike the check in
            // PlayAnimation.
            return this.m_EntityAnimator.GetCurrentAnimatorStateInfo(0).fullPathHash == HUSingleton<HashManager>.Instance.State(animType);
        }

        /// <summary>
        /// 获取动画信息.
        /// </summary>
        protected AnimInfoTemplate GetAnimDataByType(EAnimType animType)
        {
            // Stays null until the first object is attached and InitAnimParams runs.
            if (m_AnimDataArray == null)
            {
                return null;
            }
            return m_AnimDataArray[(int)animType];
        }

        /// <summary>
        /// 设置全局动作速度.
        /// </summary>
        public void SetGlobalAnimSpeed(float fSpeedScale)
        {
            m_fGlobalAnimSpeed = fSpeedScale;
            if (m_EntityAnimator != null)
            {
                // Animator speed is the global factor times the frame-sync Timescale, for example
                // 2 times 0.5 gives 1.
                m_EntityAnimator.speed = m_fGlobalAnimSpeed * HUSingleton<FrameSync.FrameSyncManager>.Instance.Timescale;
            }
        }

        /// <summary>
        /// 根据名称查找子节点挂点.
        /// </summary>
        public ControlPointTemplate GetChildByName(string strChildName)
        {
            // 全局挂点缓存.
            if (m_CPGroupDatas == null)
            {
                // Control point data is fetched lazily by PrefabPath and kept; while it is still
                // null the lookup is retried and an error logged on every call.
                m_CPGroupDatas = HUSingleton<ControlPointProvider>.Instance.GetInfoTemplate(this.PrefabPath);
            }
            if (m_CPGroupDatas == null)
            {
                MMLogger.LogError("获取挂点数据失败: " + this.PrefabPath + ", " + strChildName);
                return null;
            }
            return m_CPGroupDatas.GetCPTemplate(strChildName);
        }

        /// <summary>
        /// 根据名称查找子节点名称.
        /// </summary>
        public Transform GetChildTransformByName(string strChildName)
        {
            if (m_GameObject == null)
            {
                return null;
            }

            Transform strResult = null;
            // Only transforms that are found get cached, so a missing name is searched again on
            // each call; the cache is cleared on attach and on destroy.
            if (!m_ChildTransCacheDict.TryGetValue(strChildName, out strResult))
            {
                strResult = SeekChildByName(m_GameObject.transform, strChildName);
                if (strResult != null)
                {
                    m_ChildTransCacheDict.Add(strChildName, strResult);
                }
            }
            return strResult;
        }

        /// <summary>
        /// 获取本地坐标.
        /// </summary>
        public Vector3 GetLocalPos(Transform child)
        {
            // Direct children use their localPosition; deeper descendants are converted from world
            // space into this object's local space. Needs an attached object.
            if (child.parent == m_GameObject.transform)
            {
                return child.localPosition;
            }
            else
            {
                return m_GameObject.transform.InverseTransformPoint(child.position);
            }
        }

        /// <summary>
        /// 根据名称查找子节点.
        /// </summary>
        public Transform SeekChildByName(Transform current, string strChildName)
        {
            // Depth-first search in child order: the node itself is checked first and the first
            // match wins. A null node returns null.
            if (current == null || current.name == strChildName)
            {
                return current;
            }

            int nCount = current.childCount;
            Transform result = null;
            for (int i = 0; i < nCount; i++)
            {
                Transform child = current.GetChild(i);

                result = SeekChildByName(child, strChildName);
                if (result != null)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// 创建状态栏.
        /// </summary>
        public void CreateStatusBar()
        {
            // Any existing bar is destroyed before a new one is made, so repeated calls do not
            // stack bars.
            if (m_EntityStatusBar != null)
            {
                m_EntityStatusBar.OnDestroy();
                m_EntityStatusBar = null;
            }
            // If the owner needs no bar, the field stays null and every status-bar wrapper below
            // does nothing.
            if (Owner.ShouldCreateStatusBar())
            {
                // A SpecialBoss gets its own bar type and prefab; otherwise Blue-camp owners use
                // the hero prefab and all others the monster prefab. The level and nation icon is
                // shown only for heroes.
                if (this.Owner is SpecialBoss)
                {
                    this.StatusBarPrefabPath = "Assets/Contents/Prefab/UI/StatusBar/SpeBossStatusBar.prefab";
                    this.m_EntityStatusBar = new StatusBar_SpecialBoss();
                }
                else
                {
                    this.StatusBarPrefabPath = Owner.CampType == ECampType.Blue ? "Assets/Contents/Prefab/UI/StatusBar/HeroStatusBar.prefab" : "Assets/Contents/Prefab/UI/StatusBar/MonsterStatusBar.prefab";
                    this.m_EntityStatusBar = new StatusBar();
                }

                m_EntityStatusBar.OnAttachEntity(this);
                this.m_EntityStatusBar.OnActive();
                this.m_EntityStatusBar.ShowLevelAndNationIcon(Owner.UnitTargetType == EUnitTargetType.Hero);
            }
        }

        /// <summary>
        /// 隐藏状态栏.
        /// </summary>
        public void HideStatusBar()
        {
            if (this.m_EntityStatusBar != null)
            {
                this.m_EntityStatusBar.OnDeactive();
            }
        }

        /// <summary>
        /// 暂时显示状态栏.
        /// </summary>
        public void ShowStatusBar()
        {
            if (this.m_EntityStatusBar != null)
            {
                this.m_EntityStatusBar.OnActive();
            }
        }

        /// <summary>
        /// 设置血条.
        /// </summary>
        public void UpdateHPBar(float fPercent, bool useAnimation)
        {
            if (this.m_EntityStatusBar != null)
            {
                this.m_EntityStatusBar.UpdateHPBar(fPercent, useAnimation);
            }
        }

        public void ChangeStatusImage(string imagePath)
        {
            if (this.m_EntityStatusBar != null)
            {
                this.m_EntityStatusBar.ChangeStatusImage(imagePath);

            }
        }

        public void ShowStatusImage(bool bShow)
        {
            if (this.m_EntityStatusBar != null)
            {
                this.m_EntityStatusBar.ShowStatusImage(bShow);

            }
        }

        public void ShowStatusBigImage(bool bShow)
        {
            if (this.m_EntityStatusBar != null)
            {
                this.m_EntityStatusBar.ShowStatusBigImage(bShow);

            }
        }

        public void RefreshLevelText()
        {
            if (this.m_EntityStatusBar != null)
            {
                this.m_EntityStatusBar.SetLevel(Owner.Attr.Level);
            }
        }

        public void AddEffectUI(EffectUI effectUI)
        {
            if (this.m_EntityStatusBar != null)
            {
                this.m_EntityStatusBar.AddEffectUI(effectUI);
            }
        }

        /// <summary>
        /// 释放.
        /// </summary>
        public void OnDestroy()
        {
            if (m_EntityAnimator != null)
            {
                // The Animator speed is put back to 1 before the reference is dropped.
                m_EntityAnimator.speed = 1;
                m_EntityAnimator = null;
            }

            // Layers are restored before the object is released, so it goes back with the model
            // layer.
            this.ResetModelLayer();
            if (m_GameObject != null)
            {
                // Children are handled through TransformManager before the object itself goes back
                // to ObjectManager.
                HUSingleton<TransformManager>.Instance.CleanChildWhenParentRelease(this.CurTransform);
                MMSingleton<ObjectManager>.Instance.ReleaseObject(m_GameObject);
                this.m_ChildSkinnedGameObjectCaches.Clear();
                m_GameObject = null;
                CurTransform = null;
            }
            if (m_EntityStatusBar != null)
            {
                m_EntityStatusBar.OnDestroy();
                m_EntityStatusBar = null;
            }
            if (m_DirIndicator != null)
            {
                MMSingleton<ObjectManager>.Instance.ReleaseObject(m_DirIndicator);
                m_DirIndicator = null;
            }
            m_ChildTransCacheDict.Clear();

            // Balances the AddListener in the constructor.
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2BattleMessage, "UI2Battle");
        }

        private void HandleUI2BattleMessage(object sender, MMMessageEventArgs eventArgs)
        {
            int nMsgId = eventArgs.MsgId;
            switch (nMsgId)
            {
                // Only this message id is handled, and it refreshes the level text; all other ids
                // are ignored.
                case 28:
                    this.RefreshLevelText();
                    break;
            }
        }

        /// <summary>
        /// 创建朝向.
        /// </summary>
        public void CreateDirIndiactor()
        {
            // Made only once and only after loading, parented to the model's transform.
            if (this.m_DirIndicator == null && m_GameObject != null)
            {
                m_DirIndicator = MMSingleton<ObjectManager>.Instance.Instantiate("Assets/Contents/Prefab/Decials/DirectionIndicator.prefab", m_GameObject.transform, 300.0f);
            }
        }

        /// <summary>
        /// 显示朝向.
        /// </summary>
        public void ShowDirIndiactor(bool bShow)
        {
            // SetActive is called only when the state actually changes.
            if (this.m_DirIndicator != null && m_DirIndicator.activeSelf != bShow)
            {
                this.m_DirIndicator.SetActive(bShow);
            }
        }

        public void RefreshTimescale(float fNewTimescale)
        {
            if (m_EntityAnimator != null)
            {
                // Keeps the global factor and replaces only the timescale part of the Animator
                // speed.
                m_EntityAnimator.speed = m_fGlobalAnimSpeed * fNewTimescale;
            }
        }

        public void RefreshTimescale()
        {
            // Uses the current frame-sync Timescale; OnAttachComponent calls this so a new object
            // starts at the right speed.
            this.RefreshTimescale(HUSingleton<FrameSync.FrameSyncManager>.Instance.Timescale);
        }
    }
}
