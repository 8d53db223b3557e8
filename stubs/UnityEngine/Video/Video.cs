// Stand-in for UnityEngine.Video's VideoClip and VideoPlayer: placeholders (nothing is decoded).
namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
    }

    public class VideoPlayer : Behaviour
    {
    }
}
