// A stand-in for the Unity engine: loading a scene by name. Building its objects is the start's part.
using System.Linq;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        /// <summary>
        /// Makes the scene active and destroys every object that DontDestroyOnLoad did not keep.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            active.name = sceneName;
            foreach (GameObject go in GameObject.live.Where(go => go.transform.parent == null && !go.kept).ToArray())
            {
                Object.Destroy(go);
            }
        }

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}
