/*
 * Wraps one Unity asset bundle loaded from a file path and caches the assets taken from it by
 * name. LoadAsset and LoadAll fill the cache, while AddRelatedGameObjects and CanBeUnload track
 * the scene objects built from the bundle. Unload drops both the cache and the bundle; after that,
 * LoadAsset logs an error and returns null.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace GalvaTra
{
    public class AssetBundleData
    {
        private AssetBundle AssetbundleFile;
        public bool IsBaseDependicy; // base dependicy
        /// <summary>
        /// Cache keyed by asset path. Unload sets it to null, and both LoadAsset and LoadAll check
        /// for that.
        /// </summary>
        public Dictionary<string, UnityEngine.Object> AssetbundleContents;
        public List<GameObject> _GameObjects;
        private string _path = string.Empty;

        public AssetBundleData(string path)
        {
            _path = path;
            // Loads synchronously; AssetBundle.LoadFromFile gives null when the file can't be
            // loaded, and LoadAsset then reports that.
            AssetbundleFile = AssetBundle.LoadFromFile(_path);
            AssetbundleContents = new Dictionary<string, UnityEngine.Object>();
        }

        public void AddRelatedGameObjects(GameObject ga)
        {
            if (_GameObjects == null) _GameObjects = new List<GameObject>();

            _GameObjects.Add(ga);
        }

        public bool CanBeUnload()
        {
            // Answers false when no object was ever registered. It answers true only once every
            // registered object is null, which in Unity includes destroyed ones.
            if (_GameObjects == null) return false;
            for (int i = 0; i < _GameObjects.Count; i++)
            {
                if (_GameObjects[i] != null)
                {
                    return false;
                }
            }
            return true;
        }

        public T LoadAsset<T>(string path) where T : UnityEngine.Object
        {
            if (AssetbundleContents != null && AssetbundleContents.ContainsKey(path))
            {
                // A cached entry that now compares null, such as a destroyed object or an earlier
                // failed load, is removed and loaded again below.
                if (AssetbundleContents[path] != null)
                {
                    T asset = AssetbundleContents[path] as T;
                    // A cached asset of another type is logged and null is returned, without
                    // reloading.
                    if (asset == null)
                    {
                        UnityAllSceneSingleton<DebugInfo>.Instance.Log("1 Invalid AssetBundleFile in path " + path, DebugInfo.LogLevel.Error);
                    }
                    return asset;
                }
                else
                {
                    AssetbundleContents.Remove(path);
                }

            }

            if (AssetbundleFile == null)
            {
                UnityAllSceneSingleton<DebugInfo>.Instance.Log("2 Invalid AssetBundleFile in path " + path, DebugInfo.LogLevel.Error);
                return null;
            }

            T temp = AssetbundleFile.LoadAsset<T>(path);
            if (temp == null)
            {
                UnityAllSceneSingleton<DebugInfo>.Instance.Log("3 Cannot load data from assetbundle " + path + " file:" + _path, DebugInfo.LogLevel.Error);
            }

            if (AssetbundleContents != null)
            {
                // The result is cached even when null, so the next call for this path retries
                // through the removal branch above.
                AssetbundleContents.Add(path, temp);
            }

            return temp;
        }

        public void LoadAll()
        {
            if (AssetbundleFile != null)
            {
                var objs = AssetbundleFile.LoadAllAssets();
                var names = AssetbundleFile.GetAllAssetNames();
                for (int i = 0; i < names.Length; ++i)
                {
                    if (AssetbundleContents == null)
                    {
                        AssetbundleContents = new Dictionary<string, UnityEngine.Object>();
                    }
                    // Keys are lowercased and paired with the object at the same index of
                    // LoadAllAssets; names already cached keep their old object.
                    var key = names[i].ToLower();
                    if (!AssetbundleContents.ContainsKey(key))
                    {
                        AssetbundleContents.Add(key, objs[i]);
                    }
                }
            }
        }

        public void Unload(bool clearAll = true)
        {
            if (AssetbundleContents != null)
            {
                AssetbundleContents.Clear();
                AssetbundleContents = null;
            }

            if (AssetbundleFile == null) return;
            // With clearAll true, assets already taken from the bundle are unloaded too; false
            // keeps them alive while freeing the bundle.
            AssetbundleFile.Unload(clearAll);
            AssetbundleFile = null;
        }

    }
}
