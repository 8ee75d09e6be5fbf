// The stand-in's modules that the scripts call: Unity's UI and scene manager, and TextMesh Pro.
namespace UnityEngine.UI
{
    public class Image : Component { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    // Scenes are not written: loading one records its index, -1 (not in the build) until then.
    public static class SceneManager
    {
        static Scene active = new() { buildIndex = -1 };
        /// <summary>
        /// Takes effect at once; Unity switches scenes next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => active.buildIndex = sceneBuildIndex;
        public static Scene GetActiveScene() => active;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text;
    }
}
