/*
 * Moves the model in a straight line from its start position to the target position, over a
 * duration derived from the vertical distance and Config.Speed. It then holds the model there
 * until Config.LifeTime ends the effect.
 */
using FrameSync;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
	public class EffectDrop : BaseEffect
	{
		protected int m_nLineTimer;
		protected bool m_bReachTarget;

		/// <summary>
		/// Set only when the effect is started with an explicit start position; the other start
		/// modes leave it unchanged.
		/// </summary>
		protected Vector3 m_BeginPosition;

		protected int m_nDropDuration;

		public override bool OnKeyFrame(int nFrameDelta)
		{
			if (ResStatus == EResourceStatus.Loading)
			{
				return true;
			}

			if (!m_bActive)
			{
				return false;
			}

			if (Config.LifeTime <= 0)
			{
				//无限时长
				return true;
			}

			m_nElapsedFrameTimer += nFrameDelta;
			if (m_nElapsedFrameTimer > Config.LifeTime)
			{
				//时长终结
				return false;
			}

			return true;
		}

		public override void OnUpdate()
		{
			base.OnUpdate();

			if (m_bReachTarget)
			{
				return;
			}

			m_nLineTimer += HUSingleton<FrameSyncManager>.Instance.RendererDelta;
			// With a duration of 0, the first positive delta jumps straight to the target, so no
			// division takes place.
			if (m_nLineTimer > m_nDropDuration)
			{
				//到终点
				PositionLocal = GetTargetPos();
				m_bReachTarget = true;
			}
			else
			{
				// Linear from the fixed start: with a duration of 400 and a timer of 100, the
				// model sits a quarter of the way.
				PositionLocal = Vector3.Lerp(m_BeginPosition, GetTargetPos(), m_nLineTimer * 1F / m_nDropDuration);
			}
		}

		protected override void OnPrepareTransform(Actor owner, Vector3 startPos, Vector3 targetPos, Quaternion startRot)
		{
			base.OnPrepareTransform(owner, startPos, targetPos, startRot);

			m_BeginPosition = startPos;
		}

		protected override void OnPreparePost()
		{
			m_bReachTarget = false;
			m_nLineTimer = 0;

			m_nDropDuration = 0;
			if (Config.Speed > 0)
			{
				float fDropDistance = GetTargetPos().y - m_BeginPosition.y;
				if (fDropDistance < 0)
				{
					fDropDistance = -fDropDistance;
				}
				// Example: start y 10, target y 2 and Speed 0.02 give 8 / 0.02 = 400. Only height
				// counts; horizontal distance is ignored.
				m_nDropDuration = MathUtility.RoundToInt(fDropDistance / Config.Speed);
			}
			// A zero Speed, or a duration that rounds to zero, falls back to LifeTime.
			if (m_nDropDuration <= 0)
			{
				m_nDropDuration = Config.LifeTime;
			}
		}
	}
}
