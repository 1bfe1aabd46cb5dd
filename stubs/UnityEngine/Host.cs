// Stand-in for the engine's player loop and scene list (the engine is the host and is not rebuilt):
// what the example needs to play the engine's part. Not an engine API.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Object> doomed = new List<Object>();
        static HashSet<(Collider2D, Collider2D)> overlapping = new HashSet<(Collider2D, Collider2D)>();
        static int? pendingLoad;

        /// <summary>Where scene loads, Quit and OpenURL are printed.</summary>
        public static TextWriter Out = Console.Out;
        /// <summary>The engine's log: Debug.Log and the exceptions that scripts throw.</summary>
        public static TextWriter Log = Console.Error;
        public static readonly Dictionary<string, int> Prefs = new Dictionary<string, int>();
        public static readonly List<Exception> Errors = new List<Exception>();
        public static Touch[] Touches { get; private set; } = new Touch[0];
        public static int SceneIndex { get; private set; } = -1;
        public static string SceneName => scenes[SceneIndex].Key;
        public static bool HasQuit { get; private set; }
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Adds a scene; its index is its place in the order of registering.</summary>
        public static void Register(string name, Action build) => scenes.Add(new KeyValuePair<string, Action>(name, build));

        /// <summary>A new run: no scenes, objects, prefs or errors.</summary>
        public static void Reset()
        {
            scenes.Clear();
            Prefs.Clear();
            Errors.Clear();
            pendingLoad = null;
            SceneIndex = -1;
            HasQuit = false;
            Clear();
        }

        /// <summary>Keeps an object out of the scene: never found, never updated, only copied.</summary>
        public static GameObject Prefab(GameObject gameObject)
        {
            objects.Remove(gameObject);
            return gameObject;
        }

        /// <summary>Unloads the scene and builds the one at that index.</summary>
        public static void LoadNow(int index)
        {
            Clear();
            SceneIndex = index;
            scenes[index].Value();
            Out.WriteLine("scene " + SceneName + " loaded");
        }

        /// <summary>
        /// One frame with these touches: Start where it has not run, Update, 2D triggers, the destroys,
        /// then a pending scene load.
        /// </summary>
        public static void Frame(params Touch[] touches)
        {
            Touches = touches;
            var scripts = objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start", null);
            }
            foreach (var script in scripts) Call(script, "Update", null);
            Touches = new Touch[0];

            var colliders = Colliders().ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].Overlaps(colliders[j])) now.Add((colliders[i], colliders[j]));
            foreach (var (a, b) in now.Where(pair => !overlapping.Contains(pair)).ToList())
            {
                a.gameObject.SendMessage("OnTriggerEnter2D", b);
                b.gameObject.SendMessage("OnTriggerEnter2D", a);
            }
            overlapping = now;

            foreach (var target in doomed)
            {
                if (target is GameObject gameObject) objects.Remove(gameObject);
                else if (target is Component component) component.gameObject.components.Remove(component);
            }
            doomed.Clear();
            if (pendingLoad is int index)
            {
                pendingLoad = null;
                LoadNow(index);
            }
        }

        internal static void Add(GameObject gameObject) => objects.Add(gameObject);
        internal static void Destroy(Object target) => doomed.Add(target);
        internal static IEnumerable<Collider2D> Colliders() => objects.SelectMany(g => g.components.OfType<Collider2D>());

        internal static void Load(int index) => pendingLoad = index;

        internal static void Load(string name)
        {
            int index = scenes.FindIndex(scene => scene.Key == name);
            if (index < 0) Log.WriteLine("Scene '" + name + "' couldn't be loaded: it is not in the list");
            else pendingLoad = index;
        }

        internal static void Quit()
        {
            HasQuit = true;
            Out.WriteLine("quit");
        }

        /// <summary>Calls a script's method, public or not, if it has one; what it throws is logged.</summary>
        internal static void Call(MonoBehaviour script, string method, object value)
        {
            var found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found == null) return;
            try
            {
                found.Invoke(script, found.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Errors.Add(e.InnerException);
                Log.WriteLine(e.InnerException);
            }
        }

        static void Clear()
        {
            objects.Clear();
            doomed.Clear();
            overlapping = new HashSet<(Collider2D, Collider2D)>();
        }
    }
}
