/*
 * Runs one visual effect from start to teardown. A StartEffect overload records the owner, the
 * target or the positions, and a PositionSetupType. OnPrepare then creates the EffectView and
 * loads its prefab. The load callback OnModelLoadFinish places the model according to that type,
 * activates it, runs the subclass OnPreparePost hook and offers it to CloseupManager. After that,
 * OnKeyFrame returns false once the effect should end, and OnUpdate, which subclasses extend,
 * moves the model each rendered frame. Subclasses change placement through the OnPrepareTransform
 * overloads and lifetime through OnKeyFrame.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
	public class BaseEffect
	{
		/// <summary>
		/// Arrival tolerance used by EffectPingPong: within this distance of an endpoint the moving
		/// model turns round.
		/// </summary>
		protected float m_HitPrecision = 0.2f;
		protected int m_nSubdividedCount = 50;

		/// <summary>
		/// Created lazily by OnPrepare or Preload and dropped by OnDestroy. The wrapper properties
		/// below dereference it without a null check, so use them only after one of those calls.
		/// </summary>
		protected EffectView m_EffectView;

		protected Actor m_Owner;
		protected Actor m_Target;
		protected BaseProjectile m_Projectile;

		protected bool m_bActive;
		/// <summary>
		/// Accumulates nFrameDelta in the subclass lifetime checks. Each StartEffect and OnActivate
		/// resets it to zero.
		/// </summary>
		protected int m_nElapsedFrameTimer;

		protected Vector3 m_StartPos;
		/// <summary>
		/// Destination: either the target's rendered control point captured at start or a position
		/// passed in. GetTargetPos returns it.
		/// </summary>
		protected Vector3 m_TargetPos;

		protected Quaternion m_StartRot;
		protected Quaternion m_TargetRot;

		protected EffectState m_State;

		protected bool m_bForceStop;

		/// <summary>
		/// Must be assigned before any StartEffect or Preload, since loading reads EffectName and
		/// placement reads the control-point ids from it.
		/// </summary>
		public EffectInfoTemplate Config;

		/// <summary>
		/// Indexed by EEffectIntParam cast to int. The constructor gives it one slot, so only a
		/// value that casts to 0 can be stored or read without an IndexOutOfRangeException.
		/// </summary>
		protected int[] m_ExtraIntParams;

		public EffectView View
		{
			get { return m_EffectView; }
		}

		public bool IsPool
		{
			get;
			set;
		}

		public bool IsActive
		{
			get { return m_bActive; }
		}

		public Vector3 PositionLocal
		{
			get { return m_EffectView.PositionLocal; }
			set { m_EffectView.PositionLocal = value; }
		}

		public Quaternion RotationLocal
		{
			get { return m_EffectView.RotationLocal; }
			set { m_EffectView.RotationLocal = value; }
		}

		public Vector3 ScaleLocal
		{
			get { return m_EffectView.ScaleLocal; }
			set { m_EffectView.ScaleLocal = value; }
		}

		public Transform TransLocal
		{
			get { return m_EffectView.Trans; }
		}

		/// <summary>
		/// Render-side position of the owner's source control point, or Vector3.zero when there is
		/// no owner. The Local variants below read the local control point instead.
		/// </summary>
		public Vector3 CPPosition
		{
			get
			{
				if (m_Owner == null)
				{
					return Vector3.zero;
				}
				return m_Owner.GetControlPointRender(Config.SourceCP);
			}
		}

		public Vector3 SourceCPPosLocal
		{
			get
			{
				if (m_Owner == null)
				{
					return Vector3.zero;
				}
				return m_Owner.GetControlPointLocal(Config.SourceCP);
			}
		}

		public Vector3 TargetCPPosition
		{
			get
			{
				if (m_Target == null)
				{
					return Vector3.zero;
				}
				return m_Target.GetControlPointRender(Config.TargetCP);
			}
		}

		public Vector3 TargetCPPosLocal
		{
			get
			{
				if (m_Target == null)
				{
					return Vector3.zero;
				}
				return m_Target.GetControlPointLocal(Config.TargetCP);
			}
		}

		public bool ForceStop
		{
			set { m_bForceStop = value; }
		}

		public Actor Owner
		{
			get { return m_Owner; }
		}

		/// <summary>
		/// None while no view exists, which makes OnPrepare and Preload start a load.
		/// </summary>
		public EResourceStatus ResStatus
		{
			get
			{
				if (m_EffectView == null)
				{
					return EResourceStatus.None;
				}
				return m_EffectView.ResStatus;
			}
		}

		public EEffectPositionSetupType PositionSetupType
		{
			get;
			private set;
		}

		/// <summary>
		/// 特效归属者 一般怪物+子弹使用
		/// 主要用于层级的相关寻址
		/// </summary>
		public Actor Belonger
		{
			get { return m_Projectile == null ? m_Owner : m_Projectile.Owner; }
		}

		public float LastUseTime
		{
			set;
			get;
		}

		public int GroupID
		{
			get;
			set;
		}

		public int EffectID
		{
			get;
			set;
		}

		public BaseEffect()
		{
			m_ExtraIntParams = new int[1];
		}

		public void StartEffect(Actor owner, Actor target, bool bIgnoreTimescale = false)
		{
			PositionSetupType = EEffectPositionSetupType.CPPosition;

			m_Owner = owner;
			m_Target = target;
			m_State = EffectState.Pending;
			// Captured once, after m_Target is assigned, so later movement of the target does not
			// change GetTargetPos for this run.
			m_TargetPos = TargetCPPosition;
			m_nElapsedFrameTimer = 0;


			// When the prefab is already loaded, OnPrepare runs the whole finish sequence
			// synchronously, before the timescale flag below is set.
			OnPrepare();

			if (m_EffectView != null)
			{
				m_EffectView.IsIgnoreTimescale = bIgnoreTimescale;
			}
		}

		public void StartEffect(Actor owner, Vector3 targetPos, Quaternion targetRot, bool bIgnoreTimescale = false)
		{
			PositionSetupType = EEffectPositionSetupType.TargetPosition;

			m_Owner = owner;
			m_State = EffectState.Pending;
			m_nElapsedFrameTimer = 0;

			m_TargetPos = targetPos;
			m_TargetRot = targetRot;

			OnPrepare();

			if (m_EffectView != null)
			{
				m_EffectView.IsIgnoreTimescale = bIgnoreTimescale;
			}
		}

		public void StartEffect(Actor owner, Vector3 startPos, Vector3 targetPos, Quaternion startRot, bool bIgnoreTimescale = false)
		{
			PositionSetupType = EEffectPositionSetupType.BeginPosition;

			m_Owner = owner;
			m_State = EffectState.Pending;
			m_nElapsedFrameTimer = 0;

			m_TargetPos = targetPos;
			m_StartPos = startPos;
			m_StartRot = startRot;

			OnPrepare();

			if (m_EffectView != null)
			{
				m_EffectView.IsIgnoreTimescale = bIgnoreTimescale;
			}
		}

		/// <summary>
		/// 使用子弹绑定特效
		/// </summary>
		public void StartEffect(BaseProjectile projectile)
		{
			PositionSetupType = EEffectPositionSetupType.Projectile;

			// m_Owner is left as it is; Belonger resolves ownership through the projectile
			// instead.
			m_Projectile = projectile;
			m_State = EffectState.Pending;
			m_nElapsedFrameTimer = 0;

			OnPrepare();
		}

		/// <summary>
		/// 不需要目标对象
		/// </summary>
		public void StartEffect()
		{
			PositionSetupType = EEffectPositionSetupType.Default;

			m_State = EffectState.Pending;
			m_nElapsedFrameTimer = 0;

			OnPrepare();
		}

		public virtual void ResetPosition()
		{
		}

		/// <summary>
		/// 准备特效模型
		/// </summary>
		public void OnPrepare()
		{
			if (m_EffectView == null)
			{
				m_EffectView = new EffectView();
			}

			// Only None starts a load and only Loaded finishes at once. Any other status, such as
			// Loading, starts nothing here.
			if (ResStatus == EResourceStatus.None)
			{
				m_EffectView.LoadPrefabAsync(Config.EffectName, HUSingleton<EffectManager>.Instance.EffectRoot, OnModelLoadFinish);
			}
			else if (ResStatus == EResourceStatus.Loaded)
			{
				OnModelLoadFinish(true);
			}
		}

		/// <summary>
		/// 预加载特效资源
		/// </summary>
		public void Preload()
		{
			if (m_EffectView == null)
			{
				m_EffectView = new EffectView();
			}

			if (ResStatus == EResourceStatus.None)
			{
				// No callback is passed, so nothing is placed or activated. A later OnPrepare that
				// finds the status Loaded completes at once.
				m_EffectView.LoadPrefab(Config.EffectName, HUSingleton<EffectManager>.Instance.EffectRoot, null);
			}
		}

		/// <summary>
		/// 模型组装完毕
		/// </summary>
		protected virtual void OnModelLoadFinish(bool bSuccess)
		{
			// On failure the effect stays inactive, so the base OnKeyFrame reports false for it.
			if (!bSuccess)
			{
				return;
			}

			// Order matters: the model is placed first so OnPreparePost overrides (EffectDrop,
			// EffectPingPong) read the placed position. An already active effect is not
			// reactivated, so its frame timer is not zeroed again.
			PrepareTransform();

			if (!m_bActive)
			{
				OnActivate();
			}

			OnPreparePost();

			TryTriggerCloseup();
		}

		private void PrepareTransform()
		{
			// Dispatches on the mode set by the last StartEffect overload that ran; each case
			// calls the matching virtual OnPrepareTransform.
			switch (PositionSetupType)
			{
				case EEffectPositionSetupType.CPPosition:
					{
						OnPrepareTransform(m_Owner, m_Target);
					}
					break;
				case EEffectPositionSetupType.TargetPosition:
					{
						OnPrepareTransform(m_Owner, m_TargetPos, m_TargetRot);
					}
					break;
				case EEffectPositionSetupType.BeginPosition:
					{
						OnPrepareTransform(m_Owner, m_StartPos, m_TargetPos, m_StartRot);
					}
					break;
				case EEffectPositionSetupType.Projectile:
					{
						OnPrepareTransform(m_Projectile);
					}
					break;
				case EEffectPositionSetupType.Default:
					{
						OnPrepareTransform();
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// 前置工作
		/// </summary>
		protected virtual void OnPreparePost()
		{
		}

		protected virtual void OnPrepareTransform(Actor owner, Actor target)
		{
			if (m_EffectView != null)
			{
				// Places the model at the owner's source control point with no rotation. Without
				// an owner this is the origin.
				PositionLocal = CPPosition;
				RotationLocal = Quaternion.identity;
			}
		}

		protected virtual void OnPrepareTransform(Actor owner, Vector3 targetPos, Quaternion targetRot)
		{
			if (m_EffectView != null)
			{
				PositionLocal = targetPos;
				RotationLocal = targetRot;
			}
		}

		protected virtual void OnPrepareTransform(Actor owner, Vector3 startPos, Vector3 targetPos, Quaternion startRot)
		{
			if (m_EffectView != null)
			{
				PositionLocal = startPos;
				RotationLocal = startRot;
			}
		}

		protected virtual void OnPrepareTransform(BaseProjectile projectile)
		{
			if (m_EffectView != null)
			{
				//位置/旋转由子弹Update函数驱动更新
				PositionLocal = projectile.Position.ToVector(); //子弹逻辑位置做 特效初始位置
				RotationLocal = projectile.Rotation.ToQuaternion();
			}
		}

		protected virtual void OnPrepareTransform()
		{
		}

		/// <summary>
		/// 重置节点
		/// </summary>
		public void ResetChild()
		{
			if (m_EffectView != null)
			{
				m_EffectView.ResetChild();
			}

			// Every extra int parameter is zeroed before the subclass reset hook runs.
			for (int i = 0; i < m_ExtraIntParams.Length; i++)
			{
				m_ExtraIntParams[i] = 0;
			}

			OnResetInternal();
		}

		protected virtual void OnResetInternal()
		{
		}

		/// <summary>
		/// Returns true to keep running and false once the effect should end. This base version
		/// never times out, so the lifetime checks live in the overrides.
		/// </summary>
		public virtual bool OnKeyFrame(int nFrameDelta)
		{
			if (!m_bActive)
			{
				return false;
			}

			// One-shot: the flag is consumed here, so setting ForceStop stops only the next check.
			if (m_bForceStop)
			{
				m_bForceStop = false;
				return false;
			}

			return true;
		}

		public virtual void OnUpdate()
		{
			if (m_EffectView != null)
			{
				m_EffectView.OnUpdate();
			}
		}

		/// <summary>
		/// 停止播放特效
		/// </summary>
		public virtual void OnStopEffect()
		{
			m_bActive = false;

			OnDeactivate();
		}

		public virtual void OnDeactivate()
		{
			if (m_EffectView != null)
			{
				m_EffectView.OnDeactivate();
			}

			m_bActive = false;
		}

		public virtual void OnDestroy()
		{
			if (m_EffectView != null)
			{
				m_EffectView.OnDestroy();
				// Nulled so that a later OnPrepare or Preload builds a fresh view and reloads the
				// prefab.
				m_EffectView = null;
			}
		}

		/// <summary>
		/// 激活特效
		/// </summary>
		public void OnActivate()
		{
			if (m_EffectView != null)
			{
				m_EffectView.OnActivate();
			}

			// Zeroing the timer here makes the lifetime count from activation rather than from
			// StartEffect.
			m_nElapsedFrameTimer = 0;
			m_bActive = true;
		}

		public void ShowModel(bool bEnable)
		{
			if (m_EffectView != null)
			{
				m_EffectView.ShowModel(bEnable);
			}
		}

		protected virtual Vector3 GetTargetPos()
		{
			return m_TargetPos;
		}

		public bool IsIgnorePool()
		{
			if (m_EffectView == null)
			{
				return false;
			}

			return m_EffectView.IsIgnorePool();
		}

		/// <summary>
		/// 根据类型绑定特效
		/// </summary>
		public void UpdatePositionAndRotationByTarget(Actor target)
		{
			if (target == null)
			{
				return;
			}

			// Three placements. Without that control point, the model moves to the actor's logical
			// position and its rotation is untouched. With AttachType 1, it is parented to the
			// control point. Otherwise the world position and rotation are copied once.
			Transform transCP = target.GetCPTransform(Config.TargetCP);
			if (transCP == null)
			{
				TransLocal.position = target.Position.ToVector();
			}
			else if (Config.AttachType == 1)
			{
				//和控制点绑定
				HUSingleton<TransformManager>.Instance.RecordParent(TransLocal, target.View.CurTransform); //记录前置RootTrans
				// The actor's current root transform is recorded against this transform with
				// TransformManager before the reparenting.
				TransLocal.SetParent(transCP);
				TransLocal.localPosition = Vector3.zero;
				TransLocal.localRotation = Quaternion.identity;
			}
			else
			{
				TransLocal.position = transCP.position;
				TransLocal.rotation = transCP.rotation;
			}

			//是否跟随地表
			if (Config.Behaviour.ContainsBit(1)) //跟随地表
			{
				// Keeps x and z from the placement above and replaces only the height with the
				// terrain height at that point.
				Vector3 control_pos = TransLocal.position;
				control_pos.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(control_pos);
				TransLocal.position = control_pos;
			}
		}

		/// <summary>
		/// 是否等价某特效（比较Group）
		/// </summary>
		public virtual bool IsEquals(BaseEffect effect)
		{
			return false;
		}

		/// <summary>
		/// 是否等价某特效（比较Group）
		/// </summary>
		public virtual bool IsEquals(int nGroupID, int nEffectID)
		{
			return false;
		}

		public void SetExtraParam(EEffectIntParam paramType, int nValue)
		{
			m_ExtraIntParams[(int)paramType] = nValue;
		}

		public int GetExtraParam(EEffectIntParam paramType)
		{
			return m_ExtraIntParams[(int)paramType];
		}

		/// <summary>
		/// 用户数据 有外部程序通知变更
		/// </summary>
		public virtual void NotifyUserDataChanged(object userData)
		{
		}

		/// <summary>
		/// 是否对特效忽略Layer的修改
		/// </summary>
		public virtual bool IgnoreChangedLayerFromOuter()
		{
			return false;
		}

		/// <summary>
		/// 重置模型Layer
		/// </summary>
		public void ResetModelLayer()
		{
			// Goes to View directly, so it does not consult IgnoreChangedLayerFromOuter.
			View.ResetModelLayer();
		}

		public void ChangeModelLayer(int nNewLayer)
		{
			// EffectUI returns true here, so closeup and other outside layer changes leave UI
			// effects on their own layer.
			if (IgnoreChangedLayerFromOuter())
			{
				return;
			}

			View.ChangeModelLayer(nNewLayer);
		}

		public void TryTriggerCloseup()
		{
			// Runs at the end of every successful load finish. Only a Success result moves the
			// model to the closeup layer, and ChangeModelLayer can still refuse it.
			EAddCloseupResult eResult = HUSingleton<CloseupManager>.Instance.TryAddCloseup(this);
			if (eResult == EAddCloseupResult.Success)
			{
				ChangeModelLayer(LayerManager.LayerCloseup);
			}
		}
	}
}
