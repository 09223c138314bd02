// A plain stand-in for Unity's scene management.
namespace UnityEngine.SceneManagement;

public struct Scene { public string name; }

public static class SceneManager
{
    public static Scene GetActiveScene() => new() { name = "Level" };
    public static void LoadScene(string sceneName) => GameObject.scene.Clear();
}
