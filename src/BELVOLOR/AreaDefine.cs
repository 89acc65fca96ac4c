/*
 * Enums for an area's shape (None, Circular, Rectangle or Unlimited), its target type, which has
 * the single member Self, and its pivot.
 */
using UnityEngine;

namespace BELVOLOR
{
    public enum EAreaType
    {
        None,
        Circular, //圆形
        Rectangle, //矩形
        Unlimited, //无限
    }

    public enum EAreaTargetType
    {
        Self,//自己
    }

    public enum EAreaPivot
    {
        BottomMiddle,
        Center,
        TopMiddle,
    }
}
