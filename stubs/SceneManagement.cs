// The engine stand-in's scenes (see UnityEngine.cs).
namespace UnityEngine.SceneManagement;

public record struct Scene(string name);

public static class SceneManager
{
    static Scene active;

    public static Scene GetActiveScene() => active;

    /// <summary>
    /// Loads at once here, unlike Unity, which loads next frame.
    /// </summary>
    public static void LoadScene(string name)
    {
        active = new Scene(name);
        GameObject.all.Clear();
        Engine.waiting.Clear();
    }
}
