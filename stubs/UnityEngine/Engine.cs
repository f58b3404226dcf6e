// A stand-in for the Unity engine: the host's part. It builds a scene through the host's own code
// and runs frames as Unity does; the state is static, one scene at a time.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static double time, realtime;
        internal static string scene, pending;
        static Action<string> build;

        // A fresh start: no saved values, the game unpaused, then the named scene built by builder,
        // which SceneManager.LoadScene calls again.
        public static void Open(string sceneName, Action<string> builder)
        {
            build = builder;
            PlayerPrefs.saved.Clear();
            Time.timeScale = 1;
            time = realtime = 0;
            Load(sceneName);
        }

        static void Load(string sceneName)
        {
            objects.Clear();
            scene = sceneName;
            pending = null;
            build(sceneName);
        }

        // One frame of the given length. The key and the touch last for this frame only.
        public static void Frame(float seconds, KeyCode key = KeyCode.None, Touch? touch = null)
        {
            if (pending != null) Load(pending);
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            realtime += seconds;
            Input.key = key;
            Input.touches = touch.HasValue ? new[] { touch.Value } : new Touch[0];
            if (touch.HasValue) Input.mousePosition = touch.Value.position;

            foreach (MonoBehaviour b in Live<MonoBehaviour>())
                if (b.enabled && !b.started)
                {
                    b.started = true;
                    b.Call("Start");
                }
            foreach (MonoBehaviour b in Live<MonoBehaviour>())
                if (b.enabled && b.started) b.Call("Update");
            foreach (ParticleSystem p in Live<ParticleSystem>())
                if (p.isPlaying) p.time += Time.deltaTime;
            foreach (MonoBehaviour b in Live<MonoBehaviour>())
                b.ResumeCoroutines();

            Input.key = KeyCode.None;
            Input.touches = new Touch[0];
        }

        // Skips what is destroyed while the frame runs.
        static IEnumerable<T> Live<T>() where T : Component =>
            objects.ToList().SelectMany(g => g.components.OfType<T>().ToList()).Where(c => c.alive);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Engine.scene };

        // As in Unity, the scene is loaded at the start of the next frame.
        public static void LoadScene(string sceneName) => Engine.pending = sceneName;
    }
}
