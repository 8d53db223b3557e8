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

        // There is no mesh or material to rebuild; subclasses hook these to follow changes.
        public virtual void SetMaterialDirty()
        {
        }

        public virtual void SetVerticesDirty()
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
