/*
 * Holds app-wide settings: a name, a debug flag, a version number and paths to the framework root
 * and two Lua script directories.
 */
using UnityEngine;

/// <summary>
/// 应用程序配置文件信息
/// </summary>
public class AppConst {
    public const string AppName = "LuaFramework";               //应用程序名称
    public const bool DebugMode = true;                         //调试模式-用于内部测试

    /// <summary>
    /// Starts at 0; nothing here assigns it.
    /// </summary>
    public static uint CurrentVersion;                          //当前版本
    /// <summary>
    /// Recomputed on each read from Application.dataPath.
    /// </summary>
    public static string FrameworkRoot {
        get
        {
            return Application.dataPath + "/LuaFramework";
        }
    }
    //本地Lua脚本目录
    public static string luaDir = Application.dataPath+ "/StandAloneResources/Scripts";
    //持久化目录下的Lua脚本目录
    public static string luaDir2 = Application.persistentDataPath + "/StandAloneResources/Scripts";

}
