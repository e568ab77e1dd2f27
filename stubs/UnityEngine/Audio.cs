// Stand-in for the Unity engine (written from the game's calls): audio components holding their
// settings and play state; no sound is made.
namespace UnityEngine
{
    public enum AudioRolloffMode
    {
        Logarithmic
    }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool ignoreListenerVolume { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public AudioRolloffMode rolloffMode { get; set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public static class AudioListener
    {
        // 全局音量
        public static float volume { get; set; } = 1f;
    }
}
