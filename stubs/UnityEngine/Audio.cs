// Stand-in for the Unity engine (it can't run here): sound and particles, written to the log.
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Component
    {
        public bool mute;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Log("sound: " + name + " plays");
        }

        public void Pause()
        {
            isPlaying = false;
            Engine.Log("sound: " + name + " paused");
        }

        public void PlayOneShot(AudioClip clip, float volume) => Engine.Log("sound: " + clip + " once on " + name);
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => Engine.Log("sound: " + clip + " at " + position);
    }

    public static class AudioListener
    {
        static bool paused;
        public static bool pause
        {
            get => paused;
            set => Engine.Log("sound: listener " + ((paused = value) ? "paused" : "on"));
        }
    }

    public class ParticleSystem : Component
    {
        /// <summary>How long the particles stay alive after Play.</summary>
        public float duration = 1;
        double aliveUntil = double.MinValue;
        public bool enableEmission = true;

        /// <summary>
        /// Play() with no argument starts only this system here, while Unity's Play() also starts
        /// the child systems.
        /// </summary>
        public void Play()
        {
            aliveUntil = Time.time + duration;
            Engine.Log("particles: " + name + " play");
        }

        public void Play(bool withChildren)
        {
            foreach (var p in Systems(withChildren)) p.Play();
        }

        public bool IsAlive(bool withChildren) => Systems(withChildren).Any(p => Time.time < p.aliveUntil);

        ParticleSystem[] Systems(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this };
    }
}
