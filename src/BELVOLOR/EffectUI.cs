/*
 * Shows the effect on the UI layer, attached to the target's view, with the usual lifetime check.
 * It refuses outside layer changes such as the closeup layer.
 */
using UnityEngine;

namespace BELVOLOR
{
	public class EffectUI : BaseEffect
	{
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
		}

		protected override void OnPrepareTransform(Actor owner, Actor target)
		{
			View.ChangeModelToUILayer(LayerManager.LayerUI);
			// Needs a target, so it works only with the owner-and-target start; a null target
			// throws here.
			target.View.AddEffectUI(this);
		}

		public override bool IgnoreChangedLayerFromOuter()
		{
			return true;
		}
	}
}
