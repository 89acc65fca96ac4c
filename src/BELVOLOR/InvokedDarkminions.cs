/*
 * Defines the flying minion summoned by a spell, its AI component, a move action and the decision
 * logic that picks where it goes. The decision keeps a state value. The lifetime event moves it to
 * End, and reaching a move target moves it to Hit, Acquiring or death. On each fight update the
 * decision stores a target position and rotation in the request, which the move action then
 * follows. The minion is kept within 1.5 times its AI range of the invoker, and it dies when the
 * invoker dies.
 */
using MMLib.BehaviorTree;
using UnityEngine;
using BT = MMLib.BehaviorTree;
using tsv = TrueSync.TSVector3;
using tsq = TrueSync.TSQuaternion;

namespace BELVOLOR
{
	/*
	 * 暗影爆裂术召出的蛇魔
	 */
	public class InvokedDarkminions : Invoked
	{
		public override void InitComonentAI() { AI = new ComponentAI_DarkMinions(this); AddCompnentByType(EComponentType.AI, AI); }

		public override void OnBornAnim() { m_EntityView.PlayAnimation(EAnimType.Fly); }

		protected override void OnVisibleEntityLoadComplate()
		{
			base.OnVisibleEntityLoadComplate();
			View.HideStatusBar();
			// It cannot be attacked and is immune to control effects once its model is loaded.
			Attr.DisableAbility(EAbilityFlag.BeAttack);
			Attr.EnableBuffStatus(EBuffStatus.ControllImmune);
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
		public override bool ShouldApplySteering()
		{
			return false;
		}

		/// <summary>
		/// Lifetime end does not kill it directly. The decision sets End, and the minion dies when
		/// it reaches the invoker or strays too far from it.
		/// </summary>
		protected override bool ImmediateDeathAfterLifeTimeFinish => false;
	}

	public class ComponentAI_DarkMinions : ComponentAI
	{
		public ComponentAI_DarkMinions(Actor owner) : base(owner)
		{
		}

		/// <summary>
		/// The priority selector tries the drag first while dragging, then the move while the
		/// target is not reached. After that comes the skill, which runs when the skill can start
		/// and it is either not cooling down or already in an attack phase.
		/// </summary>
		public override void InitBehaviorTree()
		{
			m_ActionBT = new MMPrioritySelector();
			var IsHasReachedTarget = new HasReachedTarget();
			var IsSkillCanStart = new IsSkillCanStart();
			var IsSkillCooldown = new IsSkillCooldown();
			var IsAttackPhase = new IsCurrentSkillPhase();

			var ActionDrag = new ActionDrag().SetPrecondition(new IsDraging());
			var ActionMove = new ActionMove_DarkMinions().SetPrecondition(MMPreconditionHelper.Not(IsHasReachedTarget));
			var ActionSkill = new ActionSkill().SetPrecondition(MMPreconditionHelper.And(MMPreconditionHelper.Or(MMPreconditionHelper.Not(IsSkillCooldown), IsAttackPhase), IsSkillCanStart));

			m_ActionBT.AddChild(ActionDrag).AddChild(ActionMove).AddChild(ActionSkill);
		}

		public override void InitAIDecision() { m_Decision = new AIDecision_DarkMinions(m_Owner); }
	}

	public class ActionMove_DarkMinions : ActionMove
	{
		protected override void OnEnterAnim(AIFrameWorkingData data)
		{
			data.Owner.PlayAnimation(EAnimType.Fly);
		}

