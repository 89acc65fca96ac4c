/*
 * A plain holder for a fixed-point position, a rotation and an integer count.
 */
using MMLib;
using UnityEngine;
using TrueSync;

namespace BELVOLOR
{
    public class UTransform
    {
        public TSVector3 position;
        public TSQuaternion rotation;
        public int nCount;
    }
}
