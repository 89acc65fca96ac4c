// Stand-in for UnityEngine's audio (AudioClip, AudioSource, AudioListener): silent; sources keep what is set.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        // Seconds; a blank clip is empty.
        public float length { get; internal set; }
    }

    public class AudioSource : Behaviour
    {
        private bool m_Playing;

        public AudioClip clip { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public float volume { get; set; } = 1f;
        public float time { get; set; }

        // A looping clip plays until stopped; any other clip has ended once its length is up, at once for a blank clip.
        public bool isPlaying
        {
            get { return m_Playing && clip != null && (loop || clip.length > time); }
        }

        public void Play()
        {
            m_Playing = true;
        }

        public void Pause()
        {
            m_Playing = false;
        }

        public void Stop()
        {
            m_Playing = false;
            time = 0f;
        }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }
}
