// Stand-in for the Unity engine and the Google Analytics client.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        /// <summary>
        /// Searches every object by name, not only children as Unity does, and throws when none
        /// matches where Unity gives null.
        /// </summary>
        public Transform FindChild(string name) => GameObject.Find(name).transform;
    }

    public class GameObject
    {
        static List<GameObject> all = new();
        List<Component> components = new();
        public string name;
        public Transform transform;

        public GameObject(string name)
        {
            all.Add(this);
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public static GameObject Find(string name) => all.Find(o => o.name == name);
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component
        {
            var component = Activator.CreateInstance<T>();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Only logs; unlike Unity, the object's active state stays unchanged.
        /// </summary>
        public void SetActive(bool value) => Debug.Log(name + (value ? " shown" : " hidden"));
    }

    public class CanvasGroup : Component
    {
        public bool interactable = true;
    }

    public class WaitForSeconds(float seconds)
    {
        public float seconds = seconds;
    }

    public class MonoBehaviour : Component
    {
        static PriorityQueue<Action, float> due = new();
        public static float time;

        public void StartCoroutine(IEnumerator routine)
        {
            // Every yielded value is cast to WaitForSeconds, so yield return null, which Unity
            // allows, throws here.
            void Step() { if (routine.MoveNext()) due.Enqueue(Step, time + ((WaitForSeconds)routine.Current).seconds); }
            Step();
        }

        public void Invoke(string method, float delay)
        {
            due.Enqueue(() => GetType().GetMethod(method, Instance | Public | NonPublic).Invoke(this, null), time + delay);
        }

        public static void Advance(float seconds)
        {
            float end = time + seconds;
            while (due.TryPeek(out _, out time) && time <= end) due.Dequeue()();
            time = end;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine($"{MonoBehaviour.time:0.0} {message}");
    }

    public static class Application
    {
        public static void Quit() => Debug.Log("Quit");
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int index) => Debug.Log($"Scene {index} loaded");
    }
}

public class GoogleAnalytics : Singleton<GoogleAnalytics>
{
    public void LogEvent(string category, string action) => UnityEngine.Debug.Log($"{category}: {action}");
}
