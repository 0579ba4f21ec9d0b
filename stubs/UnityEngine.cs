// Stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
public struct Vector3
{
    public float x, y, z;
    public static Vector3 zero => new();
    public static Vector3 forward => new() { z = 1 };
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public Vector3 normalized => this * (1 / magnitude);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new() { x = a.x + b.x, y = a.y + b.y, z = a.z + b.z };
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
    public static Vector3 operator -(Vector3 a) => a * -1;
    public static Vector3 operator *(Vector3 a, float d) => new() { x = a.x * d, y = a.y * d, z = a.z * d };
    /// <summary>
    /// Prints only x and y, unlike Unity, which prints all three components.
    /// </summary>
    public override string ToString() => $"({x:F2}, {y:F2})";
}

public static class Vector2
{
    public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) =>
        Distance(current, target) <= maxDistanceDelta ? target : current + (target - current).normalized * maxDistanceDelta;
}

public class Transform
{
    public Vector3 position;
    public float angle;
    public Vector3 right => new() { x = MathF.Cos(angle * MathF.PI / 180), y = MathF.Sin(angle * MathF.PI / 180) };
    public void Rotate(Vector3 eulers) => angle += eulers.z;
}

public class GameObject
{
    internal static List<GameObject> scene = new();
    static HashSet<(MonoBehaviour, GameObject)> touching = new();
    public string name, tag;
    public Transform transform = new();
    List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }

    public static implicit operator bool(GameObject o) => o != null;
    public static GameObject Find(string name) => scene.Find(o => o.name == name);
    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.tag == tag);
    public static GameObject[] FindGameObjectsWithTag(string tag) => scene.FindAll(o => o.tag == tag).ToArray();
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public static void Frame(float deltaTime)
    {
        Time.now += Time.deltaTime = deltaTime;
        var behaviours = scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        behaviours.ForEach(b => b.Step());
        // Contacts are any other object within 0.5 units with no colliders needed, and only enter
        // events are raised, unlike Unity, which needs Collider2D components.
        var contacts = behaviours.SelectMany(b => scene
            .Where(o => o != b.gameObject && Vector2.Distance(o.transform.position, b.transform.position) < 0.5f)
            .Select(o => (b, o))).ToHashSet();
        foreach (var (b, other) in contacts.Except(touching))
            b.Call("OnCollisionEnter2D", new Collision2D(other));
        touching = contacts;
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component
{
    bool started;
    List<(string method, double due)> invokes = new();

    public void Invoke(string methodName, float time) => invokes.Add((methodName, Time.now + time));

    /// <summary>
    /// Only non-public methods are found, so a public Start or Update never runs here, unlike
    /// Unity, which calls them whatever their access.
    /// </summary>
    internal void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);

    internal void Step()
    {
        if (!started)
            Call("Start");
        started = true;
        Call("Update");
        var due = invokes.FindAll(i => i.due < Time.now + 1e-6);
        invokes.RemoveAll(due.Contains);
        due.ForEach(i => Call(i.method));
    }
}

public class Rigidbody2D : Component
{
    /// <summary>
    /// Velocity is never applied to position here, unlike Unity, whose physics step moves the body.
    /// </summary>
    public Vector3 velocity;
    public void AddForce(Vector3 force) => velocity = velocity + force * Time.deltaTime;
}

public record Collision2D(GameObject gameObject);

public static class Time
{
    public static float deltaTime;
    internal static double now;
}

public static class Input
{
    public static readonly Dictionary<string, float> axes = new();
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

namespace SceneManagement
{
public static class SceneManager
{
    public static Action<string> builder;

    public static void LoadScene(string sceneName)
    {
        GameObject.scene.Clear();
        builder(sceneName);
    }
}
}

namespace Networking
{
public struct NetworkInstanceId
{
    public uint Value;
}

public class NetworkBehaviour : MonoBehaviour
{
    public bool isLocalPlayer, isServer;
    public NetworkInstanceId netId;
}

public class SyncListInt : List<int>;

public class CommandAttribute : Attribute;

public class ClientRpcAttribute : Attribute;
}
}
