// Stand-in for the Unity engine: the keyboard; the host holds one key for a frame.
namespace UnityEngine
{
    public static class Input
    {
        internal static KeyCode held;

        public static bool GetKey(KeyCode key)
        {
            return held == key;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return held == key;
        }
    }
}
