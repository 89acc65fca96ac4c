/*
 * Draws line renderers between the owner's and the target's control points. After load it collects
 * every LineRenderer under the model and sets their two endpoints. Each update then moves those
 * endpoints to the current local control-point positions.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BELVOLOR
{
	public class EffectLineSegment : BaseEffect
	{
		protected List<LineRenderer> m_LineRendererList = new List<LineRenderer>();

		protected override void OnPreparePost()
		{
			if (ResStatus == EResourceStatus.Loaded)
			{
				//查询编辑器参数 设置Owner和Target
				m_LineRendererList.Clear();
				m_EffectView.GameObj.transform.GetComponentsInChildren(m_LineRendererList);
				// The first endpoints use the rendered control-point positions, while OnUpdate
				// uses the local ones.
				UpdateLineRenderer(CPPosition, TargetCPPosition);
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

		public void UpdateLineRenderer(Vector3 starPos, Vector3 endPos)
		{
			if (m_LineRendererList != null)
			{
				var count = m_LineRendererList.Count;
				for (int i = 0; i < count; i++)
				{
					var lineRenderer = m_LineRendererList[i];
					// Only positions 0 and 1 are written, so each renderer is driven as a
					// two-point segment.
					lineRenderer.SetPosition(0, starPos);
					lineRenderer.SetPosition(1, endPos);
				}
			}
		}

		public override void OnUpdate()
		{
			base.OnUpdate();

			UpdateLineRenderer(SourceCPPosLocal, TargetCPPosLocal);
		}
	}
}
