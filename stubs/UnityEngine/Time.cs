// Stand-in for the Unity engine: Time, set by the player loop each frame.
namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Seconds since the last frame.
        /// </summary>
        public static float deltaTime { get; internal set; }

        /// <summary>
        /// Seconds from the first frame to the start of this one.
        /// </summary>
        public static float time { get; internal set; }
    }
}
