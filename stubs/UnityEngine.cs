// Stands in for the Unity engine, which can't run here: only what the scripts call, not a rebuild.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        public string tag;
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Unity's GameObject constructor takes component types after the name, not a tag. In this
        /// stub the second argument sets the tag, and every new object joins Engine.objects.
        /// </summary>
        public GameObject(string name, string tag = "Untagged")
        {
            this.name = name;
            this.tag = tag;
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            // In this stub only the flag flips; Unity also calls OnEnable or OnDisable on the
            // object's behaviours.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unity calls Awake at once when a behaviour is added to an active object; this stub
            // leaves Awake and Start to the next Engine frame.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component component in components)
            {
                if (component is T found) return found;
            }
            return null;
        }

        /// <summary>Finds an active object of the loaded scene only, as Unity does.</summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.activeSelf && o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        /// <summary>Calls the method by name after the given seconds of scaled time.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Time.timeSinceLevelLoad + time));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        /// <summary>
        /// This stub never plays on Awake whatever this flag says, while Unity starts the assigned
        /// clip when the source awakes with it set.
        /// </summary>
        public bool playOnAwake = true;
        float playedAt;
        AudioClip played;

        public void Play()
        {
            played = clip;
            playedAt = Time.unscaledTime;
        }

        /// <summary>True for the clip's length after Play, counted in unscaled time.</summary>
        public bool isPlaying
        {
            get { return played != null && played == clip && Time.unscaledTime < playedAt + played.length; }
        }
    }

    public class RectTransform : Component
    {
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>Moves current towards target by at most maxDistanceDelta, reaching it exactly.</summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
            float distance = MathF.Sqrt(dx * dx + dy * dy + dz * dz);
            if (distance <= maxDistanceDelta || distance == 0) return target;
            float part = maxDistanceDelta / distance;
            return new Vector3(current.x + dx * part, current.y + dy * part, current.z + dz * part);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>Both follow the time scale.</summary>
        public static float deltaTime, timeSinceLevelLoad;
        public static float unscaledTime;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Resources
    {
        /// <summary>Loads Resources/path.wav beside the program as a clip; null where there is none.</summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".wav");
            if (!File.Exists(file)) return null;
            byte[] wav = File.ReadAllBytes(file);
            int byteRate = 0, dataSize = 0;
            for (int at = 12; at + 8 <= wav.Length; at += 8 + BitConverter.ToInt32(wav, at + 4))
            {
                string chunk = Encoding.ASCII.GetString(wav, at, 4);
                if (chunk == "fmt ") byteRate = BitConverter.ToInt32(wav, at + 16);
                if (chunk == "data") dataSize = BitConverter.ToInt32(wav, at + 4);
            }
            return new AudioClip { name = path, length = (float)dataSize / byteRate };
        }
    }

    /// <summary>Prints what was asked and keeps it for a caller to read.</summary>
    public static class Application
    {
        public static bool quitCalled;
        public static readonly List<string> openedURLs = new List<string>();

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            // Unity's Quit ends the player; this stub only logs and sets the flag that the
            // example's loop reads.
            quitCalled = true;
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL " + url);
            openedURLs.Add(url);
        }
    }

    public class Collision
    {
        public GameObject gameObject { get; }

        internal Collision(GameObject other)
        {
            gameObject = other;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static string active = "", pending;

        public static Scene GetActiveScene()
        {
            return new Scene { name = active };
        }

        /// <summary>Takes effect at the start of the next frame, as in Unity.</summary>
        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
        }
    }
}
