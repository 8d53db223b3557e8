// Stand-in for UnityEngine.UI's Graphic, MaskableGraphic, Text, Image, RawImage and DefaultControls: data holders, nothing is drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : UIBehaviour
    {
        static readonly Material defaultMaterial = new Material((Shader)null);
        Material own;

        // With none set, the shared default material.
        public virtual Material material { get => own ?? defaultMaterial; set => own = value; }
        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform => transform as RectTransform;

        // There is no material to rebuild; subclasses hook these to follow changes.
        public virtual void SetMaterialDirty()
        {
        }

        // Graphics whose mesh is to be rebuilt: as the canvas does, the frame loop rebuilds each once, at the frame's end.
        internal static readonly List<Graphic> dirty = new List<Graphic>();

        public virtual void SetVerticesDirty()
        {
            if (!dirty.Contains(this))
            {
                dirty.Add(this);
            }
        }

        internal static void RebuildDirty()
        {
            foreach (Graphic g in dirty.ToArray())
            {
                dirty.Remove(g);
                if (g != null)
                {
                    g.OnPopulateMesh(new Mesh());
                }
            }
        }

        protected virtual void OnPopulateMesh(Mesh m)
        {
        }
    }

    public class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        string m_Text = "";

        // A changed text marks the vertices dirty, as a redraw would.
        public virtual string text
        {
            get => m_Text;
            set
            {
                if (m_Text != (value ?? ""))
                {
                    m_Text = value ?? "";
                    SetVerticesDirty();
                }
            }
        }

        // One quad per character, 10 wide and 20 high, corners clockwise from the top left; "\n" is an empty quad at the
        // end of its line and starts the next line 20 lower.
        protected override void OnPopulateMesh(Mesh m)
        {
            var v = new List<Vector3>();
            float x = 0, y = 0;
            foreach (char c in m_Text)
            {
                float w = c == '\n' ? 0 : 10, h = c == '\n' ? 0 : 20;
                v.AddRange(new[] { new Vector3(x, y), new Vector3(x + w, y), new Vector3(x + w, y - h), new Vector3(x, y - h) });
                (x, y) = c == '\n' ? (0, y - 20) : (x + 10, y);
            }
            m.vertices = v.ToArray();
        }
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
        public float alphaHitTestMinimumThreshold { get; set; }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }

    public static class DefaultControls
    {
        public struct Resources
        {
        }

        public static GameObject CreateImage(Resources resources) => new GameObject("Image", typeof(Image));
    }
}
