/*
 * Makes the model follow a projectile's logical position and rotation. Each update eases the
 * rendered transform toward them by the frame sync's accumulated render ratio, while ResetPosition
 * snaps it instead. Both read m_Projectile, so the effect needs the projectile start overload.
 */
using FrameSync;
using MMLib;
using UnityEngine;

namespace BELVOLOR
{
	/// <summary>
	/// 绑定于子弹的特效
	/// </summary>
	public class EffectProjectile : BaseEffect
	{
		public override void OnUpdate()
		{
			base.OnUpdate();

			//大概渲染偏移量
			float fRatio = HUSingleton<FrameSyncManager>.Instance.AccRenderRatio;

			//变更特效坐标
			Vector3 newPosition = m_Projectile.Position.ToVector();
			if (newPosition != PositionLocal)
			{
				// Example: a model at 0, a projectile at 10 and a ratio of 0.5 give 5 for this
				// update.
				Vector3 model_pos = Vector3.Lerp(PositionLocal, newPosition, fRatio);
				PositionLocal = model_pos;
			}

			//跟踪父亲旋转
			Quaternion newRotaion = m_Projectile.Rotation.ToQuaternion();
			if (!QuaternionExtensions.IsEqual(newRotaion, RotationLocal))
			{
				Quaternion model_rot = Quaternion.Lerp(RotationLocal, newRotaion, fRatio);
				RotationLocal = model_rot;
			}
		}

		public override void ResetPosition()
		{
			base.ResetPosition();

			PositionLocal = m_Projectile.Position.ToVector();
			RotationLocal = m_Projectile.Rotation.ToQuaternion();
		}
	}
}
