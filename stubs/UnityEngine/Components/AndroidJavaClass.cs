// Stand-in for UnityEngine's AndroidJavaClass, the bridge to the device's Java side: there is no device, so calls do nothing.
namespace UnityEngine
{
    public class AndroidJavaClass : System.IDisposable
    {
        public AndroidJavaClass(string className) { }

        public void CallStatic(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) => default(T);
        public void Dispose() { }
    }
}
