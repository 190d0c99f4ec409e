// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): LoadScene records the scene
// asked for, and the host in example/ loads it.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene asked for and not yet loaded by the host, or null.</summary>
        public static string pendingScene { get; set; }

        public static void LoadScene(string sceneName) => pendingScene = sceneName;
    }
}
