// Stand-in for the Unity engine: sound clips, sources that play them on the real clock, and the listener.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; private set; }

        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool playOnAwake = true;
        public float time;
        public bool isPlaying { get; private set; }

        void Awake()
        {
            if (playOnAwake && enabled) Play();
        }

        /// <summary>
        /// Plays from the time kept, or from the start after a stop.
        /// </summary>
        public void Play()
        {
            if (clip != null) isPlaying = true;
        }

        public void Pause() { isPlaying = false; }

        /// <summary>
        /// Moves on with unscaled time while playing, and stops at the clip's end.
        /// </summary>
        internal void Advance(float seconds)
        {
            if (!isPlaying || !enabled) return;
            time += seconds;
            if (time >= clip.length)
            {
                isPlaying = false;
                time = 0;
            }
        }

        public override string ToString()
        {
            return base.ToString() + (isPlaying ? " playing" : " stopped") + " at " + time.ToString("0.##") + " s";
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}
