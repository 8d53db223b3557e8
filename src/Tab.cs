namespace UnityEngine.UI
{
    // One tab of a TabGroup; the group turns it on and off.
    public class Tab : MonoBehaviour
    {
        public bool isOn;
    }
}
