using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in's Input, Time and scene are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from an empty scene named test with no input held, and builds objects as a scene
/// would.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        SceneManager.LoadScene("test");
        Input.axes.Clear();
    }

    protected static T Make<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    protected static Transform Point(float x, float y)
    {
        Transform point = new GameObject("point").transform;
        point.position = new Vector3(x, y, 0);
        return point;
    }

    protected static void Frames(int count, float deltaTime)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.Frame(deltaTime);
        }
    }
}
