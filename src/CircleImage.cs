using UnityEngine;

// A circle (or a ring when not filled) cut into segements, drawn over fillPercent of a turn
// counter-clockwise from the right.
public class CircleImage : BaseImage
{
    [Range(0, 1)]
    public float fillPercent = 1f;
    public bool fill = true;
    public float thickness = 5;
    [Range(3, 100)]
    public int segements = 20;

    public override bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
        Vector2 local;
        if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, screenPoint, eventCamera, out local))
            return false;
        Rect rect = rectTransform.rect;
        Vector2 offset = local - new Vector2(rect.x + rect.width * 0.5f, rect.y + rect.height * 0.5f);
        float outerRadius = rect.width * 0.5f;
        float distance = offset.magnitude;
        if (distance > outerRadius || (!fill && distance < outerRadius - thickness))
            return false;
        // Only whole segements are drawn.
        float drawnAngle = (int)(segements * fillPercent) * 2 * Mathf.PI / segements;
        float angle = Mathf.Atan2(offset.y, offset.x);
        if (angle < 0)
            angle += 2 * Mathf.PI;
        return angle <= drawnAngle;
    }
}
