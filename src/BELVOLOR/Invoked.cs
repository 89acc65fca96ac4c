/*
 * Base for summoned units that belong to an invoker and may have a limited lifetime. BindInvoker
 * copies the invoker's side, and OnKeyFrame counts elapsed time until the lifetime is reached. At
 * that point the finish event fires once and, by default, death starts. The visible model is
 * created synchronously at the logical position, and OnDeactivate resets the timer and flag so the
 * instance can be activated again.
 */
using MMLib;
/*
 * 召唤类生物基类，比如临时Buff，陷阱或者前置需求（比如黑暗之门或者流沙）
 */

using System;
using tsv=TrueSync.TSVector3;

namespace BELVOLOR
{
	public class Invoked : Actor
	{
		public Action<Invoked> OnLifeTimeFinishEvent;

		/*
		 * 范围技能自然技能召唤物不会有hit buff, 普攻召唤物可以有hit buff
		 */
		protected Actor m_Invoker;
		/// <summary>
		/// A value of 0 or less means no lifetime limit, so neither the event nor the automatic
		/// death ever happens.
		/// </summary>
		protected int m_nLifeTime;
		protected int m_nElapsedTimer;
		protected int m_nSkillHurtPercent;
		protected EHurtType m_HurtType;
		private bool m_bHasNotifyLifeTimeFinishEvent;

		public override void InitComponenAttr()
		{
			Attr = new ComponentAttr_Invoked(this);
			AddCompnentByType(EComponentType.Attr, Attr);
		}

		public int SkillHurtPercent => m_nSkillHurtPercent;

		public EHurtType HurtType => m_HurtType;

		public int LifeTime
		{
			set => m_nLifeTime = value;
		}

		public Actor Invoker => m_Invoker;

		public EInvokedTag Tag { get; set; }

		public EInvokedType InvokedType { get; set; }

		protected virtual bool ImmediateDeathAfterLifeTimeFinish => true;

		public Invoked()
		{
			UnitTargetType = EUnitTargetType.Invoked;
			OnLifeTimeFinishEvent = null;
			m_bHasNotifyLifeTimeFinishEvent = false;
		}

		public void BindInvoker(Actor invoker)
		{
			m_Invoker = invoker;
			CountryType = invoker.CountryType;
		}

		public override void OnKeyFrame(int nFrameDelta)
		{
			base.OnKeyFrame(nFrameDelta);
			m_nElapsedTimer += nFrameDelta;
			// The flag keeps the event to one firing. For example, with a lifetime of 3000 and
			// deltas of 1000 it fires on the third key frame, and never again until deactivation.
			if (!m_bHasNotifyLifeTimeFinishEvent && m_nLifeTime > 0 && m_nElapsedTimer >= m_nLifeTime)
			{
				m_bHasNotifyLifeTimeFinishEvent = true;
				NotifyLifeTimeFinishEvent();
				// Subclasses that override this with false keep living after the event and must
				// end themselves.
				if (ImmediateDeathAfterLifeTimeFinish)
				{
					Death.StartDeath();
				}
			}
		}

		/*
		 * 子类可覆盖该事件，不需要通知外部
		 */
		protected virtual void NotifyLifeTimeFinishEvent() { OnLifeTimeFinishEvent?.Invoke(this); }

		protected override void CreateVisibleEntity()
		{
			base.CreateVisibleEntity();
			UnityEngine.GameObject go = null;
			// When resource loading is skipped, no GameObject is made, but the unit is still
			// marked loaded and the load-complete hook still runs.
			if (!GameManager.Instance.ShouldIgnoreLoadRes())
			{
				go = ObjectManager.Instance.Instantiate(Attr.ModelPath);
			}
			m_EntityView = new EntityView(this);
			/*
			 * 召唤类单位初始化时就可以赋值可见单位的位置
			 */
			IsLoaded = true;

			if (!GameManager.Instance.ShouldIgnoreLoadRes())
			{
				m_EntityView.GameObj = go;
				PositionLocal = Position.ToVector();
				RotationLocal = Rotation.ToQuaternion();
			}
			m_EntityView.PrefabPath = Attr.ModelPath;
			// 可见单位加载完成
			OnVisibleEntityLoadComplate();
		}

		public void UpdateSkillHurtParams(int nSkillHurtPercent, EHurtType hurtType)
		{
			m_nSkillHurtPercent = nSkillHurtPercent;
			m_HurtType = hurtType;
		}

		public override void OnActivate()
		{
			base.OnActivate();
			// Summoned units always pick their skills automatically once active.
			AI.SkillAIMode = ESkillAIMode.Auto;
		}

		public override void OnDeactivate()
		{
			base.OnDeactivate();
			// This clears every subscriber, including handlers attached by an AI decision, so they
			// do not fire after reactivation unless attached again.
			OnLifeTimeFinishEvent = null;
			m_bHasNotifyLifeTimeFinishEvent = false;
			m_nElapsedTimer = 0;
		}
	}
}
