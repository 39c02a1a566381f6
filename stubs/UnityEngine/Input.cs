// Stand-in for UnityEngine.Input: the key pressed this frame, fed by the host (the Player's "key" line).
namespace UnityEngine
{
    public enum KeyCode { Escape, Space, F1, F2, F3, Menu }

    public static class Input
    {
        static KeyCode s_Key;
        static int s_Frame = -1;

        public static bool GetKeyDown(KeyCode key) { return key == s_Key && Time.frameCount == s_Frame; }

        // Host side (no Unity counterpart): the key is down during the next frame.
        public static void PressKey(KeyCode key) { s_Key = key; s_Frame = Time.frameCount + 1; }
    }
}
