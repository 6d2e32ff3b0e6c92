// Stand-in for the parts of Unity that the scripts in src/ call.
using System.Collections.Generic;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;

    public Transform transform
    {
        get { return gameObject.transform; }
    }

    public T GetComponent<T>() where T : Component
    {
        return gameObject.components.Find(c => c is T) as T;
    }
}

public class MonoBehaviour : Component
{
}

public class GameObject
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    internal List<Component> components = new();

    public void SetActive(bool value)
    {
        activeSelf = value;
    }

    public bool CompareTag(string value)
    {
        return tag == value;
    }

    /// <summary>
    /// Unity calls Awake on a MonoBehaviour as soon as it is added to an active object, but this
    /// stub only constructs and attaches it.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        return component;
    }
}

public class Transform
{
    public Vector3 position;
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

    public static Vector3 operator +(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }
}

public class Animator : Component
{
    Dictionary<string, bool> bools = new();

    public void SetBool(string name, bool value)
    {
        bools[name] = value;
    }

    public bool GetBool(string name)
    {
        return bools.GetValueOrDefault(name);
    }
}

public class SpriteRenderer : Component
{
    public bool flipX;
}

public class Collider2D : Component
{
}

public enum KeyCode
{
    None,
    A,
    D
}

public static class Input
{
    /// <summary>
    /// Only one key is held at a time here, while Unity can report several keys down at once.
    /// </summary>
    public static KeyCode key;

    public static bool GetKey(KeyCode value)
    {
        return key == value;
    }
}

public static class Random
{
    static System.Random random = new();

    public static int Range(int min, int max)
    {
        return random.Next(min, max);
    }
}

public static class Debug
{
    public static void Log(object message)
    {
        System.Console.WriteLine(message);
    }
}
