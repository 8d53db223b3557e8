// Stand-in for the engine's player loop (our own API, not Unity's): scenes, frames, messages, coroutines, invokes, destruction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double at;
            public float rate;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<(Object obj, double at)> doomed = new List<(Object, double)>();
        static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static double time, fixedTime;

        // The last exception thrown by a message, coroutine or invoke (each is also logged, and the loop goes on).
        public static Exception LastException { get; set; }

        public static IReadOnlyList<GameObject> Roots => RootList();

        static List<GameObject> RootList() => objects.FindAll(o => o.transform.parent == null);

        public static void Reset()
        {
            foreach (GameObject go in Roots)
            {
                DestroyNow(go);
            }
            objects.Clear();
            routines.Clear();
            invokes.Clear();
            doomed.Clear();
            loads.Clear();
            Networking.UnityWebRequest.live.Clear();
            UI.Graphic.dirty.Clear();
            LastException = null;
            time = fixedTime = 0;
            Time.time = Time.deltaTime = Time.fixedTime = 0;
            Time.frameCount = 0;
            Time.timeScale = 1;
        }

        public static void SetPaths(string dataPath, string persistentDataPath, string streamingAssetsPath)
        {
            Application.dataPath = dataPath.TrimEnd('/', '\\');
            Application.persistentDataPath = persistentDataPath.TrimEnd('/', '\\');
            // As on a device, the writable folder is there before the game starts.
            System.IO.Directory.CreateDirectory(persistentDataPath);
            Application.streamingAssetsPath = streamingAssetsPath.TrimEnd('/', '\\');
        }

        // Scenes: a scene is what its build action creates; its build index is the registration order.
        public static void RegisterScene(string name, Action build) => scenes.Add((name, build));
        public static void ClearScenes() => scenes.Clear();

        static int SceneIndex(string name)
        {
            int i = scenes.FindIndex(s => s.name == name);
            return i >= 0 ? i : throw new ArgumentException("Scene '" + name + "' is not registered");
        }

        public static void LoadScene(string name) => Switch(SceneIndex(name), false);

        public static void LoadScene(int index)
        {
            if (index < 0 || index >= scenes.Count)
            {
                throw new ArgumentException("No scene with build index " + index);
            }
            Switch(index, false);
        }

        static void Switch(int index, bool additive)
        {
            if (!additive)
            {
                foreach (GameObject go in Roots)
                {
                    if (!go.keep)
                    {
                        DestroyNow(go);
                    }
                }
            }
            scenes[index].build();
        }

        public static AsyncOperation LoadSceneAsync(string name, bool additive)
        {
            int index = SceneIndex(name);
            var op = new AsyncOperation { onComplete = () => Switch(index, additive), startFrame = Time.frameCount };
            loads.Add(op);
            return op;
        }

        internal static int RootIndex(GameObject go) => RootList().IndexOf(go);

        // One frame: time, pending scene loads, Start, FixedUpdate, Update, coroutines, invokes, LateUpdate, UI meshes, deferred destruction.
        public static void Step(float deltaTime = 1f / 30)
        {
            Time.frameCount++;
            Time.deltaTime = deltaTime * Time.timeScale;
            time += Time.deltaTime;
            Time.time = (float)time;
            Networking.UnityWebRequest.PumpAll();
            foreach (AsyncOperation op in loads.ToArray())
            {
                if (op.startFrame < Time.frameCount)
                {
                    loads.Remove(op);
                    op.Complete();
                }
            }
            // One list for the frame: a behaviour added later in it has not started, and messages skip it until the next.
            List<Behaviour> all = Behaviours();
            foreach (Behaviour b in all)
            {
                if (!b.started && b.on && !b.dead && b is MonoBehaviour mb)
                {
                    b.started = true;
                    if (Call(b, "Start") is IEnumerator e)
                    {
                        mb.StartCoroutine(e);
                    }
                }
            }
            // The catch-up has no upper bound here, so one long step runs as many FixedUpdate
            // calls as fit into it, while Unity caps the time it catches up by
            // Time.maximumDeltaTime.
            while (fixedTime + Time.fixedDeltaTime <= time)
            {
                fixedTime += Time.fixedDeltaTime;
                Time.fixedTime = (float)fixedTime;
                Message(all, "FixedUpdate");
            }
            Message(all, "Update");
            foreach (Coroutine c in routines.ToArray())
            {
                if (!c.done && c.owner.dead)
                {
                    c.done = true;
                }
                if (!c.done && c.frame < Time.frameCount && Ready(c))
                {
                    Advance(c);
                }
            }
            routines.RemoveAll(c => c.done);
            foreach (Invocation inv in invokes.ToArray())
            {
                if (inv.owner.dead)
                {
                    invokes.Remove(inv);
                }
                else if (inv.at <= time && invokes.Contains(inv))
                {
                    if (inv.rate < 0)
                    {
                        invokes.Remove(inv);
                    }
                    else
                    {
                        inv.at += Math.Max(inv.rate, 1e-5f);
                    }
                    if (Find(inv.owner.GetType(), inv.method, 0) == null)
                    {
                        Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
                    }
                    Call(inv.owner, inv.method);
                }
            }
            Message(all, "LateUpdate");
            UI.Graphic.RebuildDirty();
            for (int i = 0; i < doomed.Count; i++)
            {
                if (doomed[i].at <= time)
                {
                    Object o = doomed[i].obj;
                    doomed.RemoveAt(i--);
                    DestroyNow(o);
                }
            }
        }

        public static bool Run(Func<bool> until, int maxFrames, float deltaTime = 1f / 30)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (until())
                {
                    return true;
                }
                Step(deltaTime);
            }
            return until();
        }

        public static void Quit() => Notify("OnApplicationQuit");
        public static void Focus(bool focus) => Notify("OnApplicationFocus", focus);

        static void Notify(string message, params object[] args)
        {
            foreach (Behaviour b in Behaviours())
            {
                if (!b.dead && b.gameObject.activeInHierarchy)
                {
                    Call(b, message, args);
                }
            }
        }

        static List<Behaviour> Behaviours()
        {
            var list = new List<Behaviour>();
            foreach (GameObject go in objects)
            {
                foreach (Component c in go.components)
                {
                    if (c is Behaviour b)
                    {
                        list.Add(b);
                    }
                }
            }
            return list;
        }

        static void Message(List<Behaviour> all, string name)
        {
            foreach (Behaviour b in all)
            {
                if (b.started && b.on && !b.dead)
                {
                    Call(b, name);
                }
            }
        }

        // Messages: the method declared lowest in the behaviour's own type hierarchy, of any access level.
        static MethodInfo Find(Type type, string name, int argc)
        {
            if (methods.TryGetValue((type, name, argc), out MethodInfo found))
            {
                return found;
            }
            for (Type t = type; found == null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length == argc && !m.IsGenericMethodDefinition)
                    {
                        found = m;
                        break;
                    }
                }
            }
            return methods[(type, name, argc)] = found;
        }

        internal static object Call(Behaviour b, string name, params object[] args)
        {
            MethodInfo m = Find(b.GetType(), name, args.Length);
            try
            {
                return m?.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
                return null;
            }
        }

        internal static bool Send(MonoBehaviour b, string name, object value)
        {
            object[] args = Find(b.GetType(), name, 1) != null ? new[] { value } : Array.Empty<object>();
            if (Find(b.GetType(), name, args.Length) == null)
            {
                return false;
            }
            Call(b, name, args);
            return true;
        }

        internal static void Report(Exception e)
        {
            LastException = e;
            Debug.LogException(e);
        }

        // Awake when the object is first active, then OnEnable/OnDisable as the enabled-and-active state changes.
        internal static void Sync(Behaviour b)
        {
            if (b.dead || b.dying)
            {
                return;
            }
            bool active = b.gameObject.activeInHierarchy;
            if (active && !b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
                active = b.gameObject.activeInHierarchy;
            }
            bool want = active && b.isEnabled && b.awoken && !b.dead;
            if (want != b.on)
            {
                b.on = want;
                Call(b, want ? "OnEnable" : "OnDisable");
            }
            if (!active && b is MonoBehaviour mb)
            {
                StopCoroutines(mb);
            }
        }

        internal static void Refresh(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is Behaviour b)
                {
                    Sync(b);
                }
                else if (c is ParticleSystem ps)
                {
                    ps.Wake();
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Refresh(child.gameObject);
            }
        }

        internal static void DestroyLater(Object obj, float t)
        {
            if (obj != null)
            {
                doomed.Add((obj, time + t));
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null || obj.dying)
            {
                return;
            }
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted; destroy the GameObject instead.");
                return;
            }
            var tree = new List<Object>();
            Gather(obj, tree);
            foreach (Object o in tree)
            {
                o.dying = true;
            }
            foreach (Object o in tree)
            {
                if (o is Behaviour b && b.on)
                {
                    b.on = false;
                    Call(b, "OnDisable");
                }
            }
            foreach (Object o in tree)
            {
                if (o is Behaviour b && b.awoken)
                {
                    Call(b, "OnDestroy");
                }
            }
            foreach (Object o in tree)
            {
                o.dead = true;
                if (o is GameObject go)
                {
                    objects.Remove(go);
                    go.transform.dead = true;
                }
                else if (o is Component c)
                {
                    c.gameObject.components.Remove(c);
                }
            }
            (obj as GameObject)?.transform.Link(null);
            routines.ForEach(c => c.done |= c.owner.dead);
            invokes.RemoveAll(i => i.owner.dead);
        }

        static void Gather(Object obj, List<Object> tree)
        {
            tree.Add(obj);
            if (obj is GameObject go)
            {
                foreach (Component c in go.components)
                {
                    if (!(c is Transform))
                    {
                        tree.Add(c);
                    }
                }
                foreach (Transform child in go.transform.children)
                {
                    Gather(child.gameObject, tree);
                }
            }
        }

        // Coroutines run at once up to their first yield, then resume in the frame's coroutine phase when their wait is over.
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { routine = routine, owner = owner };
            routines.Add(c);
            Advance(c);
            return c;
        }

        static bool Ready(Coroutine c)
        {
            switch (c.wait)
            {
                case WaitForSeconds _: return time >= c.resumeAt;
                case Coroutine sub: return sub.done;
                case AsyncOperation op: return op.isDone;
                case CustomYieldInstruction y: return !y.keepWaiting;
                default: return true;
            }
        }

        static void Advance(Coroutine c)
        {
            while (!c.done)
            {
                try
                {
                    if (!c.routine.MoveNext())
                    {
                        break;
                    }
                }
                catch (Exception e)
                {
                    Report(e);
                    break;
                }
                object y = c.routine.Current;
                if (y is IEnumerator nested)
                {
                    Coroutine sub = StartCoroutine(c.owner, nested);
                    if (sub == null || sub.done)
                    {
                        continue;
                    }
                    y = sub;
                }
                c.wait = y;
                c.frame = Time.frameCount;
                c.resumeAt = time + (y is WaitForSeconds w ? w.seconds : 0);
                return;
            }
            c.done = true;
            // Whoever waits on this one goes on at once.
            foreach (Coroutine waiter in routines.ToArray())
            {
                if (waiter.wait == c && !waiter.done)
                {
                    Advance(waiter);
                }
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            routines.ForEach(c => c.done |= ReferenceEquals(c.owner, owner));
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float rate) =>
            invokes.Add(new Invocation { owner = owner, method = method, at = time + delay, rate = rate });

        internal static void CancelInvoke(MonoBehaviour owner, string method) =>
            invokes.RemoveAll(i => ReferenceEquals(i.owner, owner) && (method == null || i.method == method));

        internal static bool IsInvoking(MonoBehaviour owner, string method) =>
            invokes.Exists(i => ReferenceEquals(i.owner, owner) && (method == null || i.method == method));
    }
}
