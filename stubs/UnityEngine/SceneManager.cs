// Stand-in of the game engine (not the engine itself): scene loads, which take effect at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>At the end of the frame every object not kept by DontDestroyOnLoad is unloaded.</summary>
        public static void LoadScene(string sceneName) => World.sceneToLoad = sceneName;

        public static Scene GetActiveScene() => new Scene { name = World.activeScene };
    }
}
