// Stand-in for the Unity engine, which can't be had here: the UI and scene-management parts the
// game's scripts use.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    // Holds the current scene's objects; loading a scene destroys them and records its index, so
    // the host can build that scene.
    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static int index;

        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (var o in objects)
            {
                o.destroyed = true;
                foreach (var component in o.components) component.destroyed = true;
            }
            objects.Clear();
            Host.Clear();
            index = sceneBuildIndex;
        }

        public static Scene GetActiveScene() => new Scene { buildIndex = index };
    }
}
