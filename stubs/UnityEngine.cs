// Stand-in for the Unity engine that runs the game: only the members the plugin uses.
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        // Unity calls a behaviour's messages, such as Awake and Update, by name.
        public void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Invoke(this, null);
        }
    }

    public static class Application
    {
        public static bool runInBackground { get; set; }
    }
}
