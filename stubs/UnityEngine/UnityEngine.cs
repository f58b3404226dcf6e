// A stand-in for the Unity engine, which can't run here: only the members that the game's scripts
// call, doing their work in the plainest way. Engine.cs holds the host's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal virtual bool alive => true;

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => a is null || !a.alive ? b is null || !b.alive : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Removal here is immediate, unlike Unity, which delays destruction until after the
        /// current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject g) Engine.objects.Remove(g);
            else if (obj is Component c) c.gameObject.components.Remove(c);
        }
    }

    public class GameObject : Object
    {
        public string name;
        internal readonly List<Component> components = new List<Component>();
        internal override bool alive => Engine.objects.Contains(this);
        public Transform transform { get; }
        public GameObject gameObject => alive ? this : throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name) => Engine.objects.Find(g => g.name == name);

        /// <summary>
        /// No Awake or OnEnable runs here, unlike Unity's AddComponent; Start waits for the next
        /// Engine.Frame.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal override bool alive => gameObject.alive && gameObject.components.Contains(this);
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => (T)gameObject.GetComponent(typeof(T));
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        readonly List<(IEnumerator routine, bool realtime, double resumeAt)> coroutines = new List<(IEnumerator, bool, double)>();

        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Call(methodName));

        // Calls a method of the script by name, as Unity calls Start and Update.
        internal object Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);

        // Runs at once up to the first yield; Engine.Frame resumes it after Update.
        public void StartCoroutine(IEnumerator routine)
        {
            // A routine that yields null or no wait and is started during Update resumes in the
            // same frame's ResumeCoroutines, unlike Unity, which resumes it in the next frame.
            if (routine.MoveNext())
                coroutines.Add(routine.Current is WaitForSecondsRealtime r ? (routine, true, Engine.realtime + r.seconds)
                    : (routine, false, Engine.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        internal void ResumeCoroutines()
        {
            foreach (var c in coroutines.ToList())
                if (c.resumeAt <= (c.realtime ? Engine.realtime : Engine.time))
                {
                    coroutines.Remove(c);
                    StartCoroutine(c.routine);
                }
        }

        public static void print(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float seconds) => this.seconds = seconds;
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        internal static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 gap = target - current;
            float distance = MathF.Sqrt(Dot(gap, gap));
            return distance <= maxDistanceDelta ? target : current + gap * (maxDistanceDelta / distance);
        }

        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public struct Plane
    {
        readonly Vector3 normal, point;
        public Plane(Vector3 inNormal, Vector3 inPoint) { normal = inNormal; point = inPoint; }

        // False when the ray runs along the plane or away from it.
        public bool Raycast(Ray ray, out float enter)
        {
            float along = Vector3.Dot(ray.direction, normal);
            enter = along == 0 ? 0 : Vector3.Dot(point - ray.origin, normal) / along;
            return enter > 0;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Any object with a Camera counts here, unlike Unity, which takes the first enabled camera
        /// tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.objects.Select(g => g.GetComponent(typeof(Camera))).OfType<Camera>().FirstOrDefault();

        // The camera looks straight down; the screen is 800 by 600 pixels at 100 pixels a unit, its
        // centre above the camera.
        public Ray ScreenPointToRay(Vector3 pos) =>
            new Ray(transform.position + new Vector3((pos.x - 400) / 100, 0, (pos.y - 300) / 100), new Vector3(0, -1, 0));
    }

    public enum KeyCode { None, Space }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector3 position;
    }

    public static class Input
    {
        internal static KeyCode key;
        internal static Touch[] touches = new Touch[0];
        public static bool GetKeyDown(KeyCode k) => k != KeyCode.None && k == key;
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        public static Vector3 mousePosition { get; internal set; }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory, cleared by Engine.Open, unlike Unity, which keeps them
        /// between runs.
        /// </summary>
        internal static readonly Dictionary<string, int> saved = new Dictionary<string, int>();
        public static int GetInt(string key) => saved.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => saved[key] = value;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public bool loop, playOnAwake;
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    // It plays from the start, as Unity's play on awake does; time is how far it has run, and
    // Engine.Frame moves it on by the scaled frame time while it plays.
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; } = true;
        public float time;
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
        public void Stop() { isPlaying = false; time = 0; }

        /// <summary>
        /// isPlaying is left unchanged here, unlike Unity, whose Simulate pauses the system
        /// afterward.
        /// </summary>
        public void Simulate(float t, bool withChildren, bool restart)
        {
            if (restart) time = 0;
            time += t;
        }
    }

    public class Animator : Behaviour
    {
        public string state { get; private set; }
        public void Play(string stateName) => state = stateName;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
