// Stand-in for small UnityEngine pieces: GUIUtility (clipboard), Graphics (draws nothing), Network and NetworkReachability, SerializeField, TextAnchor.
using System;

namespace UnityEngine
{
    public static class GUIUtility
    {
        // Kept in memory for this run.
        public static string systemCopyBuffer { get; set; } = string.Empty;
    }

    public static class Graphics
    {
        public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer)
        {
        }
    }

    // The legacy networking class: only the local player's address.
    public static class Network
    {
        public static NetworkPlayer player { get { return new NetworkPlayer(); } }
    }

    public struct NetworkPlayer
    {
        public string ipAddress { get { return "127.0.0.1"; } }
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public enum TextAnchor
    {
        UpperLeft = 0,
        MiddleLeft = 3,
        MiddleCenter = 4,
        LowerLeft = 6,
        LowerCenter = 7,
    }
}
