/*
 * Debug-line helpers that draw circles, arcs, crosses and a tangent cone around a circle in the XZ
 * plane with Debug.DrawLine, mapping 2D points through To3D so that y becomes z.
 */
using UnityEngine;

namespace BELVOLOR
{
    public class DrawUtility
    {
        //把数字放到光谱上.
        public static Color Rainbow(float v)
        {
            // Fills red, then green, then blue as v rises: v=0.5 gives (0.5,0,0), v=1.5 gives
            // (1,0.5,0) and v=2.5 gives (1,1,0.5).
            Color c = new Color(v, 0, 0);
            if (c.r > 1)
            {
                c.g = c.r - 1;
                c.r = 1;
            }
            if (c.g > 1)
            {
                c.b = c.g - 1;
                c.g = 1;
            }
            return c;
        }

        public static Vector3 To3D(Vector2 p)
        {
            return new Vector3(p.x, 0, p.y);
        }

        /// <summary>
        /// 画一个圆圈的图形
        /// </summary>
        /// <param name="center">圆心</param>
        /// <param name="radius">半径</param>
        public static void DrawCircle(Vector3 center, float radius, Color col)
        {
            Vector3 initPos = Vector3.zero;
            Vector3 lastPos = Vector3.zero;
            //随着角度偏移获取一个横线的xz坐标，用三角函数计算x，y坐标；
            for (float x = 0; x < Mathf.PI * 2; x += 0.1f)
            {
                // Steps of 0.1 radian give 63 points from 0 to 6.2, and the final line after the
                // loop closes the small gap left before 2π.
                float a = radius * Mathf.Cos(x);
                float b = radius * Mathf.Sin(x);
                Vector3 pos = center + new Vector3(a, 0, b);
                // Only the first sample has x exactly 0, so the first point is stored and no line
                // is drawn to it.
                if (x == 0)
                    initPos = pos;
                else
                    Debug.DrawLine(lastPos, pos, col);

                lastPos = pos;
            }

            //封闭圆圈
            Debug.DrawLine(lastPos, initPos, col);
        }

        public static void DrawCircle(Vector2 _p, float radius, Color col)
        {
            DrawCircle(_p, radius, 0, Mathf.PI * 2f, col);
        }

        public static void DrawCircle(Vector2 _p, float radius, float a0, float a1, Color col)
        {
            Vector3 p = To3D(_p);

            // Shifts a0 down by whole turns until it is not above a1, so the arc always runs
            // counterclockwise from a0; for a0=3 and a1=1, a0 becomes about -3.28.
            while (a0 > a1)
                a0 -= Mathf.PI * 2f;

            Vector3 last = new Vector3(Mathf.Cos(a0) * radius, 0, Mathf.Sin(a0) * radius);
            // 41 samples give 40 segments; the segment drawn at i=0 has zero length.
            for (int i = 0; i <= 40; i++)
            {
                Vector3 next = new Vector3(Mathf.Cos(Mathf.Lerp(a0, a1, i / (float)40)) * radius, 0, Mathf.Sin(Mathf.Lerp(a0, a1, i / (float)40)) * radius);
                Debug.DrawLine(p + last, p + next, col);
                last = next;
            }
        }

        public static void DrawVO(Vector2 circleCenter, float radius, Vector2 origin)
        {
            float ang = Mathf.Atan2((origin - circleCenter).y, (origin - circleCenter).x);

            // Ratio of radius to distance. Its acos is the half-angle to the tangent points, so
            // radius 1 at distance 2 gives about 1.047. When origin lies inside the circle the
            // ratio exceeds 1 and the half-angle is 0.
            float rad = radius / (origin - circleCenter).magnitude;
            float ang2 = rad <= 1 ? Mathf.Abs(Mathf.Acos(rad)) : 0;

            DrawCircle(circleCenter, radius, ang - ang2, ang + ang2, Color.black);

            Vector2 p1 = new Vector2(Mathf.Cos(ang - ang2), Mathf.Sin(ang - ang2)) * radius;
            Vector2 p2 = new Vector2(Mathf.Cos(ang + ang2), Mathf.Sin(ang + ang2)) * radius;

            // Perpendiculars of the two tangent radii, oriented so that each 100-unit ray runs
            // along its tangent line away from origin.
            Vector2 normal = -new Vector2(-p1.y, p1.x);
            Vector2 normal2 = new Vector2(-p2.y, p2.x);

            p1 += circleCenter;
            p2 += circleCenter;

            Debug.DrawRay(To3D(p1), To3D(normal).normalized * 100, Color.black);
            Debug.DrawRay(To3D(p2), To3D(normal2).normalized * 100, Color.black);
        }


        //画一个十字.
        public static void DrawCross(Vector2 p, float size = 1)
        {
            DrawCross(p, Color.white, size);
        }
        //画一个十字.
        public static void DrawCross(Vector2 p, Color col, float size = 1)
        {
            // Halved so each arm reaches size/2 from p and the whole cross is size wide along
            // world X and Z.
            size *= 0.5f;
            Debug.DrawLine(new Vector3(p.x, 0, p.y) - Vector3.right * size, new Vector3(p.x, 0, p.y) + Vector3.right * size, col);
            Debug.DrawLine(new Vector3(p.x, 0, p.y) - Vector3.forward * size, new Vector3(p.x, 0, p.y) + Vector3.forward * size, col);
        }
    }
}
