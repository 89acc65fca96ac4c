/*
 * Grows a Rect by delta on each side while keeping its center: a 10x10 rect inflated by (1, 2)
 * becomes 12x14.
 */
using UnityEngine;

namespace BELVOLOR
{
    public static class RectExtensions
    {
        public static UnityEngine.Rect Inflated (this UnityEngine.Rect r , Vector2 delta)
        {
            return new UnityEngine.Rect(r.xMin - delta.x, r.yMin - delta.y, r.width + (delta.x * 2), r.height + (delta.y * 2));
        }
    }
}
