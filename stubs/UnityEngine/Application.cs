// Stand-in for the Unity engine: Application and RuntimePlatform. The platform is not Android, so
// the Android-only paths are skipped; Quit ends the player loop.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android
    }

    public static class Application
    {
        internal static bool isQuitting;

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.LinuxPlayer; }
        }

        public static void Quit()
        {
            isQuitting = true;
        }
    }
}
