using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class HelperTool
{
    public static List<T> ArrayToList<T>(T[] array)
    {
        return new List<T>(array);
    }

    /// <summary>
    /// Puts child under parent at the given local position. A zero or identity rotation keeps the
    /// child's own rotation, as in ResourceManager.LoadGameObject.
    /// </summary>
    public static void ChangeParentAtOrigin(GameObject child, GameObject parent, Vector3 position, Quaternion rotation)
    {
        child.transform.SetParent(parent.transform, false);
        child.transform.localPosition = position;
        if (rotation.eulerAngles != ConstTable.ZeroQuaternion.eulerAngles)
        {
            child.transform.localRotation = rotation;
        }
    }

    /// <summary>
    /// Creates the folders of the file at basePath + relativeFile.
    /// </summary>
    public static void CreateFolder(string basePath, string relativeFile)
    {
        string folder = Path.GetDirectoryName(basePath + relativeFile);
        if (!string.IsNullOrEmpty(folder))
        {
            Directory.CreateDirectory(folder);
        }
    }
}
