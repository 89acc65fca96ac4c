/*
 * Base class for every battlefield unit. It owns a set of components (drag, buff, attribute,
 * death, skill, nav, AI) keyed by component type, and passes frame-sync key frames, render updates
 * and lifecycle calls on to them. Initialize resets per-battle state, builds the components
 * through InitActions, loads attribute and skill data, and by default calls AfterInitialize, which
 * asks the subclass to create its visible entity; the load-complete hook then activates the unit,
 * shows it and plays the born animation. Spawned children go into pending add and death lists that
 * are merged into the live child list only at the start of OnKeyFrame. Attackers are stamped with
 * the logic time so that assists within a fixed window can be counted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using TrueSync;
using MMLib;
using FrameSync;

namespace BELVOLOR
{
    /// <summary>
    /// 该类为所有战场单元的基类，注意该类不是一定对应一个实体模型或实体节点（挂在Unity的GameObject节点下），
    /// 因为有些单元可以共享的同一个节点，比如持续性技能组成的单元，它们只需要一个共享的特效节点，
    /// 不能因为一个子单元的销毁而导致模型的销毁，因此子单元保存此单元的引用即可
    /// </summary>
    public class Actor
    {
        /// <summary>
        /// This field and the next two are filled from the actor info's option data in Initialize;
        /// when there is no option data they keep their current values (initially empty and -1).
        /// </summary>
        public string strUserUId = string.Empty;
        public int nUserHeroId = -1;
        /// <summary>
        /// 国家类型
        /// </summary>
        public int CountryType = -1;
        /// <summary>
        /// May be null; ReportData and RefreshStatusForEditor print "Null" for it.
        /// </summary>
        public FormationBearing Bearing;
        public BaseTeam Team { get; set; }
        /// <summary>
        /// Used as the key in the assist-attacker map and in log messages.
        /// </summary>
        public int nInstanceID;
        public ECampType CampType;
        /// <summary>
        /// 模型数据
        /// </summary>
        protected EntityView m_EntityView = null;
        /// <summary>
        /// Keyed by (int)EComponentType. Every lifecycle loop (Initialize, OnActivate,
        /// OnDeactivate, OnCleanup, ReportData) walks this dictionary, so a component reaches those
        /// loops only once it is registered here.
        /// </summary>
        protected Dictionary<int, BaseComponent> m_ComponentDict = new Dictionary<int, BaseComponent>();
        /// <summary>
        /// PlayAnimation sets this only when the view accepts the animation. OnBornAnim plays
        /// through the view directly and leaves it unchanged.
        /// </summary>
        protected EAnimType m_CurrentState = EAnimType.Invalid;
        /// <summary>
        /// 攻击目标
        /// </summary>
        protected List<Actor> m_TargetList = new List<Actor>();
        /// <summary>
        /// 战场坐标
        /// </summary>
        public int GridIndexX;
        public int GridIndexY;

        /// <summary>
        /// 此对象是否已经加载模型
        /// </summary>
        public bool IsLoaded { get; protected set; }
        /// <summary>
        /// 此对象是否被激活
        /// </summary>
        public bool IsActive { get; protected set; }
        /// <summary>
        /// 是否已经销毁（是否准备 回收对象）
        /// </summary>
        public bool IsDestroy { get; protected set; }

        // ************************** 实体模型相关属性 **************************
        public TSVector3 Position
        {
            // Reads and writes go straight to m_EntityView, so the view must exist before Position
            // is used.
            get { return m_EntityView.Position; }
            set
            {
                m_EntityView.Position = value;
                // After the write, ActorManager recomputes this unit's logical placement. Rotation
                // has no such notification.
                NotifyPositionChange();
            }
        }
        public TSQuaternion Rotation
        {
            get { return m_EntityView.Rotation; }
            set { m_EntityView.Rotation = value; }
        }
        public TSVector3 Forward { get { return m_EntityView.Forward; } }
        public Vector3 PositionLocal
        {
            get { return m_EntityView.PositionLocal; }
            set { m_EntityView.PositionLocal = value; }
        }
        public Quaternion RotationLocal
        {
            get { return m_EntityView.RotationLocal; }
            set { m_EntityView.RotationLocal = value; }
        }
        /// <summary>
        /// Yaw (euler y) of the fixed-point logic rotation. ForwardAngleLocal gives the same angle
        /// from the float render rotation.
        /// </summary>
        public FP ForwardAngle { get { return Rotation.eulerAngles.y; } }
        public float ForwardAngleLocal { get { return RotationLocal.eulerAngles.y; } }
        /// <summary>
        /// The "Local" members are Unity float values on the render side; Position, Rotation,
        /// Forward and Scale are fixed-point TrueSync values.
        /// </summary>
        public Vector3 ScaleLocal { get { return m_EntityView.LocalScale; } }
        public TSVector3 Scale { get { return m_EntityView.Scale; } }
        #region 组件属性
        public ComponentDrag Drag { get; protected set; }
        public ComponentBuff Buff { get; protected set; }
        public ComponentSkill Skill { get; protected set; }
        public ComponentAttr Attr { get; protected set; }
        /// <summary>
        /// ai组件，允许为空，比如主角，比如联机场景
        /// </summary>
        public ComponentAI AI { get; protected set; }
        public ComponentDeath Death { get; protected set; }
        public ComponentNav Nav { get; protected set; }
        #endregion

        public EntityView View
        {
            get { return m_EntityView; }
        }
        // 攻击目标
        public List<Actor> TargetList
        {
            get { return m_TargetList; }
        }
        // 动作状态机
        public EAnimType CurrentState
        {
            get { return m_CurrentState; }
        }
        /// <summary>
        /// 这个场上的衍生物
        /// </summary>
        protected List<Invoked> m_ChildList = new List<Invoked>();
        protected List<Invoked> m_DelayAddChildList = new List<Invoked>();
        protected List<Invoked> m_ChildDeathList = new List<Invoked>();
        public List<Invoked> Childs
        {
            get { return m_ChildList; }
        }

        public EUnitTargetType UnitTargetType { get; protected set; }

        protected IActorInfo m_ActorInfo;
        public IActorInfo ActorInfo
        {
            get { return m_ActorInfo; }
        }

        /// <summary>
        /// 攻击行为
        /// </summary>
        public ESkillErrorCode DoAttack(Actor target)
        {
            // The normal attack is not cast here. Its skill id is appended to the AI's manual
            // skill list, and Success is returned at once; the cast happens when the AI processes
            // that list.
            AI.ManulSkillList.Add(Skill.GetNormalAttack().Config.SkillId);
            return ESkillErrorCode.Success;
        }

        /// <summary>
        /// 释放技能
        /// </summary>
        public ESkillErrorCode CastSkill(int nSkillID, bool bSyncOperation)
        {
            // The error code comes straight from the skill component; bSyncOperation is passed
            // through unchanged.
            return Skill.StartSkill(nSkillID, bSyncOperation);
        }

        /// <summary>
        /// 开始移动
        /// </summary>
        public void MoveTo(TSVector3 targetPos)
        {
            // Moves the unit at once, with no interpolation. Because it goes through the Position
            // setter, ActorManager is notified too.
            Position = targetPos;
        }

        public List<Invoked> CacheChilds
        {
            get { return m_DelayAddChildList; }
        }

        /// <summary>
        /// 初始化实体的虚拟数据，包括若干个组件对应的属性
        /// </summary>
        /// <param name="actorInfo">数据源</param>
        /// <param name="attrsDebuffMultiple">属性数值降低比率； 默认null不降低 </param>
        /// <param name="bAutoAfterInit">标记自动调用Actor.AfterInitActor</param>
        public void Initialize(IActorInfo actorInfo, FightAttri InExtendedAttriPet, int? attrsDebuffMultiple, bool bAutoAfterInit = true)
        {
            // Clearing IsDestroy lets OnDestroy run again after re-initialization, and lets
            // asynchronous load callbacks (see Boss) accept the loaded model.
            IsDestroy = false;
            m_ActorInfo = actorInfo;

            // Pending child additions, pending child deaths and assist records from earlier use
            // are discarded.
            m_DelayAddChildList.Clear();
            m_ChildDeathList.Clear();
            m_AttackerMapTimeDict.Clear();

            // actorInfo may be null. In that case the user fields below are not touched.
            IActorOptionData optionData = actorInfo?.OptionData;
            if (optionData != null)
            {
                strUserUId = optionData.UserId;
                nUserHeroId = optionData.UserHeroId;
                CountryType = (int)optionData.CountryType;
            }

            // The dictionary must be cleared before InitActions, because AddCompnentByType uses
            // Dictionary.Add, which throws when a type is registered twice.
            m_ComponentDict.Clear();
            InitActions();
            // This runs after InitActions because it needs the Attr and Skill components that
            // InitActions creates.
            InitPreByActorInfo(actorInfo, InExtendedAttriPet, attrsDebuffMultiple);

            // Pass false to defer model creation; the caller must then call AfterInitialize
            // itself.
            if (bAutoAfterInit)
            {
                AfterInitialize();
            }
        }

        public void RegisterEvents()
        {
            // Called from OnActivate and paired with UnregisterEvents in OnDeactivate. The
            // IsActive guards there keep the handler from being subscribed twice.
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent += GameplayMsgHandler;
        }

        public void UnregisterEvents()
        {
            HUSingleton<WorldManager>.Instance.OnGameplayMsgEvent -= GameplayMsgHandler;
        }

        /// <summary>
        /// 创建模型对象
        /// </summary>
        public void AfterInitialize()
        {
            // Does nothing while a model is loaded. OnDestroy resets IsLoaded, so the next
            // Initialize creates the view again.
            if (IsLoaded == false)
            {
                CreateVisibleEntity();
            }
        }

        void GameplayMsgHandler(EGamplayMsg msg)
        {
            switch (msg)
            {
                case EGamplayMsg.FightBegin:
                    // A new fight starts with no attackers recorded, so damage from an earlier
                    // fight never counts as an assist.
                    m_AttackerMapTimeDict.Clear();
                    break;
                case EGamplayMsg.FightSettlement:
                    // Settlement cleanup goes to every registered component through OnCleanup.
                    OnCleanup(ECleanupReason.Settlement);
                    break;
            }
        }

        /// <summary>
        /// 角色升级一阶后的数据
        /// </summary>
        public void RefreshDataWhenRankUp()
        {
            // Only the default skill list and normal attack are reloaded here; attribute data is
            // not refreshed.
            if (m_ActorInfo != null)
                Skill.ReloadDefaultSkill(m_ActorInfo.SkillList, m_ActorInfo.NormalAtk);
        }

        /// <summary>
        /// 切换套装后的刷新
        /// </summary>
        public void RefreshDataWhenEquipSuitChange()
        {
            if (m_ActorInfo != null && m_ActorInfo.OptionData != null)
            {
                Skill.ReloadSpecialSkill(m_ActorInfo.OptionData.SuitSkill, ESkillSourceTag.EquipSuit);
            }
        }

        /// <summary>
        /// 切换专精后的刷新
        /// </summary>
        public void RefreshDataWhenSpecilityChange()
        {
            // The speciality skill set is recalculated from the actor info and replaces the skills
            // tagged Speciality.
            if (m_ActorInfo != null)
                Skill.ReloadSpecialSkill(Skill.CalculateSpecialitySkillInfo(m_ActorInfo),ESkillSourceTag.Speciality);
        }

        /// <summary>
        /// 预加载资源
        /// </summary>
        public virtual void PreloadResource()
        {
        }
        #region Update

        #region 初始化

        /// <summary>
        /// 加载属性与技能数据
        /// </summary>
        protected void InitPreByActorInfo(IActorInfo actorInfo, FightAttri InExtendedAttriPet,int? attrsDebuffMultiple)
        {
            if (actorInfo != null)
            {
                // With actor info, attributes load from its attribute, base config and option
                // data, plus the extra pet attributes and the optional debuff multiplier.
                Attr.LoadAttriData(actorInfo.AttriInfo, actorInfo.BaseConfig, actorInfo.OptionData, InExtendedAttriPet, attrsDebuffMultiple);
            }
            else
            {
                // Without actor info, only the extra pet attributes and the debuff multiplier are
                // passed. Skill data below still receives the null info.
                Attr.LoadAttriData(null, null, null, InExtendedAttriPet,attrsDebuffMultiple);
            }
            Skill.LoadSkillData(actorInfo);
        }
        /// <summary>
        /// 播放出生动画
        /// </summary>
        public virtual void OnBornAnim()
        {
            // Starts Idle from normalized time 0 through the view, bypassing PlayAnimation, so
            // CurrentState stays as it was.
            m_EntityView.PlayAnimation(EAnimType.Idle, 0);
        }
        /// <summary>
        /// 每 1/FRAME_CNT_PER_SEC 秒 调用一次，以保持逻辑的同步
        /// </summary>
        public virtual void OnKeyFrame(int nFrameDelta)
        {
            // 先缓存在异步加载完成之前添加的child
            for (int i = 0, imax = m_DelayAddChildList.Count; i < imax; ++i)
            {
                // Pending additions are merged before pending deaths are removed. A child added
                // and reported dead in the same interval is therefore gone after this key frame.
                // The live list changes only here, so code iterating Childs between key frames
                // never sees it shift.
                m_ChildList.Add(m_DelayAddChildList[i]);
            }
            m_DelayAddChildList.Clear();

            // Remove drops the first matching entry; AddChildDelay avoids duplicates only within
            // the pending list.
            for (int iP = 0, imax = m_ChildDeathList.Count; iP < imax; ++iP)
            {
                Invoked invoked = m_ChildDeathList[iP];
                m_ChildList.Remove(invoked);
            }
            m_ChildDeathList.Clear();

            if (Skill != null)
            {
                // Per key frame the order is skill, then buff, then death, so death processing
                // sees this frame's skill and buff results.
                Skill.OnKeyFrame(nFrameDelta);
            }
            if (Buff != null)
            {
                Buff.OnKeyFrame(nFrameDelta);
            }
            if (Death != null)
            {
                Death.OnKeyFrame(nFrameDelta);
            }
        }
        /// <summary>
        /// Runs every render frame, unlike the fixed-step OnKeyFrame. The view updates first, then
        /// AI, skill, buff and nav; Drag and Death get no per-frame update here.
        /// </summary>
        public virtual void OnUpdate()
        {
            if (View != null)
            {
                View.OnUpdate();
            }
            if (AI != null)
            {
                AI.OnUpdate();
            }
            if (Skill != null)
            {
                Skill.OnUpdate();
            }
            if (Buff != null)
            {
                Buff.OnUpdate();
            }
            if (Nav != null)
            {
                Nav.OnUpdate();
            }
        }
        /// <summary>
        /// 支持子类扩展实体类型
        /// </summary>
        protected virtual void InitActions()
        {
            // Registration order: Drag, Buff, Attr (overridable), Death, Skill, Nav, then AI
            // (overridable). Subclasses can swap in other Attr or AI components through the two
            // virtual hooks.
            Drag = new ComponentDrag(this);
            AddCompnentByType(EComponentType.Drag, Drag);

            Buff = new ComponentBuff(this);
            AddCompnentByType(EComponentType.Buff, Buff);

            InitComponenAttr();

            Death = new ComponentDeath(this);
            AddCompnentByType(EComponentType.Death, Death);

            Skill = new ComponentSkill(this);
            AddCompnentByType(EComponentType.Skill, Skill);

            Nav = new ComponentNav(this);
            AddCompnentByType(EComponentType.Nav, Nav);

            InitComonentAI();

            // Initialize is called on each component only after all of them exist, so a
            // component's Initialize can reach sibling components through the owner.
            foreach (KeyValuePair<int, BaseComponent> kvp in m_ComponentDict)
            {
                kvp.Value.Initialize();
            }
        }

        /// <summary>
        /// 支持子类扩展组件attr
        /// </summary>
        public virtual void InitComponenAttr()
        {
            // An override should register its component under EComponentType.Attr, so that it
            // takes part in the lifecycle loops.
            Attr = new ComponentAttr(this);
            AddCompnentByType(EComponentType.Attr, Attr);
        }

        /// <summary>
        /// 支持子类扩展组件ai
        /// </summary>
        public virtual void InitComonentAI()
        {
            // An override may leave AI null by not creating it. Every null check on AI in this
            // class then skips it.
            AI = new ComponentAI(this);
            AddCompnentByType(EComponentType.AI, AI);
        }

        protected void AddCompnentByType(EComponentType type, BaseComponent component)
        {
            // Dictionary.Add throws ArgumentException if this type is already registered.
            m_ComponentDict.Add((int)type, component);
        }
        #endregion
        #endregion

        #region Entity相关

        /// <summary>
        /// Returns the control point's world position in fixed point. It builds a TRS matrix from
        /// the logic Position, Rotation and Scale and transforms the point's local offset. Example:
        /// position (10,0,5), identity rotation, scale 1 and local offset (0,2,0) give (10,2,5).
        /// With no view it returns zero; with an empty name or an unknown point it returns
        /// Position.
        /// </summary>
        public TSVector3 GetControlPoint(string strControlPoint)
        {
            if (m_EntityView == null)
                return TSVector3.zero;

            if (string.IsNullOrEmpty(strControlPoint))
            {
                return Position;
            }

            ControlPointTemplate cp = m_EntityView.GetChildByName(strControlPoint);
            if (cp == null)
            {
                // A missing point is logged only for units that are loaded and not logically dead;
                // the fallback is the same either way.
                if (!IsLogicDeath() && IsLoaded)
                    MMLogger.LogError("无法找到控制点：" + strControlPoint + ", " + nInstanceID);
                return Position;
            }

            Vector3 cpLocalPos = cp.LocalPosition;
            TSMatrix4x4 trs = TSMatrix4x4.TRS(Position, Rotation, Scale);
            TSVector3 cpWorldPos = trs.MultiplyPoint3x4(cpLocalPos.ToTSVector());

            return cpWorldPos;
        }

        public TSQuaternion GetControlPointRotation(string strControlPoint)
        {
            if (m_EntityView == null)
                return TSQuaternion.identity;

            if (string.IsNullOrEmpty(strControlPoint))
            {
                return Rotation;
            }

            ControlPointTemplate cp = m_EntityView.GetChildByName(strControlPoint);
            if (cp == null)
            {
                return Rotation;
            }

            TSQuaternion cpLocalRotation = cp.LocalRotation.ToTSQuaternion();
            // World rotation is the logic rotation composed with the point's local rotation. An
            // unknown point falls back to Rotation without logging.
            TSQuaternion cpWorldRotation = Rotation * cpLocalRotation;
            return cpWorldRotation;
        }

        public Vector3 GetControlPointLocal(string strControlPoint)
        {
            if (m_EntityView == null)
                return Vector3.zero;

            if (string.IsNullOrEmpty(strControlPoint))
            {
                return Position.ToVector();
            }

            Transform cp = m_EntityView.GetChildTransformByName(strControlPoint);
            if (cp == null)
            {
                return Position.ToVector();
            }

            // Returns the render Transform's own world position, unlike GetControlPoint, which
            // derives the result from the logic pose.
            return cp.position;
        }

        public Vector3 GetControlPointRender(string strControlPoint)
        {
            if (m_EntityView == null)
                return Vector3.zero;

            if (string.IsNullOrEmpty(strControlPoint))
            {
                return Position.ToVector();
            }

            Transform cp = m_EntityView.GetChildTransformByName(strControlPoint);
            if (cp == null)
            {
                return Position.ToVector();
            }
            // The node's local offset is placed relative to the logic pose in float math, rather
            // than read from the Transform's world position as GetControlPointLocal does.
            Vector3 cpLocalPos = m_EntityView.GetLocalPos(cp);
            Matrix4x4 trs = Matrix4x4.TRS(Position.ToVector(), Rotation.ToQuaternion(), Scale.ToVector());
            Vector3 cpWorldPos = trs.MultiplyPoint3x4(cpLocalPos);

            return cpWorldPos;
        }

        /// <summary>
        /// Returns null while there is no view or the model is not loaded. An empty name yields the
        /// root transform, and logs an error if the GameObject is missing.
        /// </summary>
        public Transform GetCPTransform(string strControlPoint)
        {
            if (m_EntityView == null)
                return null;

            if (IsLoaded == false)
                return null;

            if (string.IsNullOrEmpty(strControlPoint))
            {
                if (m_EntityView.GameObj == null)
                {
                    MMLogger.LogError(nInstanceID + "的GameObject不存在");
                    return null;
                }
                return m_EntityView.GameObj.transform;
            }

            return m_EntityView.GetChildTransformByName(strControlPoint);
        }


        /// <summary>
        /// 子类可实现
        /// </summary>
        protected virtual void OnVisibleEntityLoadComplate()
        {
            // Activation must come before SetVisible and the attribute refresh, so event
            // registration and component activation happen first.
            OnActivate(); // 在load entity之后再激活
            SetVisible(true);

            Attr.RefreshAttriData(); // 刷新数据变化

            // Both values are cast to float before dividing, so HP 750 of 1000 gives 0.75.
            View.UpdateHPBar((float)Attr.HP / (float)Attr.MaxHP, false);

            OnBornAnim();
        }

        /// <summary>
        /// Empty in the base class. Subclasses create m_EntityView here, set IsLoaded and end with
        /// OnVisibleEntityLoadComplate (see Hero and Boss).
        /// </summary>
        protected virtual void CreateVisibleEntity()
        {
        }

        public void SetVisible(bool bVisible)
        {
            // Like the other view wrappers below, this needs m_EntityView to exist.
            m_EntityView.Visible = bVisible;
        }

        public void ResetModelLayer()
        {
            m_EntityView.ResetModelLayer();
        }

        public void ChangeModelLayer(int nNewLayer)
        {
            m_EntityView.ChangeModelLayer(nNewLayer);
        }

        /// <param name="normalizedTime">动画播放的起点，取值范围[0,1]</param>
        public void PlayAnimation(EAnimType animType, float normalizedTime = 0)
        {
            if (m_EntityView.PlayAnimation(animType, normalizedTime))
            {
                m_CurrentState = animType;
            }
        }

        public bool SetAnimationSpeed(EAnimType animType, float fSpeedScale)
        {
            return m_EntityView.SetAnimationSpeed(animType, fSpeedScale);
        }

        public void ResetAnimationSpeed(EAnimType animType)
        {
            m_EntityView.ResetAnimationSpeed(animType);
        }

        public void SetGlobalAnimSpeed(float fSpeedScale)
        {
            m_EntityView.SetGlobalAnimSpeed(fSpeedScale);
        }

        public bool IsPlaying(EAnimType animType)
        {
            return m_EntityView.IsPlaying(animType);
        }

        #endregion

        #region 尸体与销毁

        public Action<int, EHurtBy, Actor, HurtEventMsg> OnAttackTargetEvent;
        public Action<int, EHurtBy, Actor, HurtEventMsg> OnHurtDamageEvent;
        public Action<EHurtBy, Actor, string> OnAttackMissEvent;
        public Action<BaseProjectile, Actor> OnProjectileHitEvent;
        public Action<Actor> OnReachedTargetEvent;
        public Action<Actor, Room> OnEnterRoomEvent;
        public Action<Actor, Room> OnExitRoomEvent;
        public Action<Actor> OnKillEnemyEvent;
        public Action<Actor> OnKilledEvent;
        public Action<Actor> OnAssistKillEnemyEvent;

        /// <summary>
        /// The kill is forwarded to OnKillEnemyEvent subscribers; subclasses may override and add
        /// behaviour.
        /// </summary>
        public virtual void OnKillEnemy(Actor deadActor)
        {
            if (OnKillEnemyEvent != null)
                OnKillEnemyEvent.Invoke(deadActor);
        }

        public virtual void OnKilledByEnemy(Actor attacker)
        {
            if (OnKilledEvent != null)
                OnKilledEvent.Invoke(attacker);
        }

        public bool IsAlive()
        {
            // Returns false until the Attr component has been created.
            return Attr != null && Attr.IsAlive();
        }

        /// <summary>
        /// 是否已经死亡（只代表逻辑死亡，不代表视觉死亡）
        /// </summary>
        /// <returns></returns>
        public bool IsLogicDeath()
        {
            // True for both real and fake death. A fake-dead unit counts as dead for logic but
            // stays visible.
            return Death != null && (Death.IsDeath || Death.IsFakeDeath);
        }

        /// <summary>
        /// 是否假死亡（逻辑死亡，但是视觉上存在）
        /// </summary>
        /// <returns></returns>
        public bool IsFakeDeath()
        {
            return Death != null && Death.IsFakeDeath;
        }

        /// <summary>
        /// 是否真实死亡（逻辑死亡，视觉上也不存在）
        /// </summary>
        /// <returns></returns>
        public bool IsTureDeath()
        {
            return Death != null && Death.IsDeath;
        }

        /// <summary>
        /// 通知单位的虚拟位置发生了改变（战场状态下单元A要去接触移动到战场之外的单元B，希望重算这个两个单元的逻辑坐标点，
        /// 参见 ActorManger 的 UpdateActorMap 方法）
        /// </summary>
        public void NotifyPositionChange()
        {
            // ActorManager recomputes this unit's logical map coordinates.
            HUSingleton<ActorManager>.Instance.NotifyPositionChange(this);
        }

        /// <summary>
        /// 销毁对象
        /// </summary>
        public void OnDestroy()
        {
            // Guarded by IsDestroy, so repeat calls do nothing. Steps: clear assist records,
            // deactivate (unsubscribe, components deactivate), destroy buffs and the view, then
            // reset IsLoaded. Only Buff and View receive OnDestroy.
            if (IsDestroy)
            {
                return; // 已经被销毁
            }
            IsDestroy = true;
            CleanAttacker();
            OnDeactivate();
            #region 组件.
            if (Buff != null)
            {
                Buff.OnDestroy();
            }
            if (View != null)
            {
                View.OnDestroy();
            }
            #endregion

            IsLoaded = false;
        }

        /// <summary>
        /// Actor创建方向指示器
        /// </summary>
        public void CreateDirectionIndicator()
        {
            if (m_EntityView != null)
            {
                View.CreateDirIndiactor();
            }
        }

        /// <summary>
        /// Actor是否显示方向指示器
        /// </summary>
        /// <param name="bEnable"></param>
        public void ShowDirectionIndicator(bool bEnable)
        {
            if (m_EntityView != null)
            {
                View.ShowDirIndiactor(bEnable);
            }
        }

        #endregion

        #region 生命周期

        /// <summary>
        /// Passes the reason to every registered component; GameplayMsgHandler calls this on fight
        /// settlement.
        /// </summary>
        public void OnCleanup(ECleanupReason reason)
        {
            foreach (KeyValuePair<int, BaseComponent> kvp in m_ComponentDict)
            {
                kvp.Value.OnCleanup(reason);
            }
        }

        public virtual void OnActivate()
        {
            // The IsActive guard makes this idempotent, so events are registered and components
            // activated once per activation.
            if (IsActive)
            {
                return;
            }
            IsActive = true;
            RegisterEvents();
            foreach (KeyValuePair<int, BaseComponent> kvp in m_ComponentDict)
            {
                kvp.Value.OnActivate();
            }
        }

        public virtual void OnDeactivate()
        {
            if (!IsActive)
            {
                return;
            }
            IsActive = false;
            UnregisterEvents();
            foreach (KeyValuePair<int, BaseComponent> kvp in m_ComponentDict)
            {
                // Each component receives OnDeactivate with a null argument.
                kvp.Value.OnDeactivate(null);
            }
        }

        #endregion

        #region 孩子

        public void AddChildDelay(Invoked child)
        {
            // Duplicates are rejected only within the pending list; a child already in the live
            // list is not checked.
            if (m_DelayAddChildList.Contains(child) == false)
            {
                m_DelayAddChildList.Add(child);
            }
        }

        /// <summary>
        /// Tag is treated as a bit mask: a child tagged B matches a tag of A|B. The loop runs
        /// backwards, skips null children and children already queued, kills each match at once,
        /// and leaves list removal to the next OnKeyFrame.
        /// </summary>
        public void CleanupChild(EInvokedTag tag)
        {
            for (int i = m_ChildList.Count - 1; i >= 0; --i)
            {
                Invoked invoked = m_ChildList[i];
                if (invoked == null) continue;
                if (m_ChildDeathList.Contains(invoked)) continue;

                if ((invoked.Tag & tag) != 0)
                {
                    invoked.Death.DeathImmediate();
                    m_ChildDeathList.Add(invoked);
                }
            }
        }

        public void CleanupChild(EInvokedType invokedType = EInvokedType.All)
        {
            for (int i = m_ChildList.Count - 1; i >= 0; --i)
            {
                Invoked invoked = m_ChildList[i];
                if (invoked == null) continue;
                if (m_ChildDeathList.Contains(invoked)) continue;

                // EInvokedType.All matches every child; otherwise the child's InvokedType must
                // equal the argument.
                if (invokedType == EInvokedType.All || invoked.InvokedType == invokedType)
                {
                    invoked.Death.DeathImmediate();
                    m_ChildDeathList.Add(invoked);
                }
            }
        }

        public void CleanupChild(Invoked child)
        {
            // A child already queued is neither killed nor queued again, so repeated calls cannot
            // trigger DeathImmediate twice.
            if (m_ChildDeathList.Contains(child) == false)
            {
                child.Death.DeathImmediate();
                m_ChildDeathList.Add(child);
            }
        }

        /// <summary>
        /// 被子单元自己通知孩子销毁
        /// </summary>
        /// <param name="child"></param>
        public void NotifyMasterChildDeath(Invoked child)
        {
            // The child has already started its own death, so it is only queued for removal,
            // without DeathImmediate.
            if (m_ChildDeathList.Contains(child) == false)
            {
                m_ChildDeathList.Add(child);
            }
        }

        public bool IsChild(Actor child)
        {
            if (child == null)
            {
                return false;
            }
            Invoked invoked = child as Invoked;
            if (invoked == null)
            {
                return false;
            }

            // Only Invoked units in the live list count; children still pending from AddChildDelay
            // return false until the next key frame.
            return m_ChildList.Contains(invoked);
        }

        public bool HasChild()
        {
            return m_ChildList.Count > 0;
        }
        #endregion

        #region Device

        /// <summary>
        /// These device hooks default to true; subclasses override them to opt out.
        /// </summary>
        public virtual bool ShouldCreateStatusBar()
        {
            return true;
        }

        public virtual bool ShouldApplySteering()
        {
            return true;
        }

        public virtual bool ShouldSelectable()
        {
            return true;
        }

        public virtual bool ShouldBeModifier()
        {
            return true;
        }

        #endregion

        #region 调试信息

        /// <summary>
        /// 用于查看到底逻辑单位还是模型物体.
        /// </summary>
        public string Name
        {
            // Produces, for example, "Hero_12_<view name>_Death False", or "Null" in place of the
            // view name when there is no view.
            get { return $"{UnitTargetType}_{nInstanceID}_{(View != null ? View.Name : "Null")}_Death {IsLogicDeath()}"; }
        }

        /// <summary>
        /// 用于区分本地和远端/玩家和敌人哪个单位
        /// </summary>
        public string UniqueID
        {
            // The hero id followed by the camp in parentheses.
            get { return $"{nUserHeroId}({CampType})"; }
        }

        public string UniqueDescript { get => "Death " + IsLogicDeath(); }

        public void ReportData(StringBuilder stringBuilder)
        {
            // One header line, then for each component its type name followed by that component's
            // own report.
            string desc = $"InstanceId:{nInstanceID}, UniqueId: {nUserHeroId}({strUserUId}), CampType: {CampType}, Bearing: {(Bearing != null ? Bearing.Index.ToString() : "Null")}, Name: {Name}";
            stringBuilder.AppendLine(desc);
            foreach (KeyValuePair<int, BaseComponent> kvp in m_ComponentDict)
            {
                stringBuilder.Append((EComponentType)kvp.Key + "： \r\n");
                kvp.Value.ReportData(stringBuilder);
            }
        }

        #endregion

        #region 对象选择

        /// <summary>
        /// 设置攻击目标列表
        /// </summary>
        /// <param name="targets"></param>
        public void SetTargets(List<Actor> targets)
        {
            // The passed list is copied, so later changes to it do not affect TargetList.
            m_TargetList.Clear();
            m_TargetList.AddRange(targets);
        }

        /// <summary>
        /// 清理攻击目标列表
        /// </summary>
        public void ClearTargets()
        {
            m_TargetList.Clear();
        }

        /// <summary>
        /// 敌我效果过滤
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IsFriend(Actor other)
        {
            // ActorManager decides by comparing the two camps under its team filter; IsEnemy uses
            // the Enemy filter instead.
            return HUSingleton<ActorManager>.Instance.IsFilterByTeam(CampType, other.CampType, EUnitTargetTeam.Friendly);
        }

        /// <summary>
        /// 敌我效果过滤
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool IsEnemy(Actor other)
        {
            return HUSingleton<ActorManager>.Instance.IsFilterByTeam(CampType, other.CampType, EUnitTargetTeam.Enemy);
        }
        #endregion

        #region 调试动作

        public void RefreshStatusForEditor(Hashtable data)
        {
            // Hashtable.Add throws on an existing key, so data must not already hold these keys.
            // View-based entries fall back to "null", but Attr is read unguarded.
            data.Add("nInstanceID", nInstanceID);
            data.Add("ActorType", Attr.ActorType);
            data.Add("CampType", CampType.ToString());
            data.Add("Bearing.H", Bearing != null ? Bearing.H.ToString() : "Null");
            data.Add("Bearing.V", Bearing != null ? Bearing.V.ToString() : "Null");

            data.Add("GameObject", m_EntityView != null && m_EntityView.GameObj != null ? m_EntityView.GameObj.name : "null");
            data.Add("Position", m_EntityView != null ? m_EntityView.Position.ToString() : "null");
            data.Add("PositionLocal", m_EntityView != null && m_EntityView.GameObj != null ? m_EntityView.PositionLocal.ToString() : "null");
            data.Add("Rotation", m_EntityView != null ? m_EntityView.Rotation.eulerAngles.ToString() + "(" + m_EntityView.Rotation.ToString() + ")" : "null");
            data.Add("RotationLocal", m_EntityView != null && m_EntityView.GameObj != null ? m_EntityView.RotationLocal.eulerAngles.ToString() + "(" + m_EntityView.RotationLocal.ToString() + ")" : "null");

            foreach (KeyValuePair<int, BaseComponent> kvp in m_ComponentDict)
            {
                BaseComponent component = kvp.Value;
                if (component != null)
                {
                    Hashtable cpTable = new Hashtable();
                    component.RefreshStatusForEditor(cpTable);
                    data.Add(((EComponentType)kvp.Key).ToString(), cpTable);
                }
            }
        }
        #endregion

        #region 能量

        public virtual bool IsEnergyEnough(int nEnergyValue)
        {
            // Energy belongs to the team, so members spend from a shared pool.
            return Team.IsEnergyEnough(nEnergyValue);
        }

        public virtual void CostEnergy(int nEnergyValue)
        {
            Team.CostEnergy(nEnergyValue);
        }

        #endregion

        #region 助攻统计
        /// <summary>
        /// Measured in FrameSyncManager.LogicTime units. A hit recorded at 5000 still counts at
        /// 7000 (difference 2000), but not at 7001.
        /// </summary>
        protected const int MAX_ASSIST_TIME = 2000;

        /// <summary>
        /// Maps attacker instance id to the logic time of its latest hit; recording again
        /// overwrites the time.
        /// </summary>
        protected Dictionary<int, int> m_AttackerMapTimeDict = new Dictionary<int, int>(10);

        public void RecordAttacker(Actor attacker)
        {
            // Only the most recent hit per attacker is kept, so the window runs from the last hit.
            m_AttackerMapTimeDict[attacker.nInstanceID] = HUSingleton<FrameSyncManager>.Instance.LogicTime;
        }

        public void CleanAttacker()
        {
                m_AttackerMapTimeDict.Clear();
        }


        protected List<int> m_CacheCurAssistAttacks = new List<int>(10);

        public List<int> CalculateAssistAttacker()
        {
            // The same cached list is returned each time and cleared on the next call; callers
            // must copy it to keep the result.
            m_CacheCurAssistAttacks.Clear();

            int logicTime = HUSingleton<FrameSyncManager>.Instance.LogicTime;
            foreach (KeyValuePair<int, int> kvp in m_AttackerMapTimeDict)
            {
                int nAttackerInstanceId = kvp.Key;
                int nAttckTime = kvp.Value;

                if (logicTime - nAttckTime <= MAX_ASSIST_TIME)
                {
                    m_CacheCurAssistAttacks.Add(nAttackerInstanceId);
                }
            }
            return m_CacheCurAssistAttacks;
        }

        public virtual void OnAssistKillEnemy(Actor deadActor)
        {
            // The assist is forwarded to OnAssistKillEnemyEvent subscribers; subclasses may
            // override.
            if (OnAssistKillEnemyEvent != null)
                OnAssistKillEnemyEvent.Invoke(deadActor);
        }
        #endregion
    }
}
