// Stand-in for the Unity engine, which can't run here: only the members that the game calls, and
// the player loop that the start (example/) drives one frame at a time. Nothing is drawn and
// there is no physics; the start delivers clicks, shots and goals as messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Component { }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class GameObject
    {
        // The objects of the loaded scene.
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string name, tag = "Untagged";
        public Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(o => o.activeSelf && o.tag == tag);

        public void SendMessage(string methodName, object value = null)
        {
            var receivers = components.OfType<MonoBehaviour>().Where(b => b.Method(methodName) != null).ToList();
            receivers.ForEach(b => b.Call(methodName, value));
            if (receivers.Count == 0)
            {
                Debug.Log("SendMessage " + methodName + " has no receiver!");
            }
        }
    }

    public class Coroutine
    {
        internal IEnumerator routine;
        internal decimal resumeAt;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        readonly List<Coroutine> coroutines = new List<Coroutine>();
        readonly List<(string method, decimal at)> invokes = new List<(string, decimal)>();

        internal MethodInfo Method(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        internal object Call(string name, object value = null)
        {
            MethodInfo method = Method(name);
            return method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }

        public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Call(methodName));

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        // Only the very iterator that was started is stopped; a new iterator of the same method is not.
        public void StopCoroutine(IEnumerator routine) => coroutines.RemoveAll(c => c.routine == routine);

        public void StopAllCoroutines() => coroutines.Clear();

        public void Invoke(string methodName, float time) => invokes.Add((methodName, Time.now + (decimal)time));

        // Runs the coroutine up to its next yield. One stopped meanwhile, even by itself, is not resumed.
        void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                coroutines.Remove(coroutine);
            }
            else
            {
                coroutine.resumeAt = Time.now + (decimal)((coroutine.routine.Current as WaitForSeconds)?.seconds ?? 0);
            }
        }

        internal void RunDue()
        {
            foreach (Coroutine coroutine in coroutines.ToList())
            {
                if (coroutines.Contains(coroutine) && coroutine.resumeAt <= Time.now)
                {
                    Step(coroutine);
                }
            }
            foreach (var invoke in invokes.ToList())
            {
                if (invoke.at <= Time.now)
                {
                    invokes.Remove(invoke);
                    Call(invoke.method);
                }
            }
        }
    }

    public static class PlayerLoop
    {
        // One frame of the given length: Start for new behaviours, Update, then the coroutines and
        // invokes that are due. A scene that was loaded meanwhile leaves at the end of the frame.
        public static void Frame(float seconds)
        {
            Time.now += (decimal)seconds * (decimal)Time.timeScale;
            foreach (MonoBehaviour behaviour in Active().Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            Active().ForEach(b => b.Call("Update"));
            Active().ForEach(b => b.RunDue());
            if (SceneManager.sceneToBuild != null)
            {
                GameObject.scene.Clear();
            }
        }

        static List<MonoBehaviour> Active() => GameObject.scene.Where(o => o.activeSelf)
            .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
    }

    public static class Time
    {
        public static float timeScale = 1;
        // The game clock, scaled by timeScale; decimal, so that frames of 0.02 s add up exactly.
        internal static decimal now;
    }

    public static class PlayerPrefs
    {
        // Kept in memory only; the start lists them.
        public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

        public static int GetInt(string key) => saved.TryGetValue(key, out object value) && value is int i ? i : 0;
        public static void SetInt(string key, int value) => saved[key] = value;
        public static string GetString(string key) => saved.TryGetValue(key, out object value) && value is string s ? s : "";
        public static void SetString(string key, string value) => saved[key] = value;
        public static void DeleteAll() => saved.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public class Animator : Behaviour
    {
        public float speed = 1;
        public string state;
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void Play(string stateName, int layer, float normalizedTime) => state = stateName;
        public void StopPlayback() => state = null;
        public void SetBool(string name, bool value) => bools[name] = value;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public void PlayOneShot(AudioClip clip) => Debug.Log("sound: one shot at volume " + volume);
    }

    // Blank placeholders: there is no art or sound here.
    public class AudioClip { }
    public class Material { }

    public class Collider : Component { }

    public class LocalUser
    {
        public bool authenticated => false;
    }

    // Nobody signs in here.
    public static class Social
    {
        public static readonly LocalUser localUser = new LocalUser();
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene asked for; the player loop clears the current one at the end of the frame and
        // the start builds this one.
        public static string sceneToBuild;

        public static void LoadScene(string sceneName) => sceneToBuild = sceneName;
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) =>
            Debug.Log("analytics: " + customEventName + " " + string.Join(", ", eventData));
    }
}
