/*
 * Holds one NavPath per owner and fills it through GridNavManager, which writes the result into
 * that same instance; callers then read Path and check HasNavPath or the path's status.
 */
using UnityEngine;
using System.Collections.Generic;
using TrueSync;

namespace BELVOLOR
{
    public class NavModule
    {
        public NavPath Path
        {
            get;
            private set;
        }

        #region 构造、析构、初始化、结束

        public NavModule()
        {
            Path = new NavPath();
        }

        #endregion

        #region 寻路路线生成和方向计算

        /// <summary>
        /// Returns false only when the grid manager leaves the path PathInvalid; nAreaMask is
        /// passed on unchanged.
        /// </summary>
        public bool CalculatePathByGrid(TSVector3 sourcePosition, TSVector3 targetPosition, byte nAreaMask)
        {
            MMLib.HUSingleton<GridNavManager>.Instance.CalculatePath(sourcePosition, targetPosition, Path, nAreaMask);
            if (Path.Status == NavPathStatus.PathInvalid)
                return false;

            return true;
        }

        /// <summary>
        /// Copies every corner except index 0, the start point; an empty or single-corner array
        /// leaves pathList empty.
        /// </summary>
        protected void CopyPathCornerWithoutBegin(List<TSVector3> pathList, TSVector3[] corners)
        {
            pathList.Clear();
            for (int i = 1; i < corners.Length; i++)
            {
                pathList.Add(corners[i]);
            }
        }

        #endregion

        public bool HasNavPath()
        {
            if (Path != null)
            {
                if (Path.Status != NavPathStatus.PathInvalid &&
                    Path.PathList != null &&
                    Path.PathList.Count > 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// After this, HasNavPath returns false until a new path is calculated.
        /// </summary>
        public void ResetNavPath()
        {
            Path.PathList.Clear();
            Path.Status = NavPathStatus.PathInvalid;
        }

        #region 帧更新

        public void OnUpdate()
        {

        }

        #endregion
    }
}
