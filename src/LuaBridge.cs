using GalvaTra;

/// <summary>
/// C# side entry to the game's Lua: calls a global Lua function by name.
/// </summary>
public class LuaBridge
{
    public delegate void delayCallFunc();

    // A Lua function that isn't defined is skipped.
    public static void Invoke(string func, params object[] args)
    {
        UnityAllSceneSingleton<LuaManager>.Instance.CallFunction(func, args);
    }
}
