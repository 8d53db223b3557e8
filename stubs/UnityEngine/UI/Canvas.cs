// Stand-in for UnityEngine's Canvas, CanvasGroup, ICanvasRaycastFilter and RectTransformUtility (real plane math) and UnityEngine.UI's CanvasScaler; nothing is drawn.
namespace UnityEngine
{
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();

        public int sortingOrder { get; set; }
        public Camera worldCamera { get; set; }
        public float referencePixelsPerUnit { get; set; } = 100;
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;
    }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    // Without a camera, screen space is the world's xy plane seen along +z (a screen-space canvas).
    public static class RectTransformUtility
    {
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) => cam == null ? worldPoint : cam.WorldToScreenPoint(worldPoint);

        // Casts the screen point's ray onto the rect's plane; false when the ray runs parallel to it.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 origin = cam == null ? new Vector3(screenPoint.x, screenPoint.y, 0) : cam.transform.position;
            Vector3 dir = cam == null ? Vector3.forward : cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, 1)) - origin;
            Vector3 normal = rect.rotation * Vector3.forward;
            float along = Vector3.Dot(dir, normal);
            localPoint = Vector2.zero;
            if (Mathf.Abs(along) < 1e-6f)
            {
                return false;
            }
            localPoint = rect.InverseTransformPoint(origin + dir * (Vector3.Dot(rect.position - origin, normal) / along));
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam) =>
            ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out Vector2 local) && rect.rect.Contains(local);
    }
}

namespace UnityEngine.UI
{
    public class CanvasScaler : EventSystems.UIBehaviour
    {
        public enum ScreenMatchMode
        {
            MatchWidthOrHeight,
        }

        public ScreenMatchMode screenMatchMode { get; set; }
        public float matchWidthOrHeight { get; set; }
        public Vector2 referenceResolution { get; set; }
    }
}
