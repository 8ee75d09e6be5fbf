// A plain stand-in for the Unity engine, which no registry serves: only the members that src/Assets and example/
// call, each doing its plain work; no rendering and no physics simulation. Modules.cs holds the rest.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component
{
    public void Invoke(string methodName, float time) => Engine.invokes.Add((Time.time + time, this, methodName));
}

public class Transform : Component
{
    public Vector3 position;
    public void Translate(Vector3 translation) => position = position + translation;
}

public class GameObject
{
    public static readonly List<GameObject> all = new();
    readonly List<Component> components = new();
    public readonly Transform transform;
    public string tag;
    public int layer;
    public bool activeSelf = true;

    public GameObject()
    {
        all.Add(this);
        transform = (Transform)AddComponent(typeof(Transform));
    }

    public Component AddComponent(Type componentType)
    {
        var component = (Component)Activator.CreateInstance(componentType);
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public void SetActive(bool value) => activeSelf = value;
    /// <summary>
    /// Tags are compared as plain strings here; Unity throws for a tag that is not defined.
    /// </summary>
    public bool CompareTag(string tag) => this.tag == tag;
    /// <summary>
    /// An object with no such method ignores the message in this stub, unlike Unity, which by
    /// default logs an error when no receiver is found.
    /// </summary>
    public void SendMessage(string methodName, object value = null) => components.ForEach(c => Engine.Call(c, methodName, value));
}

public static class Engine
{
    internal static readonly List<(float time, Component target, string methodName)> invokes = new();

    internal static void Call(Component target, string methodName, object value)
    {
        var method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method?.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
    }

    public static void Frame(float seconds)
    {
        Time.deltaTime = seconds;
        Time.time += seconds;
        // FixedUpdate runs exactly once per frame here, right after Update; Unity runs it on its
        // own fixed timestep, zero or more times a frame.
        GameObject.all.Where(o => o.activeSelf).ToList().ForEach(o => { o.SendMessage("Update"); o.SendMessage("FixedUpdate"); });
        foreach (var invoke in invokes.Where(i => i.time <= Time.time).ToList())
        {
            invokes.Remove(invoke);
            Call(invoke.target, invoke.methodName, null);
        }
        Input.keys.Clear();
    }
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 right => new(1, 0, 0);
    public static Vector3 down => new(0, -1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x}, {y}, {z})";
}

public enum ForceMode { Impulse }

public class Rigidbody : Component
{
    public Vector3 velocity;
    public void AddForce(Vector3 force, ForceMode mode) => velocity = velocity + force;
}

public class Animator : Component
{
    readonly Dictionary<string, bool> values = new();
    public void SetBool(string name, bool value) => values[name] = value;
    public override string ToString() => string.Join(" ", values);
}

public static class LayerMask
{
    static readonly List<string> layers = new() { "Default" };

    public static int NameToLayer(string layerName)
    {
        // An unknown layer name is added and given the next index in this stub, unlike Unity,
        // which returns -1.
        if (!layers.Contains(layerName)) layers.Add(layerName);
        return layers.IndexOf(layerName);
    }
}

public static class Physics
{
    // An object on a layer of the mask stands for flat ground across the ray at its position.
    public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) => GameObject.all.Any(o => o.activeSelf
        && (layerMask >> o.layer & 1) == 1 && Dot(o.transform.position + origin * -1, direction) / MathF.Sqrt(Dot(direction, direction)) is >= 0 and var d && d <= maxDistance);

    static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
}

public enum KeyCode { Space }

public static class Input
{
    public static readonly HashSet<string> keys = new(StringComparer.OrdinalIgnoreCase);
    public static readonly Dictionary<string, float> axes = new();
    public static bool anyKey => keys.Count > 0;
    public static bool GetKeyDown(KeyCode key) => keys.Contains(key.ToString());
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Time
{
    public static float deltaTime, time;
}

public static class Mathf
{
    public static float Round(float f) => MathF.Round(f);
}

public static class Random
{
    static readonly System.Random random = new();
    public static float Range(float min, float max) => min + random.Next(int.MaxValue) / (float)(int.MaxValue - 1) * (max - min);
    public static int Range(int min, int max) => random.Next(min, max);
}

public class Collision
{
    public GameObject gameObject;
}

// Particles and sound play on awake, as Unity's default is.
public class Playable : Component
{
    public bool isPlaying = true;
    public void Play() => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public class ParticleSystem : Playable { }

public class AudioSource : Playable { }
