// Stand-in for UnityEngine's ParticleSystem: play state over Time; alive while emitting or while its last particles live.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        bool playing, awake;
        float playedAt, stoppedAt;

        public bool loop { get; set; } = true;
        public float duration { get; set; } = 5;
        public float startLifetime { get; set; } = 5;
        public float startSize { get; set; } = 1;
        public bool enableEmission { get; set; } = true;

        ParticleSystem[] Systems(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };

        // When emission ends: at Stop, or after duration for a system that doesn't loop.
        float EmitEnd()
        {
            float end = playing ? float.PositiveInfinity : stoppedAt;
            return loop ? end : System.Math.Min(end, playedAt + duration);
        }

        public void Play(bool withChildren = true)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                if (!ps.playing || Time.time >= ps.EmitEnd())
                {
                    ps.playing = true;
                    ps.playedAt = Time.time;
                }
            }
        }

        // Plays each time its object becomes active, as a system that plays on awake does.
        internal void Wake()
        {
            bool on = gameObject.activeInHierarchy;
            if (on && !awake)
            {
                Play(false);
            }
            awake = on;
        }

        public void Stop(bool withChildren = true)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                if (ps.playing)
                {
                    ps.stoppedAt = Time.time;
                    ps.playing = false;
                }
            }
        }

        public bool IsAlive(bool withChildren = true) =>
            System.Array.Exists(Systems(withChildren), ps => (ps.playing || ps.stoppedAt > ps.playedAt) && Time.time < ps.EmitEnd() + ps.startLifetime);
    }
}
