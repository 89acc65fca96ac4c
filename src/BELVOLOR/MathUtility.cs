/*
 * Static helpers for game math on Unity floats, most of them working in the XZ ground plane by
 * ignoring y, plus a TrueSync region that repeats some of them on fixed-point FP values. The
 * integer and fixed-precision helpers chain together: RoundToInt, CeilToInt and FloorlToInt first
 * snap the input to two decimals with Round2Float, and the trig helpers round both the lookup
 * angle and the result to five decimals with Round5Float. The rectangle tests are built on Cross
 * and CrossXZ. LerpAngle is shared with Polar, which also uses the Deg2Rad and Rad2Deg constants
 * here.
 */
using UnityEngine;
using TrueSync;
using MMLib;

namespace BELVOLOR
{
    /// <summary>
    /// 平衡常用方法
    /// </summary>
    public static class MathUtility
    {
        /// <summary>
        /// Tolerance for IsEquals: two vectors closer than this distance count as equal.
        /// </summary>
        public const float EPSILION = 0.00001f;
        public const float PI = 3.1415927f;
        public const float Deg2Rad = 0.0174532924F;
        public const float Rad2Deg = 57.29578F;

        /// <summary>
        /// 计算X轴和Z轴曼哈顿距离
        /// </summary>
        public static float XZManhDistance(Vector3 a, Vector3 b)
        {
            // The y difference is ignored, so (1,5,2) and (4,0,-2) give 3 + 4 = 7.
            return Mathf.Abs(a.x - b.x) + Mathf.Abs(a.z - b.z);
        }
        /// <summary>
        /// 计算X轴和Z轴曼哈顿距离
        /// </summary>
        public static float XZManhDistance(Vector3 distance)
        {
            return Mathf.Abs(distance.x) + Mathf.Abs(distance.z);
        }
        /// <summary>
        /// 计算X轴和Z轴距离
        /// </summary>
        public static float XZDistance(Vector3 distance)
        {
            // Vector3 is a struct passed by value, so zeroing y here does not change the caller's
            // vector.
            distance.y = 0;
            return distance.magnitude;
        }
        /// <summary>
        /// 计算X轴和Z轴距离
        /// </summary>
        public static float XZDistance(Vector3 a, Vector3 b)
        {
            Vector3 distance = a - b;
            return XZDistance(distance);
        }
        /// <summary>
        /// 计算X轴和Z轴上的方向
        /// </summary>
        public static Vector3 XZDirection(Vector3 from, Vector3 to)
        {
            // Not normalized: its length is the XZ distance between the points, and its y is
            // always 0.
            return new Vector3(to.x - from.x, 0, to.z - from.z);
        }

        /// <summary>
        /// 两个向量是否相等
        /// </summary>
        public static bool IsEquals(Vector3 a, Vector3 b)
        {
            return Mathf.Abs((a - b).magnitude) < EPSILION;
        }
        public static float Squared(float value)
        {
            return value * value;
        }

        /// <summary>
        /// This overload, Dot and Det read only x and z, so they act as 2D operations in the ground
        /// plane, and Abs below is the XZ length.
        /// </summary>
        public static float Squared(Vector3 value)
        {
            return value.x * value.x + value.z * value.z;
        }

        public static float Sqrt(float scalar)
        {
            return Mathf.Sqrt(scalar);
        }

        public static float Dot(Vector3 vector1, Vector3 vector2)
        {
            return vector1.x * vector2.x + vector1.z * vector2.z;
        }

        public static float Det(Vector3 vector1, Vector3 vector2)
        {
            // Positive when vector2 turns counter-clockwise from vector1 in the x-to-z sense:
            // Det((1,0,0),(0,0,1)) = 1, and swapping the arguments gives -1.
            return vector1.x * vector2.z - vector1.z * vector2.x;
        }

        public static Vector3 Normalize(Vector3 vector)
        {
            return vector.normalized;
        }

        public static float Abs(Vector3 vector)
        {
            return Sqrt(Squared(vector));
        }