		/*
	 * 两种移动模式
	 * 1、朝向，直线跑
	 * 2、已经指定目标，朝向目标跑
	 */
		protected override int OnExecute(BT.MMWorkingData wData)
		{
			var data = wData as AIFrameWorkingData;
			var context = GetUserContextData<ContextActionMove>(wData);

			// The minion turns first. Rotation goes from StartRotation to the target over
			// TotalRotateTime, and a zero rotate time snaps at once and sets LookTarget.
			var targetRotation = data.TargetRotation;
			context.AccuRotateTime += data.nFrameDelta;
			var rotatePercent = (TrueSync.FP)context.AccuRotateTime / context.TotalRotateTime;
			if (rotatePercent >= TrueSync.FP.One || context.TotalRotateTime == TrueSync.FP.Zero)
			{
				rotatePercent = TrueSync.FP.One;
				context.LookTarget = true;
			}

			// 设置新的朝向
			var newRotation = tsq.Lerp(context.StartRotation, targetRotation, rotatePercent);
			data.Owner.Rotation = newRotation;

			/*
			 * 同上ActionRun
			 */
			tsv newPosition = tsv.zero;
			if (context.LookTarget)
			{
				// The straight-line move is set up once, on the first frame that faces the target.
				// With distance 10 and MaxSpeed 2, TotalMoveTime is 5, and the minion lerps from
				// StartPos so it arrives after 5 units of accumulated frame time.
				if (!context.InitMoveParams)
				{
					context.InitMoveParams = true;
					context.TotalMoveTime = (data.TargetPos - data.Owner.Position).magnitude / (TrueSync.FP)(data.Owner.Attr.MaxSpeed);
					context.AccuMoveTime = 0;
					context.StartPos = data.Owner.Position;
				}
				context.AccuMoveTime += data.nFrameDelta;

				TrueSync.FP newTargetPercent = (TrueSync.FP)context.AccuMoveTime / context.TotalMoveTime;
				if (newTargetPercent >= TrueSync.FP.One)
				{
					newTargetPercent = TrueSync.FP.One;
					context.ReachTarget = true;
				}
				newPosition = tsv.Lerp(context.StartPos, data.TargetPos, newTargetPercent);
			}
			else
			{
				// While still turning, it moves along its current forward at Speed times the frame
				// delta.
				newPosition = data.Owner.Position + data.Owner.Forward * (TrueSync.FP)data.Owner.Attr.Speed * (TrueSync.FP)data.nFrameDelta;
			}

			// Height is always pinned to the flying height, whatever the lerp or forward move
			// produced.
			newPosition.y = (TrueSync.FP)data.Owner.Attr.FlyHeight;
			data.Owner.Position = newPosition;
			if (context.ReachTarget)
			{
				if (data.Owner.OnReachedTargetEvent != null)
				{
					data.Owner.OnReachedTargetEvent(data.Owner);
				}
				return MMTreeNode.kSuccess;
			}
			return MMTreeNode.kRunning;
		}
	}

	/*
	 * 有目标，或者没目标，都会像一个目标地点跑去
	 * 跑过去之后，巡逻阶段
	 * 有目标或者是没目标，也都会像目标地点跑去
	 * 之后目标死了，回到召唤者身边，巡逻阶段
	 * 召唤者死了则自身死
	 */
	public class AIDecision_DarkMinions : AIDecision
	{
		/// <summary>
		/// Starts as Pengding. Any state not named in the switch below, such as Death, leaves the
		/// request's position unchanged.
		/// </summary>
		protected EDarkMinionsState m_MoveState;

		public AIDecision_DarkMinions(Actor owner) : base(owner)
		{
			m_MoveState = EDarkMinionsState.Pengding;
			m_Owner.OnReachedTargetEvent += ReachedTargetHandler;
			(m_Owner as Invoked).OnLifeTimeFinishEvent += LifeTimeFinishHandler;
		}

		protected void LifeTimeFinishHandler(Actor invoked)
		{
			m_MoveState = EDarkMinionsState.End;
		}

		/// <summary>
		/// Called when the move action reaches its target. Arriving at an acquired target starts
		/// the hit, and arriving after End starts death.
		/// </summary>
		protected void ReachedTargetHandler(Actor actor)
		{
			if (m_MoveState == EDarkMinionsState.TargetAcquired)
			{
				m_MoveState = EDarkMinionsState.Hit;
			}
			//X 已经不可能了
			else if (m_MoveState == EDarkMinionsState.Returning)
			{
				m_MoveState = EDarkMinionsState.Acquiring;
			}
            else if (m_MoveState == EDarkMinionsState.End)
            {
				actor.Death.StartDeath();
			}
		}

