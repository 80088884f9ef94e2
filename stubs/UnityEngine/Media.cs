// Stand-in for Unity's sound, particles and legacy animation: each holds its state (clip, loop,
// isPlaying, the animation playing) and plays nothing.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float pitch = 1f;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; }
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { Play(); }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play(bool withChildren) { isPlaying = true; }
    }

    public class AnimationClip : Object
    {
    }

    public class Animation : Behaviour
    {
        /// <summary>The animation playing, and the one queued to follow it.</summary>
        public string playing, queued;
        public void CrossFade(string animation) { playing = animation; queued = null; }
        public void CrossFadeQueued(string animation) { queued = animation; }
    }
}
