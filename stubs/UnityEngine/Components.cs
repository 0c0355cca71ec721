// A plain stand-in for the Unity engine; it is not the engine.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// A shape that touches others; the host delivers what it touches as trigger messages.
/// </summary>
public class Collider : Component
{
}

/// <summary>
/// A box collider, a trigger or solid.
/// </summary>
public class BoxCollider : Collider
{
    public bool isTrigger;
}

/// <summary>
/// Draws an object with its material while enabled; here it only keeps both.
/// </summary>
public class Renderer : Component
{
    public bool enabled = true;
    public Material material;
}

/// <summary>
/// The renderer of a mesh, such as a wall or the ground.
/// </summary>
public class MeshRenderer : Renderer
{
}

/// <summary>
/// The renderer of a flat picture.
/// </summary>
public class SpriteRenderer : Renderer
{
}

/// <summary>
/// How a surface looks; a blank placeholder known by its name.
/// </summary>
public class Material : Object
{
}

/// <summary>
/// A picture; a blank placeholder known by its name.
/// </summary>
public class Texture2D : Object
{
}

/// <summary>
/// A sound; a blank placeholder known by its name.
/// </summary>
public class AudioClip : Object
{
}

/// <summary>
/// A light, on while enabled.
/// </summary>
public class Light : Behaviour
{
    public float intensity;
}

/// <summary>
/// A camera that sees the whole screen.
/// </summary>
public class Camera : Behaviour
{
    public Rect pixelRect => new Rect(0, 0, Screen.width, Screen.height);
}

/// <summary>
/// Keeps the animation parameters the scripts set, for the host to read back.
/// </summary>
public class Animator : Behaviour
{
    private Dictionary<string, int> parameters = new();

    public void SetInteger(string name, int value)
    {
        parameters[name] = value;
    }

    public int GetInteger(string name)
    {
        return parameters.GetValueOrDefault(name);
    }

    public void SetTrigger(string name)
    {
        parameters[name] = 1;
    }

    // A trigger that was set reads true.
    public bool GetBool(string name)
    {
        return parameters.GetValueOrDefault(name) != 0;
    }
}

/// <summary>
/// Plays a sound; here it only keeps whether it is playing.
/// </summary>
public class AudioSource : Behaviour
{
    public bool isPlaying { get; private set; }

    public void Play()
    {
        isPlaying = true;
    }

    public void Pause()
    {
        isPlaying = false;
    }
}

/// <summary>
/// Emits particles of its start colour; here it only keeps the colour and whether it plays.
/// </summary>
public class ParticleSystem : Component
{
    public Color startColor;
    public bool isPlaying { get; private set; }

    public void Play()
    {
        isPlaying = true;
    }
}
