// A plain stand-in for the Unity engine; it is not the engine.
namespace UnityEngine.SceneManagement;

/// <summary>
/// A scene by name and build index; a scene asked for by name has build index -1 here.
/// </summary>
public record struct Scene(string name, int buildIndex);

/// <summary>
/// Loads scenes: the running scene's objects are unloaded, and the scene asked for becomes the
/// active one. Its objects are the host's to build.
/// </summary>
public static class SceneManager
{
    private static Scene activeScene;

    public static Scene GetActiveScene()
    {
        return activeScene;
    }

    public static void LoadScene(int sceneBuildIndex)
    {
        activeScene = new Scene("", sceneBuildIndex);
        Engine.Unload();
    }

    public static void LoadScene(string sceneName)
    {
        activeScene = new Scene(sceneName, -1);
        Engine.Unload();
    }
}
