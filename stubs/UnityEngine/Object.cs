// Stand-in for the Unity engine's UnityEngine.Object: a name, Instantiate (a serialized copy of a
// whole hierarchy) and Destroy. Not Unity's code; only what the game calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool anull = ReferenceEquals(a, null) || a.destroyed;
            bool bnull = ReferenceEquals(b, null) || b.destroyed;
            return anull || bnull ? anull && bnull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => ReferenceEquals(this, other);

        public override int GetHashCode() => base.GetHashCode();

        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(source, map);
            foreach (var pair in map)
            {
                if (pair.Key is Component from && !(from is Transform))
                {
                    CopyFields(from, (Component)pair.Value, map);
                }
            }
            copy.name = source.name + "(Clone)";
            EngineLoop.roots.Add(copy.transform);
            EngineLoop.SyncTree(copy);
            return (T)map[original];
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T result = Instantiate(original);
            Transform root = result is GameObject go ? go.transform : ((Component)(Object)result).transform;
            Vector3 shift = position - root.position;
            foreach (Transform t in root.GetComponentsInChildren(typeof(Transform), true))
            {
                t.position = t.position + shift;
            }
            // Only the root's rotation is set; unlike Unity, the children are not turned around
            // it, in position or in rotation.
            root.rotation = rotation;
            return result;
        }

        /// <summary>
        /// Destruction here happens at once and calls no OnDestroy, whereas Unity delays it to the
        /// end of the frame. A component destroyed alone also gets no OnDisable, unlike Unity.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.transform.Detach();
                EngineLoop.DestroyTree(go, true);
            }
            else if (obj is Component c && !(obj is Transform))
            {
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour mb)
                {
                    EngineLoop.Sync(mb, false);
                }
                c.destroyed = true;
            }
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, false);
            copy.active = source.active;
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.localScale = source.transform.localScale;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components)
            {
                if (!(c is Transform))
                {
                    map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
                }
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CloneTree(child.gameObject, map);
                childCopy.transform.parentField = copy.transform;
                copy.transform.children.Add(childCopy.transform);
            }
            return copy;
        }

        // Public fields are copied as Unity serializes them; references into the copied
        // hierarchy are pointed at the copies.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // Unlike Unity, only public fields are copied. Private fields marked SerializeField,
            // List fields, and fields of serializable classes or structs other than Vector3 and
            // Quaternion keep their defaults in the clone.
            foreach (FieldInfo f in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (Serializable(f.FieldType))
                {
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
            }
            if (from is Behaviour b)
            {
                ((Behaviour)to).enabledField = b.enabledField;
            }
        }

        static bool Serializable(Type t)
        {
            if (t.IsArray)
            {
                return t.GetArrayRank() == 1 && !t.GetElementType().IsArray && Serializable(t.GetElementType());
            }
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(Vector3) || t == typeof(Quaternion)
                || typeof(Object).IsAssignableFrom(t);
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
            {
                return map.TryGetValue(o, out Object mapped) ? mapped : o;
            }
            if (value is Array a)
            {
                Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    copy.SetValue(CopyValue(a.GetValue(i), map), i);
                }
                return copy;
            }
            return value;
        }
    }
}
