/*
 * Actor with no visuals or behaviour, used only as a holder for values. Its view is created
 * without a model and marked loaded at once. Its AI tree holds a single null action, and its
 * decision keeps the current position and rotation and never chooses targets or skills.
 */
using MMLib;
using MMLib.BehaviorTree;
using tsv = TrueSync.TSVector3;
using tsq = TrueSync.TSQuaternion;

namespace BELVOLOR
{
	/// <summary>
	/// 该单位为虚拟单位，不处理任何逻辑，只负责报数值
	/// </summary>
	public class VirtualActor : Actor
	{
		public VirtualActor()
		{
			UnitTargetType = EUnitTargetType.Virtual;
		}
		/*
		* @override
		*/
		public override bool ShouldApplySteering()
		{
			return false;
		}
		/*
		* @override
		*/
		public override bool ShouldCreateStatusBar()
		{
			return false;
		}

		/*
		 * @override
		 */
		public override bool ShouldBeModifier()
		{
			return false;
		}

		/*
		 * @overrid
		 */
		public override bool ShouldSelectable()
		{
			return false;
		}
		//子类可定制自己需要的预加载资源
		public override void PreloadResource()
		{
			base.PreloadResource();
			// Skill effect resources are still preloaded, even though the unit has no model of its
			// own.
			Skill.PreloadFxResource();
		}

		/*
		 * override 虚拟单位无表现
		 */
		protected override void CreateVisibleEntity()
		{
			base.CreateVisibleEntity();
			// No model is instantiated. The view exists only so code that expects one finds it,
			// and the actor counts as loaded right away.
			m_EntityView = new EntityView(this);
			IsLoaded = true;
			OnVisibleEntityLoadComplate();
		}
	}

	public class ComponentAI_VirtualActor : ComponentAI
	{
		public ComponentAI_VirtualActor(Actor owner) : base(owner)
		{
		}

		/// <summary>
		/// The tree has only ActionNull, so the actor never moves, attacks or is dragged by its AI.
		/// </summary>
		public override void InitBehaviorTree()
		{
			m_ActionBT = new MMPrioritySelector();
			var actionNull = new ActionNull();
			m_ActionBT.AddChild(actionNull);
		}

		public override void InitAIDecision() { m_Decision = new AIDecision_VirtualActor(m_Owner); }
	}

	public class AIDecision_VirtualActor : AIDecision
	{
		public AIDecision_VirtualActor(Actor owner) : base(owner)
		{
		}

		/// <summary>
		/// The request always targets the current transform, so the actor holds its place.
		/// </summary>
		public override void UpdateTransformWhenFight(AIRequest newRequest, AIFrameWorkingData data)
		{
			newRequest.TargetPos = m_Owner.Position;
			newRequest.TargetRotation = m_Owner.Rotation;
		}

		public override void UpdateTargetAndSkillWhenFight(AIRequest newRequest, AIFrameWorkingData data)
		{
		}
	}
}
