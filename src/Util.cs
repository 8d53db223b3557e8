/*
 * Logging helper that passes a message straight to Unity's Debug.Log.
 */
using UnityEngine;

public static class Util
{
    public static void Log(string str)
    {
        Debug.Log(str);
    }
}
