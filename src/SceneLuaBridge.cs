using GalvaTra;
using UnityEngine;

/// <summary>
/// Lets a scene call into Lua; the Lua function gets the scene that owns the bridge.
/// </summary>
public class SceneLuaBridge : MonoBehaviour
{
    public SceneBase Scene;

    public void Invoke(string func)
    {
        UnityAllSceneSingleton<LuaManager>.Instance.CallFunction(func, Scene);
    }
}
