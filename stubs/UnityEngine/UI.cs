// Stand-in for Unity's UI, scene and event-system namespaces: UI.Text and UI.Image,
// SceneManager.LoadScene (by name or build index, at the end of the frame), and the
// EventSystems namespace that the scripts only name in a using.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public Color color;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.RequestLoad(sceneName);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            // Here a bad index still requests a load; Unity refuses it.
            Engine.RequestLoad(sceneBuildIndex >= 0 && sceneBuildIndex < Engine.scenes.Count ? Engine.scenes[sceneBuildIndex] : "#" + sceneBuildIndex);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
    }
}
