// Stand-in for the TrueSync fork's TrueSyncExtensions: conversions between TrueSync and UnityEngine types.
// Global namespace: callers use these without importing TrueSync.
using TrueSync;
using UnityEngine;

public static class TrueSyncExtensions
{
    public static Vector3 ToVector(this TSVector3 v)
    {
        return new Vector3(v.x.AsFloat(), v.y.AsFloat(), v.z.AsFloat());
    }

    public static Quaternion ToQuaternion(this TSQuaternion q)
    {
        return new Quaternion(q.x.AsFloat(), q.y.AsFloat(), q.z.AsFloat(), q.w.AsFloat());
    }

    public static TSVector3 ToTSVector(this Vector3 v)
    {
        return new TSVector3(v.x, v.y, v.z);
    }

    public static TSQuaternion ToTSQuaternion(this Quaternion q)
    {
        return new TSQuaternion(q.x, q.y, q.z, q.w);
    }

    public static FP AsFP(this float value)
    {
        return value;
    }

    public static FP AsFP(this int value)
    {
        return value;
    }

    public static bool IsZero(this TSVector3 v)
    {
        return v.x == FP.Zero && v.y == FP.Zero && v.z == FP.Zero;
    }

    // each component within 0.0001 of the shown vector's
    public static bool IsEqual(this TSVector3 a, Vector3 b)
    {
        return System.Math.Abs(a.x.AsFloat() - b.x) <= 0.0001f
            && System.Math.Abs(a.y.AsFloat() - b.y) <= 0.0001f
            && System.Math.Abs(a.z.AsFloat() - b.z) <= 0.0001f;
    }

    public static string ToStringFormat(this TSVector3 v)
    {
        return string.Format("({0:F3}, {1:F3}, {2:F3})", v.x.AsFloat(), v.y.AsFloat(), v.z.AsFloat());
    }
}
