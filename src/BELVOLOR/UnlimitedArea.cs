/*
 * An area with no bounds: every point and circle counts as inside. Initialize is not overridden,
 * so the factory's configuration call changes nothing, and the centre and mesh stay at the base's
 * zero and null.
 */
using TrueSync;
using BELVOLOR;
using UnityEngine;

namespace BELVOLOR
{
    public class UnlimitedArea : GeometryArea
    {
        protected static UnlimitedArea ms_Instance;
        public static UnlimitedArea Instance
        {
            get
            {
                if (ms_Instance == null)
                {
                    ms_Instance = new UnlimitedArea();
                }
                return ms_Instance;
            }
        }
        public override bool IsPointInArea(TSVector3 point)
        {
            return true;
        }

        public override bool IsCircleInArea(TSVector3 point, float radius)
        {
            return true;
        }
    }
}
