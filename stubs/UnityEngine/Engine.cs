// Stand-in for the Unity engine: the frame loop, scene loading, time, input, Random and Debug.
// Engine is the stand-in's own handle for the example and the tests: it holds the keys, knows
// the code that makes each scene's objects and runs one frame at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode
    {
        W, A, S, D, Space, F1, F2, F3, F4, Alpha1, LeftShift
    }

    public static class Engine
    {
        // The code that makes each scene's objects, by scene name.
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        // The keys held down while frames run.
        public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();

        public static string Scene { get; private set; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroyQueue = new List<GameObject>();
        internal static string sceneToLoad;

        // A fresh start: every object goes, kept ones too, the clock and keys are reset and the
        // scene is made.
        public static void Begin(string scene)
        {
            foreach (GameObject obj in objects.ToArray())
            {
                Remove(obj);
            }
            destroyQueue.Clear();
            Keys.Clear();
            Time.time = 0;
            Load(scene);
        }

        // One frame in the engine's order; a slow frame takes longer than the usual 1/60 s.
        public static void Frame(float seconds = 1f / 60f)
        {
            Time.deltaTime = seconds;
            Time.time += Time.deltaTime;
            Physics.Step();
            foreach (MonoBehaviour script in Active<MonoBehaviour>().Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (MonoBehaviour script in Active<MonoBehaviour>())
            {
                Send(script, "Update");
            }
            foreach (MonoBehaviour script in Active<MonoBehaviour>())
            {
                Send(script, "LateUpdate");
            }
            foreach (GameObject obj in destroyQueue)
            {
                Remove(obj);
            }
            destroyQueue.Clear();
            if (sceneToLoad != null)
            {
                string scene = sceneToLoad;
                foreach (GameObject obj in objects.ToArray())
                {
                    Transform root = obj.transform;
                    while (root.parent != null)
                    {
                        root = root.parent;
                    }
                    if (!root.gameObject.kept)
                    {
                        Remove(obj);
                    }
                }
                Load(scene);
            }
        }

        private static void Load(string scene)
        {
            sceneToLoad = null;
            Scene = scene;
            Scenes[scene]();
        }

        internal static List<T> Active<T>() where T : Component
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
        }

        internal static void Remove(GameObject obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            foreach (Transform child in obj.transform.children.ToArray())
            {
                Remove(child.gameObject);
            }
            obj.transform.parent = null;
            obj.destroyed = obj.transform.destroyed = true;
            foreach (Component component in obj.components)
            {
                component.destroyed = true;
            }
            objects.Remove(obj);
        }

        // Messages reach private methods by name; a destroyed script gets none.
        internal static void Send(Component target, string message, object argument = null)
        {
            if (target == null)
            {
                return;
            }
            MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return;
            }
            object[] arguments = method.GetParameters().Length == 0 ? null : new[] { argument };
            method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; } = 1f / 60f;
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key)
        {
            return Engine.Keys.Contains(key);
        }

        // The engine's default axes: Horizontal = D - A, Vertical = W - S, Jump = Space.
        public static float GetAxisRaw(string axisName)
        {
            switch (axisName)
            {
                case "Horizontal":
                    return Axis(KeyCode.D) - Axis(KeyCode.A);
                case "Vertical":
                    return Axis(KeyCode.W) - Axis(KeyCode.S);
                case "Jump":
                    return Axis(KeyCode.Space);
                default:
                    throw new ArgumentException("Input axis " + axisName + " is not set up");
            }
        }

        private static float Axis(KeyCode key)
        {
            return GetKey(key) ? 1 : 0;
        }
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        // Uniform in [0, 1).
        public static float value => generator.Next(1 << 24) / (float)(1 << 24);
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // As in the engine, the load happens at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            Engine.sceneToLoad = sceneName;
        }
    }
}
