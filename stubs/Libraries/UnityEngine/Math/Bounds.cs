// Stand-in for UnityEngine.Bounds: only held in a field (DecalView).
namespace UnityEngine
{
    public struct Bounds
    {
    }
}
