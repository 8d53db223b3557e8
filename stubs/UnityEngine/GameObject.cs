// Stand-in for UnityEngine's GameObject: components, active flags, lookups by type and name, SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, keep;
        /// <summary>
        /// Any string is accepted as a tag here, whereas Unity throws when the tag is not defined
        /// in the project.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// Any value is kept here, while Unity accepts only layers 0 to 31.
        /// </summary>
        public int layer { get; set; }

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Host.objects.Add(this);
            var t = new Transform();
            t.go = this;
            this.components.Add(t);
            foreach (Type type in components)
            {
                AddComponent(type);
            }
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active != value)
            {
                active = value;
                Host.Refresh(this);
            }
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(r.m_Type0) == null)
                {
                    AddComponent(r.m_Type0);
                }
            }
            if (type == typeof(Transform) || type.IsInstanceOfType(transform))
            {
                return transform;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            if (c is RectTransform rt)
            {
                // A RectTransform takes the place of the Transform, keeping its parent, children and values.
                Transform old = transform;
                rt.CopyFrom(old);
                rt.parentT = old.parentT;
                if (old.parentT != null)
                {
                    old.parentT.children[old.parentT.children.IndexOf(old)] = rt;
                }
                rt.children.AddRange(old.children);
                foreach (Transform child in rt.children)
                {
                    child.parentT = rt;
                }
                old.dead = true;
                components[0] = rt;
                return rt;
            }
            components.Add(c);
            if (c is Behaviour b)
            {
                Host.Sync(b);
            }
            else if (c is ParticleSystem ps)
            {
                ps.Wake();
            }
            return c;
        }

        public Component GetComponent(Type type) => components.Find(c => type.IsInstanceOfType(c) && !c.dead);
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public T[] GetComponents<T>() => components.FindAll(c => c is T && !c.dead).ConvertAll(c => (T)(object)c).ToArray();

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            GetComponentsInChildren(includeInactive, list);
            return list.ToArray();
        }

        public void GetComponentsInChildren<T>(List<T> results) => GetComponentsInChildren(false, results);

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
        {
            results.Clear();
            Collect(transform, includeInactive, results);
        }

        static void Collect<T>(Transform t, bool includeInactive, List<T> results)
        {
            if (!includeInactive && !t.gameObject.activeInHierarchy)
            {
                return;
            }
            results.AddRange(t.gameObject.GetComponents<T>());
            foreach (Transform child in t.children)
            {
                Collect(child, includeInactive, results);
            }
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null && t.gameObject.activeInHierarchy)
                {
                    return c;
                }
            }
            return default(T);
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            if (activeInHierarchy)
            {
                foreach (Component c in components.ToArray())
                {
                    if (c is MonoBehaviour mb && !mb.dead)
                    {
                        received |= Host.Send(mb, methodName, value);
                    }
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        // An active object by name, or by a path from a root object such as "a/b".
        public static GameObject Find(string name)
        {
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            foreach (GameObject go in Host.objects)
            {
                if (slash < 0 && go.name == path && go.activeInHierarchy && (path == name || go.transform.parent == null))
                {
                    return go;
                }
                if (slash > 0 && go.transform.parent == null && go.name == path.Substring(0, slash))
                {
                    Transform t = go.transform.Find(path.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy)
                    {
                        return t.gameObject;
                    }
                }
            }
            return null;
        }
    }
}
