// A plain stand-in for the Unity engine; it is not the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.AI;

namespace UnityEngine;

/// <summary>
/// The time of the running frame, set by the host.
/// </summary>
public static class Time
{
    public static float deltaTime { get; internal set; }
    public static float time { get; internal set; }
}

/// <summary>
/// The host sets the axes, held until changed, and the keys pressed and released in the next frame.
/// </summary>
public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<KeyCode> keysDown = new();
    public static HashSet<KeyCode> keysUp = new();

    public static float GetAxis(string axisName)
    {
        return axes.GetValueOrDefault(axisName);
    }

    public static bool GetKeyUp(KeyCode key)
    {
        return keysUp.Contains(key);
    }

    public static bool GetKeyUp(string name)
    {
        return GetKeyUp(Enum.Parse<KeyCode>(name, true));
    }

    public static bool GetKeyDown(string name)
    {
        return keysDown.Contains(Enum.Parse<KeyCode>(name, true));
    }
}

/// <summary>
/// Keeps what OnGUI drew in the last frame, for the host to read back.
/// </summary>
public static class GUI
{
    public static Color color = new Color(1, 1, 1, 1);
    public static int depth;
    public static List<(Texture2D texture, Rect position, Color color)> drawn = new();

    public static void DrawTexture(Rect position, Texture2D image)
    {
        drawn.Add((image, position, color));
    }

    public static void DrawTexture(Rect position, Texture2D image, ScaleMode scaleMode, bool alphaBlend)
    {
        DrawTexture(position, image);
    }
}

/// <summary>
/// The size of the screen, in pixels.
/// </summary>
public static class Screen
{
    public static int width => 1920;
    public static int height => 1080;
}

/// <summary>
/// Writes to the console.
/// </summary>
public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}

/// <summary>
/// There is no physics world here: a ray hits nothing.
/// </summary>
public static class Physics
{
    public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
    {
        return false;
    }
}

/// <summary>
/// The host's part, only in this stand-in: the scene's objects, pending Invokes and a frame.
/// </summary>
public static class Engine
{
    internal static List<GameObject> objects = new();
    internal static List<(MonoBehaviour script, string methodName, float time)> invokes = new();
    private static bool inFrame;
    private static bool unloadPending;

    public static void Frame(float deltaTime)
    {
        inFrame = true;
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (MonoBehaviour script in Scripts().Where(script => !script.started))
        {
            script.started = true;
            script.Message("Start");
        }
        Send("Update");
        foreach (NavMeshAgent agent in objects.Select(gameObject => gameObject.GetComponent<NavMeshAgent>()).Where(agent => agent != null))
        {
            agent.transform.position = Vector3.MoveTowards(agent.transform.position, agent.destination, agent.speed * deltaTime);
            agent.pathPending &= !agent.waited;
            agent.waited = agent.pathPending;
        }
        foreach (var due in invokes.Where(invoke => invoke.time <= Time.time).ToList())
        {
            invokes.Remove(due);
            if (objects.Contains(due.script.gameObject)) due.script.Message(due.methodName);
        }
        GUI.drawn.Clear();
        GUI.color = new Color(1, 1, 1, 1);
        Send("OnGUI");
        Input.keysDown.Clear();
        Input.keysUp.Clear();
        inFrame = false;
        if (unloadPending) Unload();
    }

    // Empties the scene at the end of the frame, or at once outside one.
    internal static void Unload()
    {
        unloadPending = inFrame;
        if (inFrame) return;
        objects.Clear();
        invokes.Clear();
    }

    // The scripts of the frame's objects, each skipped once its object has left the scene.
    private static IEnumerable<MonoBehaviour> Scripts()
    {
        return objects.ToList().SelectMany(gameObject => gameObject.scripts).Where(script => objects.Contains(script.gameObject));
    }

    private static void Send(string methodName)
    {
        foreach (MonoBehaviour script in Scripts())
        {
            script.Message(methodName);
        }
    }
}
