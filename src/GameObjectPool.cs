/*
 * Pools reusable objects: Pool<T> keeps handed-out items in activeList and returned ones in
 * inactiveList, and subclasses supply creation, zeroing and equality. GameObjectPool creates
 * copies of one prefab and gives each one an IRecycle component whose kind depends on its
 * GameObjectType. Calling OnRecycle on that component resets the copy against the prefab, parks it
 * inactive under the pool's Parent and moves it to inactiveList, where New picks it up again.
 * EffectRecycle adds renderer, particle and curve-animation resets and restarts its particles on
 * use, while UIRecycle only parks the copy and removes its UILuaBridge.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using GalvaTra;

internal class EffectRecycle : IRecycle
{
    /// <summary>
    /// OnUse function
    /// </summary>
    public override void OnUse()
    {
        // Passing true includes particle systems on inactive children.
        ParticleSystem[] ps = GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < ps.Length; ++i)
        {
            ps[i].Play();
        }
    }

    /// <summary>
    /// Reset function
    /// </summary>
    protected override bool Reset()
    {
        // The base reset runs first, so by this point the copy is already inactive under the
        // pool's Parent and carries the prefab's transforms.
        if (base.Reset() == false)
        {
            return false;
        }

        if (Pool != null)
        {
            // 设置渲染状态
            Renderer[] rendAry = gameObject.GetComponentsInChildren<Renderer>(true);
            Renderer[] rendAryPrefab = Pool.PrefabGameObject.GetComponentsInChildren<Renderer>(true);
            // Renderers are matched to the prefab's by their order in the hierarchy; a count
            // mismatch logs an error and fails the recycle.
            if (rendAry.Length == rendAryPrefab.Length)
            {
                for (int i = 0; i < rendAry.Length; ++i)
                {
                    rendAry[i].enabled = rendAryPrefab[i].enabled;
                }
            }
            else
            {
                UnityAllSceneSingleton<DebugInfo>.Instance.Log("EffectRecycle Error--" + Pool.PrefabName, DebugInfo.LogLevel.Error);
                return false;
            }

            //// 重置循环状态
            ParticleSystem[] psAry = gameObject.GetComponentsInChildren<ParticleSystem>(true);
            ParticleSystem[] psAryPrefab = Pool.PrefabGameObject.GetComponentsInChildren<ParticleSystem>(true);
            if (psAry.Length == psAryPrefab.Length)
            {
                for (int i = 0; i < psAry.Length; ++i)
                {
                    // Copies each particle system's loop flag from the prefab's system at the same
                    // index.
                    psAry[i].loop = psAryPrefab[i].loop;
                }
            }
            else
            {
                UnityAllSceneSingleton<DebugInfo>.Instance.Log("EffectRecycle Error -- " + Pool.PrefabName, DebugInfo.LogLevel.Error);
                return false;
            }

            // 重置动画状态
            var anis = GetComponentsInChildren<NcCurveAnimation>();
            for (int i = 0; i < anis.Length; ++i)
            {
                anis[i].ResetAnimation();
            }
        }

        return true;
    }
}
internal class IRecycle : MonoBehaviour
{
    public GameObjectPool Pool;
    void Start()
    {
        // Unity calls Start only once, on the component's first enabled frame, so later reuses
        // don't trigger OnUse from here.
        OnUse();
    }

    /// <summary>
    /// OnUse function
    /// </summary>
    public virtual void OnUse(){}

    /// <summary>
    /// OnRecycle function
    /// </summary>
    public bool OnRecycle()
    {
        // Keeps the old parent so a failed reset can put the copy back, though the reset may
        // already have deactivated it.
        Transform father = transform.parent;
        if (Reset())
        {
            PutIntoPool();
            return true;
        }
        else
        {
            gameObject.transform.SetParent(father);
            return false;
        }
    }

    /// <summary>
    /// Reset function
    /// </summary>
    /// <returns></returns>
    protected virtual bool Reset()
    {
        bool result = false;
        if (Pool != null && Pool.PrefabGameObject != null)
        {
            // Transforms are paired with the prefab's by their order in the hierarchy, so the copy
            // must keep the prefab's structure.
            Transform[] transAry = gameObject.GetComponentsInChildren<Transform>(true);
            Transform[] transAryPrefab = Pool.PrefabGameObject.GetComponentsInChildren<Transform>(true);
            // Deactivation and reparenting happen before the count check, so they occur even when
            // the reset then fails.
            gameObject.SetActive(false);
            gameObject.transform.SetParent(Pool.Parent);
            if (transAry.Length == transAryPrefab.Length)
            {
                for (int i = 0; i < transAry.Length; ++i)
                {
                    transAry[i].localPosition = transAryPrefab[i].localPosition;
                    transAry[i].localRotation = transAryPrefab[i].localRotation;
                    transAry[i].localScale = transAryPrefab[i].localScale;
                    // The root (first) stays deactivated; only the children get the prefab's flags.
                    if (i > 0 && transAry[i].gameObject.activeSelf != transAryPrefab[i].gameObject.activeSelf)
                    {
                        transAry[i].gameObject.SetActive(transAryPrefab[i].gameObject.activeSelf);
                    }
                }
                result = true;
            }
            else
            {
                result = false;
            }
        }

        return result;
    }

    /// <summary>
    /// Put into pool
    /// </summary>
    protected void PutIntoPool()
    {
        if (Pool != null)
        {
            Pool.activeList.Remove(gameObject);
            Pool.inactiveList.Add(gameObject);
        }
    }
}
public class Pool<T>
{
    public List<T> activeList = new List<T>();
    public List<T> inactiveList = new List<T>();

    public T New()
    {
        CheckNewState();

        // Reuses the most recently returned item first; a new one is created only when
        // inactiveList is empty.
        if (inactiveList.Count == 0)
        {
            T obj = (T)CreateNew();
            activeList.Add(obj);
            return obj;
        }
        else
        {
            T obj = inactiveList[inactiveList.Count - 1];
            inactiveList.RemoveAt(inactiveList.Count - 1);
            activeList.Add(obj);
            return obj;
        }
    }

    protected virtual void CheckNewState()
    {
    }

    public void DeleteAll()
    {
        for (int i = 0; i < activeList.Count; ++i)
        {
            // Each item is zeroed and moved to inactiveList, leaving activeList empty.
            Zero(activeList[i]);
            inactiveList.Add(activeList[i]);
        }
        activeList.Clear();
    }

    public void Unload()
    {
        for (int i = 0; i < activeList.Count; ++i)
        {
            Zero(activeList[i]);
        }
        for (int i = 0; i < inactiveList.Count; ++i)
        {
            Zero(inactiveList[i]);
        }
        // Both lists are emptied; the items are only passed to Zero, and nothing is destroyed
        // here.
        activeList.Clear();
        inactiveList.Clear();
    }

    public void Delete(T obj)
    {
        for (int i = 0; i < activeList.Count; ++i)
        {
            // Removes only the first item that Equal matches; the object is then zeroed and added
            // to inactiveList whether or not it was found.
            if (Equal(activeList[i], obj))
            {
                activeList.RemoveAt(i);
                break;
            }
        }
        Zero(obj);
        inactiveList.Add(obj);
    }

    /// <summary>
    /// The base Equal returns false for every pair, Zero does nothing and CreateNew gives null;
    /// subclasses override the ones they need.
    /// </summary>
    protected virtual bool Equal(object a, object b)
    {
        return false;
    }

    protected virtual void Zero(object a)
    {
    }

    protected virtual object CreateNew()
    {
        return null;
    }
}
public class Vector3Pool : Pool<Vector3>
{
    public static Vector3Pool Instance = new Vector3Pool();
    protected override object CreateNew()
    {
        return new Vector3();
    }
    protected override void Zero(object a)
    {
        Vector3 tmp = (Vector3)a;
        tmp.x = 0;
        tmp.y = 0;
        tmp.z = 0;
    }
    protected override bool Equal(object a, object b)
    {
        // Unity's Vector3 == treats approximately equal vectors as equal, so Delete may remove a
        // near match.
        return (Vector3)a == (Vector3)b;
    }
}
internal class UIRecycle : IRecycle
{
    /// <summary>
    /// UIRecycle OnUse
    /// </summary>
    public override void OnUse()
    {
        base.OnUse();
    }
    /// <summary>
    /// UIRecycle Reset
    /// </summary>
    protected override bool Reset()
    {
        //1移动gameObjectPool到备份文件夹
        if (Pool != null && Pool.PrefabGameObject != null)
        {
            gameObject.SetActive(false);
            gameObject.transform.SetParent(Pool.Parent);
        }
        //2移除UILuaBridge
        if (Pool != null)
        {
            UILuaBridge luaBridge = gameObject.GetComponent<UILuaBridge>();
            if (luaBridge != null)
            {
                // Destroy removes the bridge at the end of the current frame rather than at once.
                GameObject.Destroy(luaBridge);
            }
        }
        // UI copies always count as reset, so OnRecycle puts them back whenever Pool is set.
        return true;
    }
}
/// <summary>
/// Copies of one prefab: handed-out ones in activeList, recycled ones kept inactive under Parent.
/// </summary>
public class GameObjectPool : Pool<GameObject>
{
    public string PrefabName;
    public GameObject PrefabGameObject;
    public Transform Parent;
    GameObjectType _Type;

    public GameObjectPool(string prefabName, GameObjectType type, Transform root)
    {
        PrefabName = prefabName;
        _Type = type;
        // The prefab asset is what Reset compares a recycled copy with.
        PrefabGameObject = UnityAllSceneSingleton<ResourceManager>.Instance.GetAsset<GameObject>(prefabName);
        // Parent stays inactive, as the copies kept under it are.
        Parent = new GameObject(prefabName).transform;
        Parent.gameObject.SetActive(false);
        // With false, the holder keeps its local position, rotation and scale instead of
        // preserving its world pose.
        Parent.SetParent(root, false);
    }

    protected override object CreateNew()
    {
        GameObject go = UnityAllSceneSingleton<ResourceManager>.Instance.LoadGameObject(PrefabName);
        // A failed load returns null, with no recycle component attached.
        if (go == null)
        {
            return null;
        }
        IRecycle recycle;
        if (_Type == GameObjectType.GOT_Effect)
        {
            recycle = go.AddComponent<EffectRecycle>();
        }
        else if (_Type == GameObjectType.GOT_UI)
        {
            recycle = go.AddComponent<UIRecycle>();
        }
        else
        {
            recycle = go.AddComponent<IRecycle>();
        }
        // This back-reference lets OnRecycle reach the pool's prefab, Parent and lists.
        recycle.Pool = this;
        return go;
    }
}
