// Stand-in for the Unity engine's scene manager: it names the active scene and clears the old one;
// the host then builds the new scene's objects.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active = new Scene { name = "" };

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            foreach (GameObject root in Engine.roots.ToArray())
                if (!root.keepOnLoad) Object.Destroy(root);
            active = new Scene { name = sceneName };
        }
    }
}
