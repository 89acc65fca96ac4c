// Stand-in for UnityEngine.Input and KeyCode: no keyboard or mouse; nothing is pressed and the pointer rests at the origin.
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition { get { return Vector3.zero; } }

        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
    }

    public enum KeyCode
    {
        None = 0,
        Tab = 9,
        Escape = 27,
        P = 112,
        R = 114,
        S = 115,
    }
}
