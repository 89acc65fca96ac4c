/*
 * Shuttles a model back and forth between the owner's source control point and the target's
 * control point. On each lap it stops near one end, turns round and heads for the other. It builds
 * on EffectStatic for lifetime and initial placement. OnPreparePost sets up the first lap, and
 * each OnUpdate rebases the model onto the moving control points and advances it. While the two
 * points are closer on the XZ plane than twice Config.EffectLength, the model is hidden and does
 * not move.
 */
using FrameSync;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
	public class EffectPingPong : EffectStatic
	{
		/// <summary>
		/// Control-point positions seen on the previous update, passed with the current ones to
		/// LinePoint.CalcCurrentPoint.
		/// </summary>
		protected Vector3 m_LastCPPosition;
		protected Vector3 m_LastTargetCPPosition;

		protected float m_fHideModelMinDistance;

		public override void OnUpdate()
		{
			base.OnUpdate();

			// StopSpawning freezes the model where it is.
			if (m_State == EffectState.StopSpawning)
			{
				return;
			}

			// Crossing the hide threshold in either direction resets the model to the source and
			// the remembered positions before the state changes.
			if (MathUtility.XZDistance(SourceCPPosLocal, TargetCPPosLocal) > m_fHideModelMinDistance)
			{
				if (m_State == EffectState.HideModel)
				{
					//正常化
					PositionLocal = SourceCPPosLocal;
					m_LastCPPosition = PositionLocal;
					m_LastTargetCPPosition = TargetCPPosLocal;
					m_State = EffectState.Tracking;
					ShowModel(true);
				}
			}
			else
			{
				if (m_State != EffectState.HideModel)
				{
					//隐藏模型
					PositionLocal = SourceCPPosLocal;
					m_LastCPPosition = PositionLocal;
					m_LastTargetCPPosition = TargetCPPosLocal;
					m_State = EffectState.HideModel;
					ShowModel(false);
				}
			}

			// Runs in every state except StopSpawning. HideModel has no case below, so a hidden
			// model does not advance.
			PositionLocal = LinePoint.CalcCurrentPoint(PositionLocal, SourceCPPosLocal, TargetCPPosLocal, m_LastCPPosition, m_LastTargetCPPosition);

			switch (m_State)
			{
				case EffectState.Tracking:
					{
						Vector3 toTarget = TargetCPPosLocal - PositionLocal;
						Vector3 normalized = toTarget.normalized;
						// Arrival: within m_HitPrecision (0.2) of the target, the model is placed
						// EffectLength short of it, faced back toward the source and sent the
						// other way.
						if (toTarget.magnitude < m_HitPrecision)
						{
							PositionLocal = TargetCPPosLocal - normalized * Config.EffectLength;
							m_LastCPPosition = SourceCPPosLocal;
							m_LastTargetCPPosition = TargetCPPosLocal;
							RotationLocal = Quaternion.LookRotation(-normalized);
							m_State = EffectState.TrackingBack;
							return;
						}

						// Despite its name, this is the source-to-target vector. A negative dot
						// product with the heading means the model has passed the target, which
						// turns it round the same way.
						Vector3 toSource = TargetCPPosLocal - SourceCPPosLocal;
						if (Vector3.Dot(toSource, normalized) < 0)
						{
							PositionLocal = TargetCPPosLocal - normalized * Config.EffectLength;
							m_LastCPPosition = SourceCPPosLocal;
							m_LastTargetCPPosition = TargetCPPosLocal;
							RotationLocal = Quaternion.LookRotation(-normalized);
							m_State = EffectState.TrackingBack;
							return;
						}

						// When the model is farther from the target than the source is, it has
						// fallen behind the source and is pulled to EffectLength past it.
						if (toSource.magnitude < toTarget.magnitude)
						{
							//本程特效 不到S点
							PositionLocal = SourceCPPosLocal + normalized * Config.EffectLength;
						}

						// Step per update is RendererDelta times Speed; for example, 33 × 0.01 =
						// 0.33 units toward the target.
						Vector3 offset = normalized * HUSingleton<FrameSyncManager>.Instance.RendererDelta * Config.Speed;
						PositionLocal += offset;
						//LookAt方向旋转
						RotationLocal = Quaternion.LookRotation(normalized);

						m_LastCPPosition = SourceCPPosLocal;
						m_LastTargetCPPosition = TargetCPPosLocal;
					}
					break;
				case EffectState.TrackingBack:
					{
						// Mirrors Tracking with source and target swapped; arrival at the source
						// switches back to Tracking.
						Vector3 toSource = SourceCPPosLocal - PositionLocal;
						Vector3 normalized = toSource.normalized;
						if (toSource.magnitude < m_HitPrecision)
						{
							PositionLocal = SourceCPPosLocal - normalized * Config.EffectLength;
							m_LastCPPosition = SourceCPPosLocal;
							m_LastTargetCPPosition = TargetCPPosLocal;
							RotationLocal = Quaternion.LookRotation(-normalized);
							m_State = EffectState.Tracking;
							return;
						}

						Vector3 toTarget = SourceCPPosLocal - TargetCPPosLocal;
						if (Vector3.Dot(toTarget, normalized) < 0)
						{
							PositionLocal = SourceCPPosLocal - normalized * Config.EffectLength;
							m_LastCPPosition = SourceCPPosLocal;
							m_LastTargetCPPosition = TargetCPPosLocal;
							RotationLocal = Quaternion.LookRotation(-normalized);
							m_State = EffectState.Tracking;
							return;
						}

						if (toTarget.magnitude < toSource.magnitude)
						{
							//该程特效 不到T点
							PositionLocal = TargetCPPosLocal + normalized * Config.EffectLength;
						}

						Vector3 offset = normalized * HUSingleton<FrameSyncManager>.Instance.RendererDelta * Config.Speed;
						PositionLocal += offset;
						//LookAt方向旋转
						RotationLocal = Quaternion.LookRotation(normalized);

						m_LastCPPosition = SourceCPPosLocal;
						m_LastTargetCPPosition = TargetCPPosLocal;
					}
					break;
			}
		}

		protected override void OnPreparePost()
		{
			m_State = EffectState.Tracking;

			//生成的时候 位置放置稍微不准
			Vector3 toTarget = SourceCPPosLocal - PositionLocal;
			// Places the model EffectLength short of the source, on the line from where the load
			// put it, so the first lap starts there.
			Vector3 normalized = toTarget.normalized;
			PositionLocal = SourceCPPosLocal - normalized * Config.EffectLength;
			m_LastCPPosition = PositionLocal;
			m_LastTargetCPPosition = TargetCPPosLocal;

			// Hide threshold is twice the length; for example, a length of 1.5 hides the model
			// while the ends are under 3 apart on XZ.
			m_fHideModelMinDistance = Config.EffectLength * 2;
			//是否隐藏模型
			if (MathUtility.XZDistance(SourceCPPosLocal, TargetCPPosLocal) < m_fHideModelMinDistance)
			{
				m_State = EffectState.HideModel;
				ShowModel(false);
			}
		}
	}
}
