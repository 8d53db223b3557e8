// Stand-in for UnityEngine's Object and ScriptableObject: names, destroyed-equals-null, Destroy, Instantiate, FindObjectsOfType/FindObjectOfType.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        internal int id = ++lastId;
        internal bool dead, dying;
        string objName = "";

        public virtual string name { get => objName; set => objName = value; }
        public HideFlags hideFlags { get; set; }
        public override string ToString() => name + " (" + GetType().FullName + ")";
        public override int GetHashCode() => id;
        public override bool Equals(object other) => (other == null || other is Object) && this == (Object)other;

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.dead;
        public static implicit operator bool(Object o) => Alive(o);

        public static bool operator ==(Object a, Object b)
        {
            if (ReferenceEquals(a, null))
            {
                return !Alive(b);
            }
            if (ReferenceEquals(b, null))
            {
                return !Alive(a);
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static void Destroy(Object obj, float t = 0) => Host.DestroyLater(obj, t);
        public static void DestroyObject(Object obj, float t = 0) => Host.DestroyLater(obj, t);
        /// <summary>
        /// allowDestroyingAssets is ignored, so assets are destroyed like any other object, while
        /// Unity refuses to destroy an asset unless the flag is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets = false) => Host.DestroyNow(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null)
            {
                go.keep = true;
            }
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject go in Host.objects.ToArray())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    found.Add(go);
                }
                foreach (Component c in go.components)
                {
                    if (type.IsInstanceOfType(c))
                    {
                        found.Add(c);
                    }
                }
            }
            return found.ToArray();
        }

        public static T[] FindObjectsOfType<T>() where T : Object => Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] all = FindObjectsOfType<T>();
            return all.Length > 0 ? all[0] : null;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            // A component is treated like any object that is not a GameObject: it is copied
            // shallowly on its own and still points to the original's GameObject. Unity instead
            // copies the component's whole GameObject and returns the copy's component.
            if (!(original is GameObject src))
            {
                var copy = (T)original.MemberwiseClone();
                copy.id = ++lastId;
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(src, null, map);
            clone.name = src.name + "(Clone)";
            clone.transform.position = src.transform.position;
            clone.transform.rotation = src.transform.rotation;
            foreach (var pair in map)
            {
                if (pair.Key is Component from && !(from is Transform))
                {
                    CopyFields(from, (Component)pair.Value, map);
                }
            }
            Host.Refresh(clone);
            return clone as T;
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, src.transform.GetType());
            map[src] = go;
            map[src.transform] = go.transform;
            go.active = src.active;
            go.tag = src.tag;
            go.layer = src.layer;
            go.hideFlags = src.hideFlags;
            go.transform.CopyFrom(src.transform);
            go.transform.Link(parent);
            foreach (Component c in src.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Type t = c.GetType();
                var nc = (Component)(t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null
                    ? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t));
                nc.id = ++lastId;
                nc.go = go;
                go.components.Add(nc);
                map[c] = nc;
            }
            foreach (Transform child in src.transform.children)
            {
                CloneTree(child.gameObject, go.transform, map);
            }
            return go;
        }

        // Copies the fields declared below the stand-in's own base classes, remapping references into the copied hierarchy.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            to.hideFlags = from.hideFlags;
            if (from is Behaviour b)
            {
                ((Behaviour)to).isEnabled = b.isEnabled;
            }
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                // Every declared field is copied, private and [NonSerialized] ones included, while
                // Unity's Instantiate copies only serialized fields and leaves the others as the
                // constructor sets them.
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o)
            {
                return map.TryGetValue(o, out Object m) ? m : o;
            }
            if (v is Array a)
            {
                var na = (Array)a.Clone();
                for (int i = 0; i < na.Length; i++)
                {
                    na.SetValue(Remap(a.GetValue(i), map), i);
                }
                return na;
            }
            Type lt = v?.GetType();
            if (v is IList l && lt.IsGenericType)
            {
                var nl = (IList)Activator.CreateInstance(lt);
                foreach (object e in l)
                {
                    nl.Add(Remap(e, map));
                }
                return nl;
            }
            // Serializable classes are copied as Unity's serializer would: their [NonSerialized] fields start anew.
            if (lt != null && lt.IsClass && lt.IsDefined(typeof(SerializableAttribute), false) && lt != typeof(string) && !(v is Delegate))
            {
                object copy = Activator.CreateInstance(lt, true);
                for (Type t = lt; t != typeof(object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!f.IsNotSerialized)
                        {
                            f.SetValue(copy, Remap(f.GetValue(v), map));
                        }
                    }
                }
                return copy;
            }
            return v;
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        public static ScriptableObject CreateInstance(Type type) => (ScriptableObject)Activator.CreateInstance(type, true);
    }
}
