// Stand-in for the Unity engine: the keyboard, fed one key a frame by whoever runs the frames.
// A key is down in the frame it is pressed and held until the next key is pressed.
namespace UnityEngine
{
    public static class Input
    {
        static KeyCode held = KeyCode.None;
        static bool down;

        public static void Press(KeyCode key)
        {
            held = key;
            down = true;
        }

        public static void EndFrame()
        {
            down = false;
        }

        public static bool GetKey(KeyCode key)
        {
            // Unity instead reports only keys physically held.
            return key == held;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down && GetKey(key);
        }
    }
}
