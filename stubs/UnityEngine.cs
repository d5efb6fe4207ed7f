// Stand-in for the Unity engine: what the game and the example call. Engine is its loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> live = new();
    internal static List<Timer> timers = new();

    internal static void Call(Component c, string name, object value = null)
    {
        var m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        // A name with no such method is skipped quietly, where Unity's SendMessage logs an error
        // by default.
        m?.Invoke(c, m.GetParameters().Length > 0 ? new[] { value } : null);
    }

    // One fixed step of 0.02 s, none while the time scale is 0.
    public static void Step()
    {
        if (Time.timeScale == 0) return;
        Time.steps++;
        foreach (var c in live.Where(g => g.activeSelf).SelectMany(g => g.components).ToList()) Call(c, "FixedUpdate");
        foreach (var t in timers.Where(t => t.at <= Time.time + 1e-3f).ToList())
        {
            if (t.rate > 0) t.at += t.rate; else timers.Remove(t);
            Call(t.behaviour, t.name);
        }
        live.RemoveAll(g => g.end <= Time.time + 1e-3f);
        timers.RemoveAll(t => !live.Contains(t.behaviour.gameObject));
    }
}

class Timer { public MonoBehaviour behaviour; public string name; public float at, rate; }

public class Object
{
    // The copy's behaviours start at once.
    public static GameObject Instantiate(GameObject original, Vector3? position = null, Quaternion? rotation = null)
    {
        var copy = new GameObject(original.name + "(Clone)", original.components.Select(c => (Component)c.MemberwiseClone()).ToArray());
        copy.transform.position = position ?? original.transform.position;
        copy.transform.rotation = rotation ?? original.transform.rotation;
        Engine.live.Add(copy);
        copy.SendMessage("Start");
        return copy;
    }

    public static void Destroy(GameObject obj, float t) => obj.end ??= Time.time + t;
}

public class GameObject : Object
{
    /// <summary>
    /// Any string is taken as a tag, where Unity throws for a tag not defined in its settings.
    /// </summary>
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform;
    internal List<Component> components;
    internal float? end;

    public GameObject(string name, params Component[] parts)
    {
        this.name = name;
        transform = new() { gameObject = this };
        components = parts.ToList();
        components.ForEach(c => c.gameObject = this);
    }

    /// <summary>
    /// Inactive objects are found too, where Unity returns only an active one.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => Engine.live.Find(g => g.tag == tag);
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SendMessage(string methodName, object value = null) => components.ToList().ForEach(c => Engine.Call(c, methodName, value));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public void Invoke(string methodName, float time, float repeatRate = 0) =>
        Engine.timers.Add(new() { behaviour = this, name = methodName, at = Time.time + time, rate = repeatRate });
    public void InvokeRepeating(string methodName, float time, float repeatRate) =>
        Invoke(methodName, time, repeatRate > 0 ? repeatRate : throw new ArgumentException(nameof(repeatRate)));
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;

    public void Translate(float x, float y, float z)
    {
        double a = rotation.angle * Math.PI / 180;
        position.x += (float)(x * Math.Cos(a) - y * Math.Sin(a));
        position.y += (float)(x * Math.Sin(a) + y * Math.Cos(a));
    }

    public void Rotate(float xAngle, float yAngle, float zAngle) => rotation.angle += zAngle;
}

public struct Vector2(float x, float y)
{
    public float x = x, y = y;
    public static Vector2 zero => new(0, 0);
    public static Vector2 up => new(0, 1);
    public static Vector2 operator *(Vector2 v, float d) => new(v.x * d, v.y * d);
}

public struct Vector3(float x, float y, float z) { public float x = x, y = y, z = z; }

// A turn about z, the game's only axis.
public struct Quaternion
{
    internal float angle;
    public Vector3 eulerAngles => new(0, 0, (angle % 360 + 360) % 360);
    public static Quaternion Euler(float x, float y, float z) => new() { angle = z };
    /// <summary>
    /// t is neither clamped nor the short way taken, unlike Unity's Lerp.
    /// </summary>
    public static Quaternion Lerp(Quaternion a, Quaternion b, float t) => new() { angle = a.angle + (b.angle - a.angle) * t };
}

public static class Time
{
    internal static int steps;
    public static float timeScale = 1;
    public static float deltaTime => 0.02f;
    /// <summary>
    /// Time moves only by whole steps, so a scale other than 0 does not change its pace as in
    /// Unity.
    /// </summary>
    public static float time => steps * deltaTime;
}

public static class Random
{
    public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min);
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Application
{
    public static Action quitting;
    public static void Quit() => quitting?.Invoke();
}

public enum ForceMode2D { Force }

public class Rigidbody2D : Component
{
    public Vector2 velocity;

    // The mass is 1; the game pushes only up.
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity.y += force.y * Time.deltaTime;

    // Stepped like a behaviour: falls after those before it on its object.
    void FixedUpdate()
    {
        velocity.y -= 9.81f * Time.deltaTime;
        transform.position.y += velocity.y * Time.deltaTime;
    }
}

public class Animator : Component
{
    Dictionary<string, bool> bools = new();
    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public class AudioSource : Component
{
    public bool isPlaying;
    /// <summary>
    /// isPlaying never turns false again; in Unity it does when the clip ends.
    /// </summary>
    public void Play() { isPlaying = true; Console.WriteLine("sound: " + gameObject.name); }
}

public class Collider2D : Component { }

public class Collision2D { }
