/*
 * A UI graphic that holds a sprite and an optional override sprite. Texture, size and pixel scale
 * are all read through overrideSprite, which falls back to sprite while no override is set.
 * Changing either sprite marks the vertices and material dirty so the canvas redraws it. Hit tests
 * accept the whole rect unless a subclass narrows them.
 */
using UnityEngine;
using UnityEngine.UI;

// Image-like graphic showing a sprite (or its override); subclasses shape what is drawn.
public class BaseImage : MaskableGraphic, ICanvasRaycastFilter
{
    [SerializeField]
    private Sprite m_Sprite;
    private Sprite m_OverrideSprite;

    public Sprite sprite
    {
        get { return m_Sprite; }
        set
        {
            if (m_Sprite != value)
            {
                m_Sprite = value;
                SetVerticesDirty();
                SetMaterialDirty();
            }
        }
    }

    public Sprite overrideSprite
    {
        // Setting the override back to null makes the plain sprite show again, with no other state
        // to reset.
        get { return m_OverrideSprite == null ? sprite : m_OverrideSprite; }
        set
        {
            if (m_OverrideSprite != value)
            {
                m_OverrideSprite = value;
                SetVerticesDirty();
                SetMaterialDirty();
            }
        }
    }

    public Texture mainTexture
    {
        get { return overrideSprite == null ? null : overrideSprite.texture; }
    }

    // Sprite pixels per canvas reference pixel.
    public float pixelsPerUnit
    {
        get
        {
            // A missing sprite or canvas counts as 100. For example, a 100 ppu sprite under a
            // canvas with reference 50 gives 2.
            float spritePixelsPerUnit = overrideSprite == null ? 100 : overrideSprite.pixelsPerUnit;
            Canvas canvas = GetComponentInParent<Canvas>();
            float referencePixelsPerUnit = canvas == null ? 100 : canvas.referencePixelsPerUnit;
            return spritePixelsPerUnit / referencePixelsPerUnit;
        }
    }

    public void OnBeforeSerialize()
    {
    }

    public void OnAfterDeserialize()
    {
    }

    // The layout values are read straight from the sprite, so there is nothing to precompute.
    public void CalculateLayoutInputHorizontal()
    {
    }

    public void CalculateLayoutInputVertical()
    {
    }

    public float minWidth { get { return 0; } }

    public float preferredWidth
    {
        // The sprite's pixel width divided by pixelsPerUnit. For example, a 200-pixel sprite at
        // ratio 2 prefers 100. With no sprite it prefers 0.
        get { return overrideSprite == null ? 0 : overrideSprite.rect.width / pixelsPerUnit; }
    }

    public float flexibleWidth { get { return -1; } }

    public float minHeight { get { return 0; } }

    public float preferredHeight
    {
        get { return overrideSprite == null ? 0 : overrideSprite.rect.height / pixelsPerUnit; }
    }

    public float flexibleHeight { get { return -1; } }

    public int layoutPriority { get { return 0; } }

    public virtual bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
        // Any point inside the rectangle counts. CircleImage overrides this to cut the hit area to
        // its drawn arc.
        return RectTransformUtility.RectangleContainsScreenPoint(rectTransform, screenPoint, eventCamera);
    }
}
