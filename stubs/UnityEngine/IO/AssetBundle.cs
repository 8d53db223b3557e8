// Stand-in for UnityEngine's AssetBundle, AssetBundleManifest and Resources: bundles are zip archives whose entries become assets.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly List<string> names = new List<string>();
        readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();

        // A missing file or bytes that aren't a zip archive give null.
        public static AssetBundle LoadFromFile(string path) => File.Exists(path) ? LoadFromMemory(File.ReadAllBytes(path)) : null;

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            try
            {
                var bundle = new AssetBundle();
                using (var zip = new ZipArchive(new MemoryStream(binary)))
                {
                    foreach (ZipArchiveEntry e in zip.Entries.Where(e => !e.FullName.EndsWith("/")))
                    {
                        var m = new MemoryStream();
                        using (Stream s = e.Open())
                        {
                            s.CopyTo(m);
                        }
                        bundle.names.Add(e.FullName);
                        bundle.entries[e.FullName] = m.ToArray();
                    }
                }
                return bundle;
            }
            catch (InvalidDataException)
            {
                return null;
            }
        }

        public T LoadAsset<T>(string name) where T : Object => LoadAsset(name, typeof(T)) as T;

        // The same asset object on each call for a name and type; a missing entry gives null.
        public Object LoadAsset(string name, Type type)
        {
            // As in Unity, an asset is found by its path in the bundle or by its bare file name.
            name = names.Find(n => n.Equals(name, StringComparison.OrdinalIgnoreCase) || n.EndsWith("/" + name, StringComparison.OrdinalIgnoreCase)) ?? name;
            if (!entries.TryGetValue(name, out byte[] bytes))
            {
                return null;
            }
            if (!loaded.TryGetValue((name, type), out Object asset))
            {
                loaded[(name, type)] = asset = AssetFactory.Make(name, bytes, type);
            }
            return asset;
        }

        public string[] GetAllAssetNames() => names.ToArray();

        public Object[] LoadAllAssets() => names.Select(n => LoadAsset(n, typeof(Object))).ToArray();

        // With unloadAllLoadedObjects, the assets loaded from the bundle are destroyed too.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object o in loaded.Values)
                {
                    DestroyImmediate(o);
                }
            }
            loaded.Clear();
            entries.Clear();
            names.Clear();
            dead = true;
        }
    }

    // The text entry "assetbundlemanifest": one line per bundle, "bundle: dependency dependency".
    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, string[]> bundles = new Dictionary<string, string[]>();

        internal AssetBundleManifest(string text)
        {
            foreach (string line in text.Split('\n').Where(l => l.Contains(':')))
            {
                int colon = line.IndexOf(':');
                bundles[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            }
        }

        public string[] GetAllAssetBundles() => bundles.Keys.ToArray();

        // The dependencies of the dependencies too, each once.
        public string[] GetAllDependencies(string assetBundleName)
        {
            var all = new List<string> { assetBundleName };
            for (int i = 0; i < all.Count; i++)
            {
                if (bundles.TryGetValue(all[i], out string[] d))
                {
                    all.AddRange(d.Where(dep => !all.Contains(dep)));
                }
            }
            return all.Skip(1).ToArray();
        }
    }

    // Assets under Application.dataPath + "/Resources/", named without their extension, made as bundle entries are.
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            var dir = new DirectoryInfo(Path.Combine(Application.dataPath, "Resources", Path.GetDirectoryName(path)));
            FileInfo file = dir.Exists ? dir.GetFiles(Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            // Each call builds a new asset object from the file, while Unity gives back the same
            // object when the same path is loaded again.
            return file == null ? null : AssetFactory.Make(file.Name, File.ReadAllBytes(file.FullName), typeof(T)) as T;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Nothing is freed and the operation is already complete when it is returned, while
            // Unity unloads unreferenced assets over the following frames.
            var op = new AsyncOperation();
            op.Complete();
            return op;
        }
    }

    // Turns an entry into an asset: the entry's own kind (by extension) when the caller accepts it, else the type asked for.
    static class AssetFactory
    {
        static readonly JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true };
        static readonly Dictionary<string, Type> components = new Dictionary<string, Type>();

        static Type Kind(string name)
        {
            switch (Path.GetExtension(name).ToLowerInvariant())
            {
                case ".prefab": return typeof(GameObject);
                case ".png": case ".jpg": case ".jpeg": case ".tga": case ".psd": return typeof(Texture2D);
                case ".mat": return typeof(Material);
                case ".shader": return typeof(Shader);
                case ".anim": return typeof(AnimationClip);
                case ".mp3": case ".ogg": case ".wav": return typeof(AudioClip);
                case ".mp4": return typeof(Video.VideoClip);
                case "": return name.EndsWith("assetbundlemanifest", StringComparison.OrdinalIgnoreCase) ? typeof(AssetBundleManifest) : typeof(TextAsset);
                default: return typeof(TextAsset);
            }
        }

        internal static Object Make(string name, byte[] bytes, Type type)
        {
            Type kind = Kind(name);
            if (type.IsAssignableFrom(kind))
            {
                type = kind;
            }
            else if (kind == typeof(GameObject))
            {
                return null;
            }
            string shortName = Path.GetFileNameWithoutExtension(name);
            Object asset;
            try
            {
                if (type == typeof(GameObject))
                {
                    // A prefab entry holds only its objects and their component types, so each
                    // component keeps its default field values, while a Unity prefab restores the
                    // values saved with it.
                    return Prefab(shortName, Encoding.UTF8.GetString(bytes));
                }
                // Only text, manifest, ScriptableObject JSON and image bytes are read. Material,
                // shader, animation, audio and video entries become blank objects of their type
                // and their bytes go unused, while Unity loads their contents. A material gets a
                // null shader.
                asset = type == typeof(TextAsset) ? new TextAsset(bytes)
                    : type == typeof(AssetBundleManifest) ? new AssetBundleManifest(Encoding.UTF8.GetString(bytes))
                    : typeof(ScriptableObject).IsAssignableFrom(type) ? (Object)JsonSerializer.Deserialize(bytes, type, json)
                    : type == typeof(Texture2D) || type == typeof(Texture) ? Texture(bytes)
                    : type == typeof(Sprite) ? new Sprite { texture = Texture(bytes) }
                    : type == typeof(Material) ? new Material((Shader)null)
                    : (Object)Activator.CreateInstance(type, true);
            }
            catch (Exception e)
            {
                Debug.LogError("Cannot load asset " + name + " as " + type.Name + ": " + e.Message);
                return null;
            }
            asset.name = shortName;
            return asset;
        }

        internal static Texture2D Texture(byte[] bytes)
        {
            var t = new Texture2D(2, 2);
            t.LoadImage(bytes);
            return t;
        }

        // A prefab entry lists its objects, "path/of/child: ComponentType, ComponentType" (the root has the empty path).
        // The result is an asset, not a live object: it is kept out of the frame loop and never awoken; Instantiate makes live copies.
        static GameObject Prefab(string name, string text)
        {
            var made = new Dictionary<string, GameObject>();
            GameObject root = Node("", made, name);
            root.active = false;
            foreach (string line in text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0))
            {
                int colon = line.IndexOf(':');
                GameObject go = Node(line.Substring(0, colon).Trim(), made, name);
                foreach (string t in line.Substring(colon + 1).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                {
                    go.AddComponent(ComponentNamed(t) ?? throw new TypeLoadException("No component type " + t));
                }
            }
            root.active = true;
            return root;
        }

        static GameObject Node(string path, Dictionary<string, GameObject> made, string rootName)
        {
            if (!made.TryGetValue(path, out GameObject go))
            {
                int slash = path.LastIndexOf('/');
                made[path] = go = new GameObject(path.Length == 0 ? rootName : path.Substring(slash + 1));
                Host.objects.Remove(go);
                if (path.Length > 0)
                {
                    go.transform.Link(Node(slash < 0 ? "" : path.Substring(0, slash), made, rootName).transform);
                }
            }
            return go;
        }

        // A component type by full or short name, from the assemblies that can hold one (this one and those referencing it).
        static Type ComponentNamed(string name)
        {
            if (components.TryGetValue(name, out Type found))
            {
                return found;
            }
            string stubs = typeof(Object).Assembly.GetName().Name;
            found = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a == typeof(Object).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == stubs))
                .SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => (t.FullName == name || t.Name == name) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
            return found == null ? null : components[name] = found;
        }
    }
}
