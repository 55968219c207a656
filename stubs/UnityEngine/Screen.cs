// Stand-in for the Unity engine: Screen. One pixel is one point of the game's 512 x 320 design.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width
        {
            get { return 512; }
        }

        public static int height
        {
            get { return 320; }
        }
    }
}
