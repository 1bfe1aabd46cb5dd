// Stand-in for the engine's static services (the engine is the host and is not rebuilt): only the
// members that the scripts in src/ call.
using System.Linq;

namespace UnityEngine
{
    public static class Input
    {
        public static int touchCount => Host.Touches.Length;
        public static Touch GetTouch(int index) => Host.Touches[index];
    }

    public static class Physics2D
    {
        /// <summary>
        /// Of the colliders whose box holds the origin's x and y, the one nearest the camera (lowest
        /// z); with none, a hit whose collider is null.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => new RaycastHit2D
        {
            collider = Host.Colliders().Where(c => c.Holds(origin)).OrderBy(c => c.transform.position.z).FirstOrDefault()
        };
    }

    /// <summary>Integers by key, 0 when unset, kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        public static int GetInt(string key) => Host.Prefs.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => Host.Prefs[key] = value;
    }

    public static class Application
    {
        public static int loadedLevel => Host.SceneIndex;
        public static void LoadLevel(string name) => Host.Load(name);
        public static void LoadLevel(int index) => Host.Load(index);
        public static void Quit() => Host.Quit();

        /// <summary>There is no browser here: the address is printed.</summary>
        public static void OpenURL(string url) => Host.Out.WriteLine("open URL " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Log.WriteLine(message);
    }

    public static class Time
    {
        public static float deltaTime => 1f / 60;
    }
}
