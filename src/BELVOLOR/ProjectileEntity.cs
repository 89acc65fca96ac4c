/*
 * Plain data for one projectile launch: source, target actor and point, projectile, start pose,
 * type.
 */
using TrueSync;
using MMLib;

namespace BELVOLOR
{
	public class ProjectileEntity
	{
		public Actor Source;
		public Actor Target;
		public TSVector3 TargetPos;

		public BaseProjectile Projectile;
		public TSVector3 StartPos;
		public TSQuaternion StartRot;
		public EProjectileEntityType EntityType;
	}
}
