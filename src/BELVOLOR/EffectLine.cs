/*
 * Moves the model from its target-bound start placement toward the destination captured at start.
 * It eases in over Config.LifeTime and snaps to the destination once the timer passes that. The
 * effect ends by the same lifetime check as the other effects.
 */
using FrameSync;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
	public class EffectLine : BaseEffect
	{
		protected float m_fDynamicSpeed;
		protected int m_nLineTimer;
		protected bool m_bReachTarget;

		public override void OnUpdate()
		{
			base.OnUpdate();

			if (m_bReachTarget)
			{
				return;
			}

			m_nLineTimer += HUSingleton<FrameSyncManager>.Instance.RendererDelta;
			if (m_nLineTimer > Config.LifeTime)
			{
				//到终点
				PositionLocal = GetTargetPos();
				m_bReachTarget = true;
			}
			else
			{
				// Interpolates from the current position rather than a fixed start, so each frame
				// closes a growing fraction of the remaining gap. With LifeTime 100 and a timer of
				// 50, it moves half of what is left.
				PositionLocal = Vector3.Lerp(PositionLocal, GetTargetPos(), m_nLineTimer * 1F / Config.LifeTime);
			}
		}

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

		protected override void OnPrepareTransform(Actor owner, Actor target)
		{
			// The start is the placement at the target's control point; the destination stays
			// m_TargetPos.
			UpdatePositionAndRotationByTarget(target);
		}

		protected override void OnPreparePost()
		{
			m_bReachTarget = false;
			m_nLineTimer = 0;
		}
	}
}
