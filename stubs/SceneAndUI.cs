// Stand-ins for Unity's scene manager and UI text.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static System.Action<string> builder;

        /// <summary>
        /// Builds and starts at once; Unity finishes the load in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.live.Clear();
            Engine.timers.Clear();
            builder(sceneName);
            foreach (var g in Engine.live.ToArray()) g.SendMessage("Start");
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}
