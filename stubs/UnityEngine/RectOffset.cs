// Stand-in for UnityEngine's RectOffset: only named by the delegate bindings (DOTween getter/setter).
namespace UnityEngine
{
    public class RectOffset
    {
    }
}