        /// <summary>
        /// 充Vector2构造Vector3
        /// </summary>
        public static Vector3 To3D(Vector2 p)
        {
            // The 2D y becomes the 3D z and the height is set to 0.
            return new Vector3(p.x,0 ,p.y);
        }

        /// <summary>
        /// 增加值范围控制
        /// </summary>
        public static int RoundToIntClamp(float fValue, int min)
        {
            // Only a lower bound is applied; there is no upper clamp.
            int returnValue = RoundToInt(fValue);

            if (returnValue < min )
                returnValue = min;

            return returnValue;
        }

        /// <summary>
        /// 四舍五入
        /// </summary>
        public static int RoundToInt(this float fValue)
        {
            int nValue = 0;
            // Snapping to two decimals first keeps float noise from tipping the half-way case; the
            // cast then truncates toward zero, so adding or subtracting 0.5 rounds halves away
            // from zero: -2.5 gives -2.5 - 0.5 = -3.
            fValue = Round2Float(fValue);
            if (fValue > 0)
                nValue = (int)(fValue + 0.5f);
            else
                nValue = (int)(fValue - 0.5f);

            return nValue;
        }

        /// <summary>
        /// 计算一个float，两个有效数字的值
        /// </summary>
        public static float Round2Float(this float fValue)
        {
            float fResult = 0;
            // The cast to long truncates toward zero, so the ±0.5 offset rounds to the nearest
            // hundredth: 1.237 gives 123.7 + 0.5 = 124.2, truncated to 124, then 1.24.
            if (fValue > 0)
                fResult = (long)(fValue * 100 + 0.5f) / 100.0f;
            else
                fResult = (long)(fValue * 100 - 0.5f) / 100.0f;
            return fResult;
        }

        /// <summary>
        /// 计算一个float，5个有效数字的值
        /// </summary>
        public static float Round5Float(this float fValue)
        {
            float fResult = 0;
            // Same scheme at five decimals: 0.123456 gives 12345.6 + 0.5 = 12346.1, truncated to
            // 12346, then 0.12346.
            if (fValue > 0)
                fResult = (long)(fValue * 100000 + 0.5f) / 100000.0f;
            else
                fResult = (long)(fValue * 100000 - 0.5f) / 100000.0f;
            return fResult;
        }

