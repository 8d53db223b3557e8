// Stand-in for UnityEngine.Mesh: a holder of the vertices set on it; nothing is drawn.
namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
    }
}
