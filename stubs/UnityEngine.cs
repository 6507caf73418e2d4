// A stand-in for the Unity engine: what the game's scripts call, and a player loop.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public virtual string name { get; set; }

    // A copied field that pointed at one of original's components points at its copy.
    public static GameObject Instantiate(GameObject original, Transform parent)
    {
        // Unity adds (Clone) to the copy's name and copies child objects; this stub does neither.
        GameObject copy = new(original.name);
        foreach (Component component in original.components.Skip(1))
        {
            Component clone = (Component)component.MemberwiseClone();
            clone.gameObject = copy;
            copy.components.Add(clone);
        }
        foreach (Component clone in copy.components)
        {
            foreach (FieldInfo field in clone.GetType().GetFields())
            {
                if (field.GetValue(clone) is Component value && value.gameObject == original)
                {
                    field.SetValue(clone, copy.components[original.components.IndexOf(value)]);
                }
            }
        }
        copy.transform.SetParent(parent);
        return copy;
    }
}

public class ScriptableObject : Object
{
    public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public override string name { get => gameObject.name; set => gameObject.name = value; }

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    internal bool started;
}

public class GameObject : Object
{
    internal List<Component> components = [];
    public bool active = true;

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
    }

    public Transform transform => (Transform)components[0];

    /// <summary>
    /// Unlike Unity, no OnEnable or OnDisable runs; only the flag changes.
    /// </summary>
    public void SetActive(bool value) => active = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Transform : Component
{
    internal List<Transform> children = [];
    public Vector3 position;

    public Transform parent { get; private set; }
    public int childCount => children.Count;

    public Transform GetChild(int index) => children[index];

    public void SetParent(Transform newParent)
    {
        parent?.children.Remove(this);
        parent = newParent;
        newParent?.children.Add(this);
    }
}

public struct Vector2
{
    public float x, y;
}

public struct Vector3
{
    public float x, y, z;

    public static Vector3 zero => new();

    public static implicit operator Vector3(Vector2 v) => new() { x = v.x, y = v.y };
}

public class Sprite : Object
{
}

public class CanvasGroup : Component
{
    public bool blocksRaycasts = true;
}

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}

public static class PlayerLoop
{
    // Starts each new behaviour of an active object below root, then updates it.
    public static void RunFrame(GameObject root)
    {
        foreach (MonoBehaviour behaviour in Find(root.transform).ToList())
        {
            if (!behaviour.started)
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            Call(behaviour, "Update");
        }
    }

    static IEnumerable<MonoBehaviour> Find(Transform transform)
    {
        GameObject gameObject = transform.gameObject;
        return gameObject.active ? gameObject.components.OfType<MonoBehaviour>().Concat(transform.children.SelectMany(Find)) : [];
    }

    static void Call(MonoBehaviour behaviour, string method)
    {
        try
        {
            // Only non-public Start and Update are found here, while Unity also calls public ones.
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(behaviour, null);
        }
        catch (TargetInvocationException e)
        {
            // Unity logs the exception with its type and stack trace; this prints the message
            // only.
            Debug.Log(e.InnerException.Message);
        }
    }
}
