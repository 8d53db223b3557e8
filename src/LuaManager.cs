using GalvaTra;
using LuaInterface;

/// <summary>
/// Owns the Lua state: binds the C# side to it, runs Main.lua once the base data are in, and calls
/// global Lua functions for the C# code.
/// </summary>
public class LuaManager : UnityAllSceneSingleton<LuaManager>
{
    private LuaState _LuaState;

    public override void OnInit()
    {
        _LuaState = new LuaState();
        // Scripts (and Lua's require) are read from the script asset that ResourceManager loads.
        _LuaState.Loader = path => UnityAllSceneSingleton<ResourceManager>.Instance.GetLuaScriptFileData(path);
        _LuaState.Start();
        LuaBinder.Bind(_LuaState);
        DelegateFactory.Init();
    }

    public LuaState getLuaState()
    {
        return _LuaState;
    }

    // Calls a global Lua function; one that isn't defined is skipped.
    public void CallFunction(string funcName, params object[] args)
    {
        LuaFunction func = _LuaState.GetFunction(funcName);
        if (func == null)
        {
            return;
        }
        using (func)
        {
            func.Call(args);
        }
    }

    // Called by ResourceManager once the base data are loaded.
    public void InitStart()
    {
        _LuaState.DoFile("Main.lua");
        CallFunction("Main");
    }

    public override void OnTerminate()
    {
        _LuaState.Dispose();
        _LuaState = null;
    }
}