		public override void UpdateTransformWhenFight(AIRequest newRequest, AIFrameWorkingData data)
		{
			var invoked = (data.Owner as Invoked);
			var invokedPos = invoked.Invoker.Position;
			var curPos = invoked.Position;

			// If the invoker is logically dead, the minion starts its own death and the request is
			// left untouched this frame.
			if (invoked.Invoker.IsLogicDeath() && !invoked.IsLogicDeath())
			{
				invoked.Death.StartDeath();
				return;
			}

			// Leash check against the invoker. With AIRange 10, more than 15 away either kills a
			// minion in End or blinks it back to the invoker and restarts acquisition.
			if ((invokedPos - curPos).magnitude > invoked.Attr.AIRange * 1.5f)
			{
				if (m_MoveState == EDarkMinionsState.End)
				{
					invoked.Death.StartDeath();
					m_MoveState = EDarkMinionsState.Death;
				}
				else
				{
					/*
					 * 回去，强制移动
					 */
					invoked.Drag.StartDrag(invokedPos, invoked.Rotation.eulerAngles, EDragType.Blink);
					m_MoveState = EDarkMinionsState.Acquiring;
				}
			}

			switch (m_MoveState)
			{
				case EDarkMinionsState.Pengding:
					// The first destination is a random point near the minion itself.
					newRequest.TargetPos = data.Owner.Position + RandomVector();
					m_MoveState = EDarkMinionsState.Acquiring;
					break;
				case EDarkMinionsState.Acquiring:
					// With no target, it heads to a random point around the invoker. Either way it
					// moves on to TargetAcquired.
					if (ExtensionUtility.GetUnitTarget(newRequest.TargetList) == null)
					{
						newRequest.TargetPos = invokedPos + RandomVector();
					}
					else
					{
						newRequest.TargetPos = ExtensionUtility.GetUnitTarget(newRequest.TargetList).Position;
					}

					m_MoveState = EDarkMinionsState.TargetAcquired;
					break;
				case EDarkMinionsState.TargetAcquired:
					if (ExtensionUtility.GetUnitTarget(newRequest.TargetList) != null)
					{
						newRequest.TargetPos = ExtensionUtility.GetUnitTarget(newRequest.TargetList).Position;
					}
					else
					{
						//细节，走到一半的时候目标死了
						newRequest.TargetPos = _lastRequest.TargetPos;
					}
					break;
				case EDarkMinionsState.Hit:
					// While hitting, position and rotation are held from the last request so the
					// minion does not chase a moving target.
					if (ExtensionUtility.GetUnitTarget(newRequest.TargetList) == null)
					{
						//细节，攻击一半的时候目标死了
						m_MoveState = EDarkMinionsState.Acquiring;
					}
					else
					{
						//细节，目标要动
						newRequest.TargetPos = _lastRequest.TargetPos;
						newRequest.TargetRotation = _lastRequest.TargetRotation;
					}
					break;
				case EDarkMinionsState.Returning:
					newRequest.TargetPos = invokedPos;
					break;
				case EDarkMinionsState.End:
					newRequest.TargetPos = invokedPos;
					break;
			}

			newRequest.TargetPos.y = m_Owner.Attr.FlyHeight;
			// Outside Hit, the minion faces its destination on the horizontal plane. A zero
			// direction keeps whatever rotation the request already had.
			if (m_MoveState != EDarkMinionsState.Hit)
			{
				var targetDir = newRequest.TargetPos - curPos;
				targetDir.y = TrueSync.FP.Zero;
				if (targetDir != TrueSync.TSVector3.zero)
				{
					newRequest.TargetRotation = TrueSync.TSQuaternion.LookRotation(targetDir);
				}
			}
		}

		/// <summary>
		/// Random offset on the ground plane within half the AI range on each axis. With AIRange 10
		/// both x and z fall in -5 to 5, and y is 0.
		/// </summary>
		protected TrueSync.TSVector3 RandomVector()
		{
			var dis = m_Owner.Attr.AIRange * 0.5f;
			return RandomMaker.FrameRandomer.FastRand(new TrueSync.TSVector3(-dis, TrueSync.FP.Zero, -dis), new TrueSync.TSVector3(dis, TrueSync.FP.Zero, dis));
		}

		/// <summary>
		/// Draws a 10-unit vertical line at the point for a single frame, in editor debug views.
		/// </summary>
		protected void DebugDraw(UnityEngine.Vector3 pos, UnityEngine.Color color)
		{
			UnityEngine.Debug.DrawLine(pos, pos + UnityEngine.Vector3.up * 10, color, 0.0f);
		}
	}
}
