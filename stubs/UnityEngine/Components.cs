// Stands in for Unity's state-holding components and assets: AudioSource, AudioClip, Animator, Animation, ParticleSystem, Camera, NavMeshAgent, Sprite, Texture2D.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AudioClip : Object { }

    public sealed class AudioSource : Behaviour
    {
        bool playing;

        public AudioClip clip { get; set; }
        public float pitch { get; set; } = 1f;
        public bool isPlaying => playing && isActiveAndEnabled;

        /// <summary>
        /// Nothing is heard, and isPlaying then stays true until Stop, even with no clip set; Unity
        /// plays the clip and reports false once a non-looping clip ends.
        /// </summary>
        public void Play() => playing = true;
        public void Stop() => playing = false;
        /// <summary>
        /// Both PlayOneShot overloads and PlayClipAtPoint below do nothing here, unlike Unity,
        /// which plays the clip.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }

    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        /// <summary>
        /// Any name is stored and read back; Unity keeps only parameters the controller defines and
        /// warns on others.
        /// </summary>
        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.TryGetValue(name, out int v) ? v : 0;
    }

    public sealed class AnimationClip : Object { }

    [Serializable]
    public sealed class AnimationState
    {
        public string name;
        public AnimationClip clip;
        public float speed = 1f;
    }

    public sealed class Animation : Behaviour
    {
        readonly List<AnimationState> states = new List<AnimationState>();
        string playing;

        public void AddClip(AnimationClip clip, string newName)
        {
            states.RemoveAll(s => s.name == newName);
            states.Add(new AnimationState { name = newName, clip = clip });
        }

        public AnimationState this[string name] => states.Find(s => s.name == name);
        public bool isPlaying => playing != null && isActiveAndEnabled;

        public bool Play() => states.Count > 0 && Play(states[0].name);

        public bool Play(string animation)
        {
            if (this[animation] == null) return false;
            playing = animation;
            return true;
        }

        public void Stop() => playing = null;
    }

    public sealed class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public sealed class Camera : Behaviour
    {
        // The first enabled camera on an active object tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (Camera c in EngineHost.FindObjects<Camera>())
                    if (c.tag == "MainCamera") return c;
                return null;
            }
        }
    }

    // Unity's old NavMeshAgent (namespace UnityEngine): walks straight towards its destination at `speed`, each frame while not stopped.
    public sealed class NavMeshAgent : Behaviour
    {
        bool hasPath;
        Vector3 target;

        public float speed { get; set; } = 3.5f;
        public bool isStopped { get; set; }
        public Vector3 destination { get => hasPath ? target : transform.position; set => SetDestination(value); }

        public bool SetDestination(Vector3 target)
        {
            this.target = target;
            hasPath = true;
            return true;
        }

        public void Stop() => isStopped = true;
        public void Resume() => isStopped = false;

        internal void Step(float dt)
        {
            if (!hasPath || isStopped) return;
            Vector3 to = target - transform.position;
            float step = speed * dt, distance = to.magnitude;
            transform.position = distance <= step ? target : transform.position + to * (step / distance);
        }
    }

    public sealed class Sprite : Object { }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public sealed class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }
}
