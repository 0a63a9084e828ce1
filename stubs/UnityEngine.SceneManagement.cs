// Stand-in for the Unity engine's scene loading (namespace UnityEngine.SceneManagement): a load
// prints the scene's name and makes it the active scene; the host starts in scene "0".
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene active = new Scene { name = "0" };

        public static Scene GetActiveScene() => active;

        public static void LoadScene(int sceneBuildIndex)
        {
            LoadScene(sceneBuildIndex.ToString());
        }

        public static void LoadScene(string sceneName)
        {
            active.name = sceneName;
            Console.WriteLine("SceneManager: load " + sceneName);
        }
    }
}
