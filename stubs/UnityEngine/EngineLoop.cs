// Stand-in only, not Unity API: the scene and the frame loop that the Unity engine runs.
// Frame(dt) runs one frame: OnEnable/Start where due, Update, LateUpdate, then the Invokes that
// fell due. Reset() empties the scene for a new one. An exception in a message is written to
// standard error and counted in Errors, and the frame goes on, as in Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes =
            new List<(MonoBehaviour, string, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool running;

        public static int Errors { get; private set; }

        public static void Reset()
        {
            foreach (Transform root in roots.ToArray())
            {
                DestroyTree(root.gameObject, false);
            }
            roots.Clear();
            invokes.Clear();
            running = false;
            Errors = 0;
            Time.time = 0;
            Localization.language = "English";
        }

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            if (!running)
            {
                running = true;
                foreach (Transform root in roots.ToArray())
                {
                    SyncTree(root.gameObject);
                }
            }
            List<MonoBehaviour> all = roots.ToArray()
                .SelectMany(r => r.GetComponentsInChildren(typeof(MonoBehaviour), false))
                .Cast<MonoBehaviour>().Where(b => b.live).ToList();
            // Unlike Unity, which runs every pending Start before any Update of the frame, this
            // loop runs them in turn for each behaviour. A behaviour's Update can therefore run
            // before a later behaviour's Start in the same frame, and Awake is never called
            // anywhere.
            foreach (MonoBehaviour b in all)
            {
                if (b.live && !b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
                if (b.live)
                {
                    Call(b, "Update");
                }
            }
            foreach (MonoBehaviour b in all.Where(b => b.live))
            {
                Call(b, "LateUpdate");
            }
            var due = invokes.Where(i => i.due <= Time.time).ToList();
            invokes.RemoveAll(i => i.due <= Time.time);
            foreach (var i in due)
            {
                Call(i.target, i.method);
            }
        }

        public static void Run(float seconds, float deltaTime = 1f / 30)
        {
            for (float t = 0; t < seconds - 1e-4f; t += deltaTime)
            {
                Frame(deltaTime);
            }
        }

        internal static void LogError(string message)
        {
            Errors++;
            Console.Error.WriteLine(message);
        }

        // Calls a message by name whatever its visibility; false when the component has none.
        internal static bool Call(Component target, string method)
        {
            Type type = target.GetType();
            if (!methods.TryGetValue((type, method), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null; t = t.BaseType)
                {
                    m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                        | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[(type, method)] = m;
            }
            if (m == null)
            {
                return false;
            }
            try
            {
                m.Invoke(target, null);
            }
            catch (TargetInvocationException e)
            {
                LogError(e.InnerException.ToString());
            }
            return true;
        }

        // OnEnable when a behaviour becomes enabled and active in the hierarchy, OnDisable when it
        // stops being so; nothing before the first frame.
        internal static void Sync(MonoBehaviour b, bool call)
        {
            bool live = running && b.enabledField && !b.destroyed && b.gameObject.activeInHierarchy;
            if (live != b.live)
            {
                b.live = live;
                if (call)
                {
                    Call(b, live ? "OnEnable" : "OnDisable");
                }
            }
        }

        internal static void SyncTree(GameObject go)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
            {
                Sync(b, true);
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                SyncTree(child.gameObject);
            }
        }

        internal static void DestroyTree(GameObject go, bool call)
        {
            go.destroyed = true;
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour b)
                {
                    Sync(b, call);
                }
                c.destroyed = true;
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                DestroyTree(child.gameObject, call);
            }
            invokes.RemoveAll(i => i.target.destroyed);
        }
    }
}
