/*
 * Holds a path query's status and its list of fixed-point waypoints.
 */
using System.Collections.Generic;
using TrueSync;
using UnityEngine;

namespace BELVOLOR
{
    // 路径检测的结果
    public class NavPath
    {
        public NavPathStatus Status;
        public List<TSVector3> PathList = new List<TSVector3>();
    }
}
