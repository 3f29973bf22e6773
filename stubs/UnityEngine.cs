// A plain stand-in for the Unity engine, which no registry serves: what the scripts and the example call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    internal static List<GameObject> all = new();
    internal List<Component> components = new();
    internal bool started;
    public string tag;
    public bool activeInHierarchy { get; private set; } = true;

    /// <summary>
    /// The argument sets the tag in this stub, while Unity's constructor takes a name instead.
    /// </summary>
    public GameObject(string tag = "")
    {
        this.tag = tag;
        all.Add(this);
    }

    public void SetActive(bool value) => activeInHierarchy = value;

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.activeInHierarchy && g.tag == tag);

    public void SendMessage(string methodName, params object[] args)
    {
        foreach (var script in components.OfType<MonoBehaviour>())
        {
            script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(script, args);
        }
    }
}

public class Component
{
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public static T FindObjectOfType<T>() => GameObject.all.SelectMany(g => g.components).OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);
}

public class Collider : Component { }

public class AudioClip { }

public class AudioSource : Component
{
    public float pitch;

    /// <summary>
    /// Plays nothing in this stub, unlike Unity, which plays the clip.
    /// </summary>
    public void PlayOneShot(AudioClip clip) { }
}

public record WaitForSeconds(float seconds);

public static class Time
{
    public static float timeScale = 1.0f;
    public static float time;
}

public static class Input
{
    internal static bool mouseDown;

    public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
}

public static class Random
{
    /// <summary>
    /// The max is excluded here, unlike Unity's float Range, which can return it.
    /// </summary>
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Engine
{
    internal static List<(IEnumerator routine, float due)> waiting = new();

    internal static void Run(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            waiting.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }
    }

    // Start once, then Update, then the coroutines whose wait ran out.
    public static void Frame(float deltaTime = 0.1f, bool click = false)
    {
        Time.time += deltaTime * Time.timeScale;
        Input.mouseDown = click;
        var objects = GameObject.all.FindAll(g => g.activeInHierarchy);
        objects.FindAll(g => !g.started).ForEach(g => { g.started = true; g.SendMessage("Start"); });
        objects.ForEach(g => g.SendMessage("Update"));
        foreach (var due in waiting.FindAll(w => w.due <= Time.time))
        {
            waiting.Remove(due);
            Run(due.routine);
        }
        Input.mouseDown = false;
    }
}
