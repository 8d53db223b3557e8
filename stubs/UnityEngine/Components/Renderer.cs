// Stand-in for UnityEngine's Renderer: enabled flag and materials (nothing is drawn).
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material copy;
        int copyOwner;

        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }

        // The first read gives this renderer its own copy of the shared material, which then replaces it.
        public Material material
        {
            get
            {
                if (sharedMaterial != null && (sharedMaterial != copy || copyOwner != id))
                {
                    copy = new Material(sharedMaterial) { name = sharedMaterial.name + " (Instance)" };
                    copyOwner = id;
                    sharedMaterial = copy;
                }
                return sharedMaterial;
            }
        }
    }
}
