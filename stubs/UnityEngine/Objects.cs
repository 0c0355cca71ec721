// A plain stand-in for the Unity engine; it is not the engine.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Anything the scene holds or refers to, known by its name.
/// </summary>
public class Object
{
    public virtual string name { get; set; }

    // Takes a game object out of the scene: Find no longer finds it and its scripts get no more calls.
    public static void Destroy(Object obj)
    {
        Engine.objects.Remove(obj as GameObject);
    }
}

/// <summary>
/// An object of the scene: a name, layer and tag, and the components attached to it.
/// </summary>
public class GameObject : Object
{
    public int layer;
    public string tag = "Untagged";
    public Transform transform;
    private List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public static GameObject Find(string name)
    {
        return Engine.objects.Find(gameObject => gameObject.name == name);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }

    internal List<MonoBehaviour> scripts => components.OfType<MonoBehaviour>().ToList();

    // Calls the named method, public or not, on each script: how the host delivers messages.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (MonoBehaviour script in scripts)
        {
            script.Message(methodName, value);
        }
    }
}

/// <summary>
/// A part attached to a game object; its name and tag are those of its object.
/// </summary>
public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    public override string name
    {
        get => gameObject.name;
        set => gameObject.name = value;
    }

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }
}

/// <summary>
/// A component that can be switched on and off.
/// </summary>
public class Behaviour : Component
{
    public bool enabled = true;
}

/// <summary>
/// A script: the host calls its Start, Update, OnGUI and messages by name.
/// </summary>
public class MonoBehaviour : Behaviour
{
    internal bool started;

    public void Invoke(string methodName, float time)
    {
        Engine.invokes.Add((this, methodName, Time.time + time));
    }

    internal void Message(string methodName, object value = null)
    {
        BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        MethodInfo method = GetType().GetMethod(methodName, flags);
        method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
    }
}

/// <summary>
/// Where an object stands; nothing is parented or rotated here.
/// </summary>
public class Transform : Component
{
    public Vector3 position;

    public Vector3 localPosition
    {
        get => position;
        set => position = value;
    }

    public void Translate(Vector3 translation)
    {
        position = new Vector3(position.x + translation.x, position.y + translation.y, position.z + translation.z);
    }

    public void Translate(float x, float y, float z)
    {
        Translate(new Vector3(x, y, z));
    }

    public Vector3 TransformDirection(Vector3 direction)
    {
        return direction;
    }
}
