/*
 * Small extension helpers for enum parsing, bit tests, converting between float arrays and
 * Vector3, and Actor lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BELVOLOR;

namespace BELVOLOR
{
    /// <summary>
    /// Unity或C#扩展函数
    /// </summary>
    public static class ExtensionUtility
    {
        public static T Parse<T>(this string strValue)
        {
            // Null or empty text yields default(T); any other text goes to Enum.Parse, which
            // throws for an unknown name or for a T that is not an enum.
            if (string.IsNullOrEmpty(strValue))
                return default(T);

            return (T)Enum.Parse(typeof(T), strValue);
        }

        public static bool ContainsBit(this int nValue, int nBitFlag)
        {
            // True when any bit of the flag is set: 6 & 3 is 2, so ContainsBit(6, 3) is true even
            // though bit 0 of 6 is clear.
            return (nValue & nBitFlag) != 0;
        }

        public static bool ContainsBit(this uint nValue, int nBitFlag)
        {
            return (nValue & nBitFlag) != 0;
        }

        /// <summary>
        /// 从配置中的数组转换为vector
        /// </summary>
        /// <param name="fArray"></param>
        /// <returns></returns>
        public static Vector3 ArrayToVector3(this float[] fArray)
        {
            // Null, or any length other than 3, gives Vector3.zero.
            if (fArray == null || fArray.Length != 3)
                return Vector3.zero;

            return new Vector3(fArray[0], fArray[1], fArray[2]);
        }

        /// <summary>
        /// 转成配置数组
        /// </summary>
        /// <param name="vector3"></param>
        /// <returns></returns>
        public static float[] ToArray(this Vector3 vector3)
        {
            return new float[] { vector3.x, vector3.y, vector3.z };
        }

        public static Actor GetUnitTarget(this List<Actor> targetList)
        {
            if (targetList == null || targetList.Count <= 0)
                return null;

            // First element, or null for a null or empty list.
            return targetList[0];
        }

        /// <summary>
        /// Replaces the contents of lhs with the elements of rhs, which are the same Actor
        /// references; a null rhs just clears lhs. lhs itself must not be null.
        /// </summary>
        public static void ClearAndClone(this List<Actor> lhs, List<Actor> rhs)
        {
            if (rhs == null)
            {
                lhs.Clear();
                return;
            }

            lhs.Clear();
            lhs.AddRange(rhs);
        }
    }
}
