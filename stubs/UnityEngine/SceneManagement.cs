// Stand-in for Unity's scenes: each is what the example registered.
namespace UnityEngine.SceneManagement;

public record Scene(string name);

public static class SceneManager
{
    public static Dictionary<string, Action> scenes = new();
    static Scene active;
    public static Scene GetActiveScene() => active;
    /// <summary>
    /// Loads at once, unlike Unity, which loads next frame.
    /// </summary>
    public static void LoadScene(string name)
    {
        GameObject.scene.Clear();
        active = new(name);
        scenes[name]();
    }
}
