/*
 * Holds the model at the target's control point, either placed once after load or attached to it.
 * The effect ends once the frame timer passes Config.LifeTime, and a LifeTime of zero or less
 * disables that limit.
 */
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
	public class EffectStatic : BaseEffect
	{
		public override bool OnKeyFrame(int nFrameDelta)
		{
			// Kept alive while loading, before the inactive check could end it.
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
			UpdatePositionAndRotationByTarget(target);
		}
	}
}
