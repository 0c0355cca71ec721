// A plain stand-in for the Unity engine; it is not the engine.
using System;

namespace UnityEngine;

/// <summary>
/// A point or direction in space.
/// </summary>
public record struct Vector3(float x, float y, float z)
{
    public static Vector3 forward => new Vector3(0, 0, 1);

    public static float Distance(Vector3 a, Vector3 b)
    {
        return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    }

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        float distance = Distance(current, target);
        if (distance <= maxDistanceDelta) return target;
        float step = maxDistanceDelta / distance;
        return new Vector3(current.x + (target.x - current.x) * step, current.y + (target.y - current.y) * step,
            current.z + (target.z - current.z) * step);
    }

    public override string ToString()
    {
        return $"({x}, {y}, {z})";
    }
}

/// <summary>
/// A colour with components from 0 to 1.
/// </summary>
public record struct Color(float r, float g, float b, float a);

/// <summary>
/// A colour with components from 0 to 255; it turns into a Color where one is wanted.
/// </summary>
public record struct Color32(byte r, byte g, byte b, byte a)
{
    public static implicit operator Color(Color32 c)
    {
        return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }
}

/// <summary>
/// A rectangle on the screen, in pixels.
/// </summary>
public record struct Rect(float x, float y, float width, float height);

/// <summary>
/// The float arithmetic the scripts call.
/// </summary>
public static class Mathf
{
    public static float Abs(float f)
    {
        return Math.Abs(f);
    }

    public static float Clamp01(float value)
    {
        return Math.Clamp(value, 0f, 1f);
    }
}

/// <summary>
/// The keys the dog answers to.
/// </summary>
public enum KeyCode
{
    Space,
    Alpha1,
    Alpha2
}

/// <summary>
/// How a texture is fitted into its rectangle.
/// </summary>
public enum ScaleMode
{
    ScaleToFit
}
