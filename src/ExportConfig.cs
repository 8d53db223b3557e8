/*
 * Builds editor paths for Android export, project and template folders under a Version folder next
 * to the project's Assets folder.
 */
using UnityEngine;

public class ExportConfig
{
    public static string PROJECT_GOOGLE = GetVersionPath() + "Android/Project";
    // 最新导出工程地址
    public static string PROJECT_EXPORT = GetVersionPath() + "Android/Export"; 
    public static string PROJECT_STUDIO_TEMPLATE_PROJECT = GetVersionPath() + "TemplateProject";
    public static string PROJECT_STUDIO_TEMPLATE_Config = GetVersionPath() + "TemplateConfig_SDK";


    public static string ANDROID_PLATFORM_CONFIG_PATH = @"Y:\serverlist\config.xml";
    public static string GetVersionPath()
    {
        // Cuts dataPath at its first occurrence of Assets, so /proj/Assets becomes /proj/Version/.
        return Application.dataPath.Substring(0, Application.dataPath.IndexOf("Assets")) + "Version/";
    }

    public static string GetFormationPath()
    {
        string path = Application.dataPath;
        // Drops three trailing segments from dataPath before adding Common/Formations. For
        // example, /a/b/c/Proj/Assets gives /a/b/Common/Formations/.
        for (int i = 0; i < 3; ++i)
            path = path.Substring(0, path.LastIndexOf('/'));

        path += "/Common/Formations/";
        return path;
    }
}
