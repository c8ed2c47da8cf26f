// Stand-in for the Unity engine's scene loading: it records the loaded scene's name.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static string scene;
    public static void LoadScene(string name) => Debug.Log("LoadScene " + (scene = name));
}
