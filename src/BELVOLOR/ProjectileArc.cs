/*
 * Adds no behavior to BaseProjectile; its constructor is empty.
 */
using MMLib;
using TrueSync;
namespace BELVOLOR
{
    public class ProjectileArc : BaseProjectile
    {
        public ProjectileArc()
        {
        }
    }
}
