// Stand-in for the Unity engine's Component, Behaviour, MonoBehaviour and Transform.
// Not Unity's code; only what the game calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // This object first, then its children depth-first in child order.
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var found = new List<Component>();
            Collect(gameObject, type, includeInactive, found);
            return found.ToArray();
        }

        static void Collect(GameObject go, Type type, bool includeInactive, List<Component> found)
        {
            if (!includeInactive && !go.active)
            {
                return;
            }
            foreach (Component c in go.components)
            {
                if (type.IsInstanceOfType(c))
                {
                    found.Add(c);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Collect(child.gameObject, type, includeInactive, found);
            }
        }

        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            gameObject.SendMessage(methodName, options);
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledField = true;

        public bool enabled
        {
            get => enabledField;
            set
            {
                enabledField = value;
                if (this is MonoBehaviour mb)
                {
                    EngineLoop.Sync(mb, true);
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal bool live;

        public void Invoke(string methodName, float time)
        {
            EngineLoop.invokes.Add((this, methodName, Time.time + time));
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        internal Transform parentField;

        // World values: a change of parent leaves them as they are.
        public Vector3 position;
        /// <summary>
        /// Unlike Unity, where a child moves and turns with its parent, each Transform here keeps
        /// its own position and rotation. Moving or rotating a parent leaves its children where
        /// they are, and localScale is never combined either.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get => parentField;
            set
            {
                if (ReferenceEquals(value, parentField))
                {
                    return;
                }
                Detach();
                parentField = value;
                (value == null ? EngineLoop.roots : value.children).Add(this);
                EngineLoop.SyncTree(gameObject);
            }
        }

        internal void Detach()
        {
            (parentField == null ? EngineLoop.roots : parentField.children).Remove(this);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public void SetSiblingIndex(int index)
        {
            List<Transform> siblings = parentField == null ? EngineLoop.roots : parentField.children;
            siblings.Remove(this);
            siblings.Insert(Math.Clamp(index, 0, siblings.Count), this);
        }
    }
}
