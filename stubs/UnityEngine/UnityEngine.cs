// A plain stand-in for the Unity engine: what the scripts call, and what a host needs to run them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
}

public struct Quaternion
{
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
}

public class Object
{
    public string name;

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = new GameObject(original.name) { tag = original.tag };
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        copy.transform.position = position;
        SceneManager.objects.Add(copy);
        return copy;
    }

    /// <summary>
    /// Removes the object at once, unlike Unity, which destroys it only after the current frame's
    /// updates; later lookups in the same frame already miss it.
    /// </summary>
    public static void Destroy(GameObject obj) => SceneManager.objects.Remove(obj);
}

public class GameObject : Object
{
    public string tag;
    public Transform transform = new();
    public List<Component> components = new();
    public List<GameObject> children = new();
    internal bool started;

    public GameObject(string name) => this.name = name;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public bool CompareTag(string tag) => this.tag == tag;

    /// <summary>
    /// A component without the method is skipped silently in this stub, unlike Unity, whose default
    /// options log an error when no receiver is found.
    /// </summary>
    public void SendMessage(string methodName, params object[] args)
    {
        foreach (MonoBehaviour script in components.OfType<MonoBehaviour>())
        {
            script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, args);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public T GetComponentInChildren<T>() where T : class => GetComponent<T>() ?? gameObject.children.Select(c => c.GetComponent<T>()).FirstOrDefault(c => c != null);
}

public class MonoBehaviour : Component
{
}

public class Collider : Component
{
}

public class Sprite : Object
{
}

// A device: it only counts its plays.
public class AudioSource : Component
{
    public int played;

    public void Play(ulong delay) => played++;
}

public class Camera : Component
{
    public float orthographicSize = 5;
    public int pixelWidth = 800, pixelHeight = 600;

    public Vector3 ScreenToWorldPoint(Vector3 position)
    {
        Vector3 world = transform.position;
        world.x += (position.x - pixelWidth / 2f) * 2 * orthographicSize / pixelHeight;
        world.y += (position.y - pixelHeight / 2f) * 2 * orthographicSize / pixelHeight;
        world.z += position.z;
        return world;
    }
}

public static class Time
{
    public static float time;
}

public static class Input
{
    public static Vector3 mousePosition;
}

public static class Random
{
    static System.Random random = new();

    public static float value => (float)random.NextDouble();

    public static float Range(float min, float max) => min + (max - min) * value;
}
