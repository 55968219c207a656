// Stand-in for the Unity engine: MonoBehaviour. Each one registers with the player loop, which
// calls its parameterless Start once and then its Update every frame.
namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool isStarted;

        public MonoBehaviour()
        {
            PlayerLoop.Register(this);
        }
    }
}
