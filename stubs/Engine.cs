// Stands in for the Unity engine's player loop, which can't run here: the stand-in's own class,
// through which the example and the tests play the engine's part.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Builds a scene's objects and sets their fields, as a scene file does.</summary>
        public static Action<string> sceneBuilder;
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        const float step = 0.1f;

        /// <summary>Runs frames for the given seconds, at a fixed step of at most 0.1 s; one frame at least.</summary>
        public static void Run(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Ceiling(seconds / step - 0.001f));
            for (int i = 0; i < frames; i++)
            {
                Frame(seconds / frames);
            }
        }

        /// <summary>Calls OnCollisionEnter on each object, with a Collision that names the other.</summary>
        public static void Contact(GameObject a, GameObject b)
        {
            foreach (MonoBehaviour behaviour in Behaviours(a)) Call(behaviour, "OnCollisionEnter", new Collision(b));
            foreach (MonoBehaviour behaviour in Behaviours(b)) Call(behaviour, "OnCollisionEnter", new Collision(a));
        }

        static void Frame(float seconds)
        {
            Time.unscaledTime += seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Time.timeSinceLevelLoad += Time.deltaTime;

            if (SceneManager.pending != null)
            {
                SceneManager.active = SceneManager.pending;
                SceneManager.pending = null;
                objects.Clear();
                invokes.Clear();
                Time.timeSinceLevelLoad = 0;
                sceneBuilder?.Invoke(SceneManager.active);
            }

            foreach (MonoBehaviour behaviour in ActiveBehaviours())
            {
                if (!behaviour.awoken) { behaviour.awoken = true; Call(behaviour, "Awake"); }
            }
            foreach (MonoBehaviour behaviour in ActiveBehaviours())
            {
                if (!behaviour.started) { behaviour.started = true; Call(behaviour, "Start"); }
            }
            foreach (MonoBehaviour behaviour in ActiveBehaviours())
            {
                if (behaviour.gameObject.activeSelf) Call(behaviour, "Update");
            }
            foreach (var invoke in invokes.ToArray())
            {
                if (invoke.due > Time.timeSinceLevelLoad || !invokes.Remove(invoke)) continue;
                Call(invoke.behaviour, invoke.method);
            }
        }

        static List<MonoBehaviour> ActiveBehaviours()
        {
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
            {
                if (o.activeSelf) found.AddRange(Behaviours(o));
            }
            return found;
        }

        static List<MonoBehaviour> Behaviours(GameObject o)
        {
            return o.components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c);
        }

        /// <summary>Calls a message method by name, public or private; as in Unity, an exception is logged and the frame goes on.</summary>
        static void Call(MonoBehaviour behaviour, string method, params object[] args)
        {
            MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                info?.Invoke(behaviour, info.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}
