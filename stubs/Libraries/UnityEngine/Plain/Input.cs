// Stand-in for UnityEngine.Input and KeyCode: no keyboard or mouse; a key is down only in the frame after the host
// presses it, a click is a left press and release in the frame after a test clicks, and the pointer rests at the origin.
namespace UnityEngine
{
    public static class Input
    {
        private static KeyCode s_Pressed;
        private static bool s_Clicked;

        public static Vector3 mousePosition { get { return Vector3.zero; } }

        public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == s_Pressed; }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && s_Clicked; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && s_Clicked; }

        // Stand-in hook, not Unity API: the key is down for the next frame (the host's `key NAME` command).
        public static void PressKey(KeyCode key)
        {
            s_Pressed = key;
        }

        // Stand-in hook, not Unity API: the left button goes down and up within the next frame.
        public static void ClickMouse()
        {
            s_Clicked = true;
        }

        // Called by EngineLoop at the end of each frame.
        internal static void EndFrame()
        {
            s_Pressed = KeyCode.None;
            s_Clicked = false;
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
