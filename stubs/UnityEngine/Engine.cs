// Stand-in for the Unity engine's player loop, time, scenes, coroutines and the small static
// services the scripts call (Application, Debug, PlayerPrefs in memory, Random, Screen). Unity
// can't be had here; a host (the example, the tests) registers the scenes it builds in code and
// drives the loop with Engine.Run.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameLength = 0.05f;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public int frame;
            public double due;
        }

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<KeyValuePair<GameObject, double>> destroys = new List<KeyValuePair<GameObject, double>>();
        internal static double now;
        static int frame;

        static readonly Dictionary<int, string> sceneNames = new Dictionary<int, string>();
        static readonly Dictionary<string, Action<Transform>> sceneBuilders = new Dictionary<string, Action<Transform>>();
        static string pendingScene;

        public static IEnumerable<GameObject> Roots
        {
            get { return roots.ToArray(); }
        }

        public static void AddScene(int buildIndex, string name, Action<Transform> build)
        {
            sceneNames[buildIndex] = name;
            sceneBuilders[name] = build;
        }

        /// <summary>
        /// Loads the scene on the next frame; false when no such scene is registered.
        /// </summary>
        public static bool LoadScene(string name)
        {
            if (name == null || !sceneBuilders.ContainsKey(name))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded: it is not registered");
                return false;
            }
            pendingScene = name;
            return true;
        }

        internal static void LoadScene(int buildIndex)
        {
            sceneNames.TryGetValue(buildIndex, out string name);
            LoadScene(name);
        }

        /// <summary>
        /// Runs the player loop for that many real seconds, in frames of FrameLength.
        /// </summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameLength); i > 0; i--)
                Frame();
        }

        static void Frame()
        {
            frame++;
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                foreach (GameObject root in roots.ToArray())
                    root.DestroyNow();
                var sceneRoot = new GameObject(name);
                sceneRoot.SetActive(false);
                sceneBuilders[name](sceneRoot.transform);
                sceneRoot.SetActive(true);
            }
            // Each frame lasts a fixed FrameLength times timeScale here, unlike Unity, where
            // deltaTime follows the real time each frame took.
            Time.deltaTime = FrameLength * Time.timeScale;
            now += Time.deltaTime;
            foreach (Component component in components.ToArray())
            {
                if (component.live && !component.started)
                {
                    component.started = true;
                    component.Send("Start");
                }
            }
            foreach (Component component in components.ToArray())
            {
                if (component.live && component.started)
                    component.Send("Update");
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (frame >= routine.frame && now >= routine.due - 1e-6 && routines.Remove(routine))
                    Resume(routine);
            }
            // What a destroyed object's OnDisable destroys goes in the same frame.
            KeyValuePair<GameObject, double> due;
            while (!ReferenceEquals((due = destroys.Find(destroy => now >= destroy.Value - 1e-6)).Key, null))
            {
                destroys.Remove(due);
                due.Key.DestroyNow();
            }
        }

        // Runs a coroutine to its next yield: WaitForSeconds waits in game time, anything else a frame.
        internal static void Resume(Routine routine)
        {
            if (!routine.steps.MoveNext())
                return;
            routine.frame = frame + 1;
            routine.due = now + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0f);
            routines.Add(routine);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;

        public static float deltaTime { get; internal set; }

        public static float time
        {
            get { return (float)Engine.now; }
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        public static void LoadLevel(int index)
        {
            Engine.LoadScene(index);
        }

        /// <summary>
        /// Unity closes the player here, and ignores the call in the editor; this stub only prints.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("Application.Quit: the game would close");
        }

        /// <summary>
        /// Unity opens the URL; this stub only prints it.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("Application.OpenURL: the browser would open " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    // Kept in memory for the run; an unset key reads 0.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static int GetInt(string key)
        {
            ints.TryGetValue(key, out int value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static float GetFloat(string key)
        {
            floats.TryGetValue(key, out float value);
            return value;
        }

        public static void SetFloat(string key, float value)
        {
            floats[key] = value;
        }

        /// <summary>
        /// Does nothing in this stub; Unity writes the preferences to storage.
        /// </summary>
        public static void Save()
        {
        }

        public static void DeleteAll()
        {
            ints.Clear();
            floats.Clear();
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        // The max is excluded.
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    // A phone's screen in landscape.
    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 in this stub, while Unity reports the real screen's size.
        /// </summary>
        public static int width
        {
            get { return 1280; }
        }

        public static int height
        {
            get { return 720; }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }
    }
}
