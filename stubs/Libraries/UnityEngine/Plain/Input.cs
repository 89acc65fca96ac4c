// Stand-in for UnityEngine.Input and KeyCode: no keyboard or mouse; a key is down only in the frame after the host
// presses it, and the pointer rests at the origin.
namespace UnityEngine
{
    public static class Input
    {
        private static KeyCode s_Pressed;

        public static Vector3 mousePosition { get { return Vector3.zero; } }

        public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == s_Pressed; }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }

        // Stand-in hook, not Unity API: the key is down for the next frame (the host's `key NAME` command).
        public static void PressKey(KeyCode key)
        {
            s_Pressed = key;
        }

        // Called by EngineLoop at the end of each frame.
        internal static void EndFrame()
        {
            s_Pressed = KeyCode.None;
        }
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
