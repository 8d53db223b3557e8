// Stand-in for the Bugly crash-reporting plug-in (BuglyCallback, BuglyAPI): nothing is sent.
using UnityEngine;

public abstract class BuglyCallback
{
    public abstract void OnApplicationLogCallbackHandler(string condition, string stackTrace, LogType type);
}

public class BuglyAPI : MonoBehaviour
{
    public void SetUserID(string userId) { }
}
