// Stand-in for the Unity engine: AudioListener, AudioClip and AudioSource. Nothing is heard: the
// clips are blank placeholders, so a source that does not loop has finished as soon as it plays.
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
        private bool _isPlaying;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool loop { get; set; }

        public bool isPlaying
        {
            get { return _isPlaying && loop; }
        }

        public void Play()
        {
            _isPlaying = true;
        }

        public void Stop()
        {
            _isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1)
        {
        }
    }
}