        /// <summary>
        ///是否在矩形内
        /// </summary>
        public static bool IsInRectangle(Vector2 topLeft, Vector2 topRight, Vector2 bottomLeft, Vector2 bottomRight, Vector2 point)
        {
            // The left edge is walked top to bottom and the right edge bottom to top, so a point
            // between them gets the same sign from both and a positive product; likewise for the
            // top and bottom edges. A point on an edge gives a zero product and counts as outside.
            if (Cross(topLeft, bottomLeft, point) * Cross(bottomRight, topRight, point) > 0 &&
                Cross(bottomLeft, bottomRight, point) * Cross(topRight, topLeft, point) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        ///是否在矩形内, XZ平面
        /// </summary>
        public static bool IsInRectangleXZ(Vector3 topLeft, Vector3 topRight, Vector3 bottomLeft, Vector3 bottomRight, Vector3 point)
        {
            if (CrossXZ(topLeft, bottomLeft, point) * CrossXZ(bottomRight, topRight, point) > 0 &&
                CrossXZ(bottomLeft, bottomRight, point) * CrossXZ(topRight, topLeft, point) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 点关于线的三角形面积内外判断
        /// </summary>
        public static float Cross(Vector2 a, Vector2 b, Vector2 p)
        {
            // Twice the signed area of triangle a, b, p: positive when p is left of the line from
            // a to b, negative when right, zero when the three are collinear.
            return (b.x - a.x) * (p.y - a.y) - (b.y - a.y) * (p.x - a.x);
        }
        public static float CrossXZ(Vector3 a, Vector3 b, Vector3 p)
        {
            return (b.x - a.x) * (p.z - a.z) - (b.z - a.z) * (p.x - a.x);
        }
        /// <summary>
        /// 角度插值，0/360的平滑过度
        /// </summary>
        public static float LerpAngle(float a, float b, float t)
        {
            // Any t of 1 or more returns b exactly; t below 0 is not clamped.
            if (t >= 1)
            {
                return b;
            }
            float diff = Mathf.Abs(b - a);
            float fAngle = 0;
            float angle = 0;
            // A gap over 180 means the short way crosses 0/360, so the angle moves by 360 - diff
            // in the opposite direction from plain subtraction.
            if (diff > 180)
            {
                if (b > a)
                {
                    fAngle = 360 - diff;
                    // Example a = 10, b = 350, t = 0.75: fAngle = 20, angle = 10 - 15 = -5,
                    // wrapped to 355.
                    angle = a - fAngle * t;
                    if (angle < 0)
                    {
                        angle += 360;
                    }
                    return angle;
                }
                else
                {
                    fAngle = 360 - diff;
                    // Example a = 350, b = 10, t = 0.75: fAngle = 20, angle = 350 + 15 = 365,
                    // wrapped to 5; exactly 360 is returned unwrapped.
                    angle = a + fAngle * t;
                    if (angle > 360)
                    {
                        angle -= 360;
                    }
                    return angle;
                }
            }
            else
            {
                return a + (b - a) * t;
            }
        }
        /// <summary>
        /// 角度
        /// </summary>
        public static float Angle(Quaternion from, Quaternion to)
        {
            // The result is capped at 180.
            float result = Quaternion.Angle(to, from);
            if (result >= 180)
            {
                result = 180;
            }
            return result;
        }

        public static bool IsTrue(this int nValue)
        {
            // Any value of 1 or more is true; zero and negatives are false.
            return nValue >= 1;
        }

        public static float Sind(float degrees)
        {
            // The angle is converted to radians and rounded to five decimals before the table
            // lookup; the table entry is divided by FACTOR and the result rounded again.
            int radiansIndex = SinCosLookupTable.GetIndex(Round5Float(degrees * Deg2Rad));

            return Round5Float((float)SinCosLookupTable.SinTable[radiansIndex] / (float)SinCosLookupTable.FACTOR);
        }

        public static float Sin(float radians)
        {
            // Unlike Sind, the radian value goes to GetIndex without rounding.
            int radiansIndex = SinCosLookupTable.GetIndex(radians);

            return Round5Float((float)SinCosLookupTable.SinTable[radiansIndex] / (float)SinCosLookupTable.FACTOR);
        }

        public static float Cosd(float degrees)
        {
            int radiansIndex = SinCosLookupTable.GetIndex(Round5Float(degrees * Deg2Rad));

            return Round5Float((float)SinCosLookupTable.CosTable[radiansIndex] / (float)SinCosLookupTable.FACTOR);
        }

        public static float Cos(float radians)
        {
            int radiansIndex = SinCosLookupTable.GetIndex(radians);

            return Round5Float((float)SinCosLookupTable.CosTable[radiansIndex] / (float)SinCosLookupTable.FACTOR);
        }


        /// <summary>
        /// 增加向上取整 如果是向上取整 尽量提前加0.99在处理
        /// </summary>
        public static int CeilToInt(float fValue)
        {
            // Only a value above its truncation goes up by one: 2.0 gives 2, 2.5 gives 3.
            int nValue = 0;
            // Rounding to two decimals first means 2.004 becomes 2.0 and ceils to 2, not 3.
            fValue = Round2Float(fValue);
            if (fValue > (int)(fValue))
                nValue = (int)(fValue) + 1;
            else
                nValue = (int)(fValue);

            return nValue;
        }

        public static int FloorlToInt(float fValue)
        {
            int nValue = 0;
            // Rounding to two decimals first means 2.996 becomes 3.0 and floors to 3.
            fValue = Round2Float(fValue);
            // Only a value below its truncation drops by one: -2.0 gives -2, -2.5 gives -3.
            if (fValue >= (int)(fValue))
                nValue = (int)(fValue);
            else
                nValue = (int)(fValue) - 1;

            return nValue;
        }

        /// <summary>
        /// 计算一个Vector3的值
        /// </summary>
        public static Vector3 Round5Float(Vector3 vector)
        {
            return new Vector3(
                Round5Float(vector.x),
                Round5Float(vector.y),
                Round5Float(vector.z));
        }
        /// <summary>
        /// 计算一个Vector3的值
        /// </summary>
        public static Vector3 Round2Float(Vector3 vector)
        {
            return new Vector3(
                Round2Float(vector.x),
                Round2Float(vector.y),
                Round2Float(vector.z));
        }


        #region TrueSync

        /// <summary>
        /// 计算X轴和Z轴距离
        /// </summary>
        public static TrueSync.FP XZDistance(TrueSync.TSVector3 distance)
        {
            // Fixed-point counterpart of the float XZDistance; the struct copy keeps the caller's
            // y.
            distance.y = FP.Zero;
            return distance.magnitude;
        }

        /// <summary>
        /// 计算X轴和Z轴距离
        /// </summary>
        public static TrueSync.FP XZDistance(TrueSync.TSVector3 a, TSVector3 b)
        {
            TSVector3 distance = a - b;
            return XZDistance(distance);
        }

        /// <summary>
        /// 计算X轴和Z轴曼哈顿距离
        /// </summary>
        public static TrueSync.FP XZManhDistance(TrueSync.TSVector3 a, TrueSync.TSVector3 b)
        {
            return TrueSync.TSMath.Abs(a.x - b.x) + TrueSync.TSMath.Abs(a.z - b.z);
        }


        /// <summary>
        /// 计算X轴和Z轴上的方向
        /// </summary>
        public static TrueSync.TSVector3 XZDirection(TrueSync.TSVector3 from, TrueSync.TSVector3 to)
        {
            return new TSVector3(to.x - from.x, FP.Zero, to.z - from.z);
        }

        public static int RoundToInt(TrueSync.FP fValue)
        {
            // Goes straight through FP.AsInt, without the Round2Float step used by the float
            // overload.
            return fValue.AsInt();
        }

        public static TSVector3 GetRandomPosInsideRectangle(TSVector3 centerPosition, FP width, FP height)
        {
            TSVector3 temp = TSVector3.zero;
            FP halfWidth = width * FP.Half;
            FP halfHeight = height * FP.Half;

            // Offsets are drawn within half the width on x and half the height on z, centered on
            // zero.
            temp.x = RandomMaker.FrameRandomer.FastRand(-halfWidth, halfWidth);
            temp.z = RandomMaker.FrameRandomer.FastRand(-halfHeight, halfHeight);
            temp += centerPosition;
            // Height is sampled after the center is added, so the terrain is read at the final XZ
            // spot and the center's own y is discarded.
            temp.y = HUSingleton<GridNavManager>.Instance.GetTerrainHeight(temp);
            return temp;
        }

        /// <summary>
        /// Moves each Euler angle by whole turns to within 180 of the reference angle, so angles
        /// either side of 0/360 add up the short way round.
        /// </summary>
        public static TSVector3 EulerNear(TSVector3 euler, TSVector3 reference)
        {
            // Example euler 350 with reference 10: the difference 340 exceeds 180, so euler
            // becomes -10, which may fall outside 0..360.
            for (int i = 0; i < 3; i++)
            {
                while (euler[i] - reference[i] > 180) euler[i] -= 360;
                while (euler[i] - reference[i] < -180) euler[i] += 360;
            }
            return euler;
        }

        /// <summary>
        /// Brings each Euler angle back into 0..360.
        /// </summary>
        public static TSVector3 WrapEuler(TSVector3 euler)
        {
            // Example -30 gives 330 and 720 gives 0; 360 itself maps to 0.
            for (int i = 0; i < 3; i++)
            {
                while (euler[i] >= 360) euler[i] -= 360;
                while (euler[i] < 0) euler[i] += 360;
            }
            return euler;
        }

        #endregion
    }
}
