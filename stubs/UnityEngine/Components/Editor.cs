// Stand-in for UnityEngine's Gizmos and GUIStyle: settings kept, nothing is drawn.
namespace UnityEngine
{
    public static class Gizmos
    {
        public static Color color { get; set; }
        public static void DrawLine(Vector3 from, Vector3 to) { }
    }

    public class GUIStyle
    {
        public int fontSize { get; set; }
    }
}
