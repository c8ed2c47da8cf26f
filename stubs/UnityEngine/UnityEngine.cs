// Stand-in for the Unity engine: the members that src/ calls, and the engine's part of a frame.
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public enum KeyCode { W, A, S, D, Space, Mouse0 }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }
    internal N.Vector3 n => new(x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.n + b.n);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.n - b.n);
    public static Vector3 operator *(Vector3 a, float f) => new(a.n * f);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    internal N.Quaternion q;
    internal Quaternion(N.Quaternion q) => this.q = q;
    public static Quaternion LookRotation(Vector3 forward)
    {
        var f = N.Vector3.Normalize(forward.n);
        return new(N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(f.X, f.Z), -MathF.Asin(f.Y), 0));
    }
    public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)));
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = new(N.Quaternion.Identity);
    public Vector3 forward => new(N.Vector3.Transform(N.Vector3.UnitZ, rotation.q));
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject { transform = { position = position, rotation = rotation } };
        foreach (var c in original.components) copy.Add((Component)c.MemberwiseClone());
        return copy;
    }
    /// <summary>
    /// Only a GameObject can be destroyed here, and any other object fails the cast. Unity's
    /// Destroy also accepts components.
    /// </summary>
    public static void Destroy(Object o, float t) => ((GameObject)o).dies = Time.time + t;
}

public class GameObject : Object
{
    public Transform transform = new();
    internal List<Component> components = new();
    internal float dies = float.PositiveInfinity;
    public GameObject() => Engine.objects.Add(this);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
    internal Component Add(Component c)
    {
        c.gameObject = this;
        components.Add(c);
        Engine.Call(c, "Awake");
        return c;
    }
    public void SendMessage(string name, object value) => components.ForEach(c => Engine.Call(c, name, value));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Rigidbody : Component
{
    internal Vector3 velocity;
    public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
}

public class Collider : Component
{
    public float radius = 0.5f;
}

public class Light : Component
{
    public float intensity;
}

public class AudioSource : Component
{
    float end;
    public bool isPlaying => Time.time < end;
    /// <summary>
    /// In this stub, playing lasts one second from the call. Unity's isPlaying follows the length
    /// of the assigned clip.
    /// </summary>
    public void Play() => end = Time.time + 1;
}

public class Camera : Component
{
    public static Camera main;
    /// <summary>
    /// Only adds the point to the camera's position, with no projection. Unity maps the point
    /// through the camera's view.
    /// </summary>
    public Vector3 ScreenToWorldPoint(Vector3 point) => transform.position + point;
}

public static class Input
{
    internal static KeyCode[] held = [], before = [];
    public static Vector3 mousePosition;
    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => GetKey(key) && !before.Contains(key);
    public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
}

public static class Time
{
    /// <summary>
    /// Fixed at 0.02 here. In Unity, deltaTime is the measured length of the last frame.
    /// </summary>
    public const float deltaTime = 0.02f;
    public static float time;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    public static bool quit;
    public static string persistentDataPath = ".";
    public static void Quit() => quit = true;
}

public static class Engine
{
    public static List<GameObject> objects = new();
    static HashSet<Component> started = new();
    static HashSet<(Collider, Collider)> touching = new();

    internal static void Call(Component c, string name, object arg = null)
    {
        var m = c.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        m?.Invoke(c, m.GetParameters().Length > 0 ? [arg] : null);
    }

    public static void Frame(params KeyCode[] keys)
    {
        (Input.before, Input.held) = (Input.held, keys);
        var all = objects.SelectMany(o => o.components).ToList();
        foreach (var c in all.Where(started.Add)) Call(c, "Start");
        all.ForEach(c => Call(c, "FixedUpdate"));
        all.ForEach(c => Call(c, "Update"));
        foreach (var b in all.OfType<Rigidbody>()) b.transform.position += b.velocity * Time.deltaTime;
        var colliders = all.OfType<Collider>().ToList();
        foreach (var a in colliders)
            foreach (var b in colliders.Where(b => b != a))
                if (N.Vector3.Distance(a.transform.position.n, b.transform.position.n) >= a.radius + b.radius) touching.Remove((a, b));
                else if (touching.Add((a, b))) a.gameObject.SendMessage("OnTriggerEnter", b);
        Time.time += Time.deltaTime;
        objects.RemoveAll(o => o.dies <= Time.time);
    }
}
