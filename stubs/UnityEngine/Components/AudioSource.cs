// Stand-in for UnityEngine's AudioSource and AudioType: playback settings and state (nothing is heard).
namespace UnityEngine
{
    public enum AudioType { MPEG = 13 }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public float volume { get; set; } = 1;
        public float spatialBlend { get; set; }
        public float minDistance { get; set; } = 1;
        public float maxDistance { get; set; } = 500;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        /// <summary>
        /// Playback starts at once and the delay is ignored, unlike Unity, which waits delay
        /// seconds before playing.
        /// </summary>
        public void PlayDelayed(float delay) => isPlaying = true;
        public void Pause() => isPlaying = false;
        public void Stop() => isPlaying = false;
    }
}
