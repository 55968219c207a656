// Stand-in for the Unity engine: Input, Touch, TouchPhase and KeyCode. The player loop sets the
// touches and the key pressed for one frame at a time.
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape,
        Menu
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public int fingerId;
        /// <summary>
        /// In screen pixels, origin at the bottom left.
        /// </summary>
        public Vector2 position;
        public Vector2 deltaPosition;
        public float deltaTime;
        public int tapCount;
        public TouchPhase phase;
    }

    public static class Input
    {
        internal static readonly Touch[] NO_TOUCHES = new Touch[0];

        internal static KeyCode? keyDown;

        public static Touch[] touches { get; internal set; } = NO_TOUCHES;

        /// <summary>
        /// True only in the frame in which the key went down.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }
}
