/*
 * Moves curPoint in two rotations. First it rotates about lastControlPointB by the rotation that
 * takes (lastControlPointA - lastControlPointB) onto (curControlPointA - lastControlPointB). Then
 * it rotates about curControlPointA by the rotation that takes (lastControlPointB -
 * curControlPointA) onto (curControlPointB - curControlPointA).
 */
using UnityEngine;

namespace MMLib
{
    public class LinePoint
    {
        //当前点                当前split向量                 当前end向量             上一个向量
        public static Vector3 CalcCurrentPoint(Vector3 curPoint, Vector3 curControlPointA, Vector3 curControlPointB, Vector3 lastControlPointA, Vector3 lastControlPointB)
        {
            var tempV1 = curPoint - lastControlPointB;
            var tempV2 = curControlPointA - lastControlPointB;
            var quat = Quaternion.FromToRotation(lastControlPointA - lastControlPointB, tempV2);
            var point = lastControlPointB + quat * tempV1 - curControlPointA;
            var targetForward = curControlPointB - curControlPointA;
            var rot = Quaternion.FromToRotation(lastControlPointB - curControlPointA, targetForward);
            return curControlPointA + rot * point;
        }

    }
}
