// A plain stand-in for Unity, the host engine: only what the scripts and the start use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }
public class WaitForSeconds(float seconds) { public float seconds = seconds; }
public enum RigidbodyType2D { Dynamic, Kinematic, Static }
public struct Quaternion { public static Quaternion identity; }
public struct LayerMask { public int value; public static implicit operator int(LayerMask mask) => mask.value; }

public struct Vector2(float x, float y)
{
    public float x = x, y = y;
    public static Vector2 down => new(0, -1);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y);
}

public struct Vector3(float x, float y, float z = 0)
{
    public float x = x, y = y, z = z;
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
    public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<string> buttonsDown = new();
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    public static bool GetButtonDown(string name) => buttonsDown.Contains(name);
}

public class GameObject
{
    public static List<GameObject> scene = new();
    public string name, tag;
    public int layer;
    public bool activeSelf = true;
    public Transform transform;
    List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public bool CompareTag(string tag) => this.tag == tag;
    public void SetActive(bool value) => activeSelf = value;

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components)
        {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // Components lacking the method are skipped silently; Unity's SendMessage logs an
            // error by default when nothing receives it.
            method?.Invoke(component, value == null ? null : [value]);
        }
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component { public Vector3 position, localScale = new(1, 1); }
public class Rigidbody2D : Component { public Vector2 velocity; public RigidbodyType2D bodyType; }
public class BoxCollider2D : Collider2D { }

public class Collider2D : Component
{
    public (Vector3 center, Vector3 size) bounds => (transform.position, transform.localScale);
}

public class AudioSource : Component
{
    int plays;
    /// <summary>
    /// Only logs the name and a running play count; Unity plays the audio clip.
    /// </summary>
    public void Play() => Debug.Log(gameObject.name + " plays " + ++plays);
}

public static class Physics2D
{
    /// <summary>
    /// Tests only the box at origin plus direction times distance, ignoring angle and the path
    /// between; Unity sweeps the box the whole way.
    /// </summary>
    public static bool BoxCast(Vector2 origin, Vector2 size, float angle, Vector2 direction, float distance, int layerMask)
    {
        float x = origin.x + direction.x * distance, y = origin.y + direction.y * distance;
        return GameObject.scene.Any(o => (layerMask >> o.layer & 1) == 1 && o.GetComponent<Collider2D>() is { bounds: var b }
            && Math.Abs(b.center.x - x) * 2 < b.size.x + size.x && Math.Abs(b.center.y - y) * 2 < b.size.y + size.y);
    }
}

public class MonoBehaviour : Component
{
    static double clock;
    static HashSet<GameObject> started = new();
    static List<(double due, IEnumerator routine)> waiting = new();

    public static void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            waiting.Add((clock + ((WaitForSeconds)routine.Current).seconds, routine));
        }
    }

    public void Invoke(string methodName, float time)
    {
        StartCoroutine(Later());
        IEnumerator Later()
        {
            yield return new WaitForSeconds(time);
            gameObject.SendMessage(methodName);
        }
    }

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // Keeps only name, tag and layer, adding a fresh box collider; Unity clones every
        // component.
        var copy = new GameObject(original.name) { tag = original.tag, layer = original.layer, transform = { position = position } };
        copy.AddComponent<BoxCollider2D>();
        return copy;
    }

    // One frame: Start (on the first), Update, bodies move; then what is due runs.
    public static void Frame(float deltaTime)
    {
        clock += deltaTime;
        foreach (var o in GameObject.scene.ToList())
        {
            if (started.Add(o))
            {
                o.SendMessage("Start");
            }
            o.SendMessage("Update");
            // Bodies move by velocity alone, with no gravity, unlike Unity's dynamic Rigidbody2D.
            if (o.GetComponent<Rigidbody2D>() is { bodyType: not RigidbodyType2D.Static } body)
            {
                var p = o.transform.position;
                o.transform.position = new(p.x + body.velocity.x * deltaTime, p.y + body.velocity.y * deltaTime, p.z);
            }
        }
        foreach (var w in waiting.Where(w => w.due <= clock).ToList())
        {
            waiting.Remove(w);
            StartCoroutine(w.routine);
        }
        Input.buttonsDown.Clear();
    }
}
