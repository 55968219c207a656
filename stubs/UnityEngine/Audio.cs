// Stand-in for the Unity engine: AudioListener, AudioClip and AudioSource. Nothing is heard: the
// clips are blank placeholders.
namespace UnityEngine
{
    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool loop { get; set; }

        public void Play()
        {
        }

        public void Stop()
        {
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1)
        {
        }
    }
}
