// Stand-in for UnityEngine.UI's Graphic, MaskableGraphic, Text, Image, RawImage and DefaultControls: data holders, nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Graphic : UIBehaviour
    {
        public virtual Material material { get; set; }
        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform => transform as RectTransform;

        // There is no material to rebuild; subclasses hook these to follow changes.
        public virtual void SetMaterialDirty()
        {
        }

        // There is no canvas update, so the mesh is rebuilt at once.
        public virtual void SetVerticesDirty()
        {
            OnPopulateMesh(new Mesh());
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

        // One quad per character, 10 wide and 20 high, corners clockwise from the top left; "\n" starts the next line 20 lower.
        protected override void OnPopulateMesh(Mesh m)
        {
            var v = new System.Collections.Generic.List<Vector3>();
            float x = 0, y = 0;
            foreach (char c in m_Text)
            {
                if (c == '\n')
                {
                    (x, y) = (0, y - 20);
                    continue;
                }
                v.AddRange(new[] { new Vector3(x, y), new Vector3(x + 10, y), new Vector3(x + 10, y - 20), new Vector3(x, y - 20) });
                x += 10;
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
