using System;
using GalvaTra;
using UnityEngine;

/// <summary>
/// Names of the folders, bundles and files that the loaders put together, and the run-time
/// constants. Bundle and in-bundle paths are lower case, as ResourceManager lowers every path.
/// </summary>
public static class ConstTable
{
    public const string DataFolder = "data/config";
    public const string DataTableFolder = "datatable";
    public const string LuaFolder = "scripts";
    public const string UIAtlasFolder = "uiatlas";
    public const string UILayoutFolder = "uilayout";
    public const string PackExtension = ".xab";
    public const string AssetExtension = ".asset";
    public const string AssetBundleNamePrefix = "assets/";
    public const string AssetBundleDependency = "dependency" + PackExtension;

    public const string VersionFile = "ab.version";
    public const string ConfigFile = "config.xml";
    public const string ServerListURL = "serverlist.json";
    public const string AndroidAPKName = "game.apk";
    public const string PackName = "com.galvatra.client";
    public const string VideoFileName = "videos/";
    public const string LocalSystemSettingsName = "Data/Config/SystemSettings.xml";
    public const string LocalConfigName = "LocalConfig.xml";
    public const string DefaultUserName = "Guest";

    public static readonly Quaternion ZeroQuaternion = new Quaternion(0, 0, 0, 0);

    /// <summary>
    /// Version of the installed program; a server version list with a higher CodeVersion asks for
    /// a new package.
    /// </summary>
    public static uint CodeVersion = 1;

    /// <summary>
    /// Resource version of the installed data, set by LoadConstTable.
    /// </summary>
    public static uint CurrentVersion = 0;

    /// <summary>
    /// Resource version shown to the player, set by the version check.
    /// </summary>
    public static uint showVersion = 0;

    public static bool IsCheckUpdate = true;

    /// <summary>
    /// Seconds to wait before a failed download is tried again.
    /// </summary>
    public static float InitializeDownloadTimeOut = 3f;

    /// <summary>
    /// The key of the video files is not held in this code.
    /// </summary>
    public static string pwd = string.Empty;

    public static string WriteablePath
    {
        get
        {
            return Application.persistentDataPath + "/";
        }
    }

    /// <summary>
    /// Where the server list and config are fetched from: the setting GAME_PORTAL_URL, else a
    /// file server on this machine.
    /// </summary>
    public static string PortalURL()
    {
        string url = Environment.GetEnvironmentVariable("GAME_PORTAL_URL");
        return string.IsNullOrEmpty(url) ? "http://127.0.0.1:8000/" : url;
    }

    /// <summary>
    /// Where GameManager asks for the player's outside address: the setting GAME_IP_LOOKUP_URL,
    /// else the code's own host.
    /// </summary>
    public static string IpLookupURL()
    {
        string url = Environment.GetEnvironmentVariable("GAME_IP_LOOKUP_URL");
        return string.IsNullOrEmpty(url) ? "http://users.example:8100/test/getNameByOtherIp" : url;
    }

    /// <summary>
    /// Folder of the version list, packages and bundles under the config's base URL.
    /// </summary>
    public static string VersionFilePath()
    {
        return "android/";
    }

    /// <summary>
    /// Takes the resource version from the installed version list.
    /// </summary>
    public static void LoadConstTable()
    {
        CurrentVersion = new AbVersion(WriteablePath + VersionFile).ResourceVersion;
    }
}
