using UnityEngine;
using System.Collections.Generic;
using GalvaTra;

/// <summary>
/// Pools of instantiated prefabs, one GameObjectPool per prefab path; recycled copies wait inactive
/// under this object, so they outlive scene loads.
/// </summary>
public class MemoryDataManager : UnityAllSceneSingleton<MemoryDataManager>
{
    Dictionary<string, GameObjectPool> _Pools = new Dictionary<string, GameObjectPool>();

    GameObjectPool GetPool(string path, GameObjectType type)
    {
        GameObjectPool pool = null;
        if (!_Pools.TryGetValue(path, out pool))
        {
            // GOT_NULL lets the path decide the recycler.
            if (type == GameObjectType.GOT_NULL)
            {
                type = UnityAllSceneSingleton<ResourceManager>.Instance.GetGameObjectTypeByPath(path);
            }
            pool = new GameObjectPool(path, type, transform);
            _Pools.Add(path, pool);
        }
        return pool;
    }

    public void CacheGameObject(string path)
    {
        UnloadGameObject(GetPool(path, GameObjectType.GOT_NULL).New());
    }

    public GameObject LoadGameObject(string path, Vector3 position, Quaternion rotation, GameObjectType type)
    {
        GameObjectPool pool = GetPool(path, type);
        bool reused = pool.inactiveList.Count > 0;
        GameObject go = pool.New();
        if (go == null)
        {
            return null;
        }
        if (reused)
        {
            go.transform.SetParent(null);
            go.SetActive(true);
            // IRecycle.Start calls OnUse only on the first activation.
            go.GetComponent<IRecycle>().OnUse();
        }
        // Zero values keep the prefab's placement, as in ResourceManager.LoadGameObject.
        if (position != new Vector3())
        {
            go.transform.position = position;
        }
        if (rotation.eulerAngles != ConstTable.ZeroQuaternion.eulerAngles)
        {
            go.transform.rotation = rotation;
        }
        return go;
    }

    public bool UnloadGameObject(GameObject go)
    {
        IRecycle recycle = go.GetComponent<IRecycle>();
        return recycle != null && recycle.OnRecycle();
    }

    /// <summary>
    /// Destroys every recycled copy; with removeEmptyPools a pool with no copy in use goes too.
    /// </summary>
    public void RemoveAllUnUsedGameObjects(bool removeEmptyPools)
    {
        List<string> removeList = new List<string>();
        foreach (KeyValuePair<string, GameObjectPool> pair in _Pools)
        {
            GameObjectPool pool = pair.Value;
            for (int i = 0; i < pool.inactiveList.Count; i++)
            {
                Destroy(pool.inactiveList[i]);
            }
            pool.inactiveList.Clear();
            // Copies destroyed elsewhere (scene loads, failed recycles) leave the active list here.
            pool.activeList.RemoveAll(go => go == null);
            if (removeEmptyPools && pool.activeList.Count == 0)
            {
                Destroy(pool.Parent.gameObject);
                removeList.Add(pair.Key);
            }
        }
        for (int i = 0; i < removeList.Count; i++)
        {
            _Pools.Remove(removeList[i]);
        }
    }
}
