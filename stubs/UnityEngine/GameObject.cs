// Stand-in for the Unity engine's GameObject: components, active state, SendMessage and Find.
// Not Unity's code; only what the game calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = (Transform)Attach(new Transform());
            if (inScene)
            {
                EngineLoop.roots.Add(transform);
            }
        }

        public Transform transform { get; }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && !destroyed && (transform.parent == null
            ? EngineLoop.roots.Contains(transform) : transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active != value)
            {
                active = value;
                EngineLoop.SyncTree(this);
            }
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            Component c = Attach((Component)Activator.CreateInstance(type));
            if (c is MonoBehaviour mb)
            {
                // Only OnEnable is sent, and only once the first frame has run; unlike Unity,
                // Awake is never called on the new component.
                EngineLoop.Sync(mb, true);
            }
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                received |= EngineLoop.Call(c, methodName);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                EngineLoop.LogError("SendMessage " + methodName + " has no receiver on " + name);
            }
        }

        // Active objects only; a name with '/' is a path from a root object.
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            if (path.Length > 1)
            {
                Transform t = EngineLoop.roots.FirstOrDefault(r => r.gameObject.active && r.name == path[0]);
                for (int i = 1; i < path.Length && t != null; i++)
                {
                    t = t.children.FirstOrDefault(c => c.gameObject.active && c.name == path[i]);
                }
                return t == null ? null : t.gameObject;
            }
            foreach (Transform root in EngineLoop.roots.ToArray())
            {
                foreach (Transform t in root.GetComponentsInChildren(typeof(Transform), false))
                {
                    if (t.name == name)
                    {
                        return t.gameObject;
                    }
                }
            }
            return null;
        }
    }
}
