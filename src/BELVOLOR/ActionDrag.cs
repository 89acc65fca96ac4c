/*
 * Moves an actor along a curve supplied by its drag component, as a behaviour-tree action. OnEnter
 * copies the drag type, curve and total time into a per-node context. OnExecute advances the curve
 * by the frame delta each call, writes the resulting position and rotation to the actor, and runs
 * collision. OnExit always hands control back to the drag component and syncs the view transform.
 */
using TrueSync;
using MMLib.BehaviorTree;
using BT = MMLib.BehaviorTree;

namespace BELVOLOR
{
	public class ContextActionDrag
	{
		public EDragType CurrentDrag;
		public BaseCurve MoveCurve;
		public bool bFinish;
		public int nElapsedFrameTimer;
		public int nTotalTime;
	}

	/// <summary>
	/// 执行位移动作
	/// </summary>
	public class ActionDrag : MMActionNode
	{
		protected override void OnEnter(BT.MMWorkingData wData)
		{
			base.OnEnter(wData);
			var data = wData as AIFrameWorkingData;
			var context = GetUserContextData<ContextActionDrag>(wData);
			context.MoveCurve = data.Owner.Drag.MoveCurve;
			context.CurrentDrag = data.Owner.Drag.CurrentDrag;
			context.nTotalTime = data.Owner.Drag.TotalTime;
			context.nElapsedFrameTimer = 0;
			context.bFinish = false;

			// Only these four drag types switch to the Kicked animation. Blink and any other type
			// keep whatever animation is playing.
			if (context.CurrentDrag == EDragType.Knockback
			    || context.CurrentDrag == EDragType.HitFly
			    || context.CurrentDrag == EDragType.Launch
			    || context.CurrentDrag == EDragType.Parabola)
			{
				data.Owner.PlayAnimation(EAnimType.Kicked);
			}
			
			// Collision is checked once at the start position as well as after every per-frame
			// move.
			data.Owner.Drag.OnCollision();
		}

		protected override int OnExecute(BT.MMWorkingData wData)
		{
			var data = wData as AIFrameWorkingData;
			var context = GetUserContextData<ContextActionDrag>(wData);
			// ForceFinish ends the drag before the timer or position advance. OnExit still runs
			// OnFinish.
			if (data.Owner.Drag.ForceFinish)
			{
				return MMTreeNode.kSuccess;
			}

			context.nElapsedFrameTimer += data.nFrameDelta;
			context.MoveCurve.UpdateCurveStatus(context.nElapsedFrameTimer);
			TSVector3 curPosition = context.MoveCurve.GetCurPosition();
			TSVector3 curRotation = context.MoveCurve.GetCurRotation();

			switch (context.CurrentDrag)
			{
				// Blink and Knockback keep the curve's horizontal position but put the height on
				// the terrain under it.
				case EDragType.Blink:
					curPosition.y = GridNavManager.Instance.GetTerrainHeight(curPosition);
					break;
				case EDragType.Knockback:
					curPosition.y = GridNavManager.Instance.GetTerrainHeight(curPosition);
					break;
				// Launch expects the curve to be a LaunchCurve. It gets an extra update with the
				// frame delta, then position and rotation are read again.
				case EDragType.Launch:
					(context.MoveCurve as LaunchCurve).UpdateLaunchCurveStatus(data.nFrameDelta,
						context.nElapsedFrameTimer);
					curPosition = context.MoveCurve.GetCurPosition();
					curRotation = context.MoveCurve.GetCurRotation();
					break;
			}

			data.Owner.Position = curPosition;

			data.Owner.Rotation = TSQuaternion.Euler(curRotation);
			data.Owner.Drag.OnCollision();

			// A total time of 0 or less ends the drag on the first execute, after one position
			// update.
			if (context.nElapsedFrameTimer >= context.nTotalTime)
			{
				return MMTreeNode.kSuccess;
			}
			return MMTreeNode.kRunning;
		}

		protected override void OnExit(BT.MMWorkingData wData, int runningStatus)
		{
			base.OnExit(wData, runningStatus);
			var data = wData as AIFrameWorkingData;
			var context = GetUserContextData<ContextActionDrag>(wData);
			OnFinish(data);
		}

		/// <summary>
		/// Copies the logical position and rotation to the local transform so the view ends exactly
		/// where the logic stopped.
		/// </summary>
		private void OnFinish(AIFrameWorkingData data)
		{
			data.Owner.Drag.OnFinish();
			data.Owner.PositionLocal = data.Owner.Position.ToVector();
			data.Owner.RotationLocal = data.Owner.Rotation.ToQuaternion();
		}
	}
}
