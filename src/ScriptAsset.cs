/*
 * Stores script bytes under their paths in a serializable list. Sort builds a path lookup from
 * that list the first time it is called. GetScript reads only from that lookup, so Sort must run
 * first.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ScriptAsset : ScriptableObject
{
    [System.Serializable]
    public class Item
    {
        public byte[] bytes;
        public string path;
    }

    public List<Item> Scripts = new List<Item>();

    public void AddScript(string path, byte[] bytes)
    {
        Item lNewAsset = new Item();
        lNewAsset.bytes = bytes;
        lNewAsset.path = path;
        Scripts.Add(lNewAsset);
    }

    public Dictionary<string, byte[]> SortedScriptList;

    public void Sort()
    {
        // Once the lookup is built it is kept, so scripts added afterwards are not in it.
        if (SortedScriptList != null)
        {
            return;
        }

        SortedScriptList = new Dictionary<string, byte[]>();
        for (var i = 0; i < Scripts.Count; i++)
        {
            // Dictionary.Add throws if two items share a path.
            SortedScriptList.Add(Scripts[i].path, Scripts[i].bytes);
        }
    }

    public byte[] GetScript(string scriptPath)
    {
        // An unknown path is logged and returns null.
        if (!SortedScriptList.ContainsKey(scriptPath))
        {
            Debug.Log(scriptPath + " scriptPath not exists");
            return null;
        }

        return SortedScriptList[scriptPath];
    }
}
