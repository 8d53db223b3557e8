// Stand-in for DOTween's shortcut extensions on transforms: each tweens one property of its target.
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        internal static float Lerp(float a, float b, float k) => a + (b - a) * k;
        static Vector2 Lerp(Vector2 a, Vector2 b, float k) => a + (b - a) * k;
        static Vector3 Lerp(Vector3 a, Vector3 b, float k) => a + (b - a) * k;

        // The shortest signed turn from angle a to angle b, in degrees.
        static float Turn(float a, float b)
        {
            float d = (b - a) % 360;
            return d > 180 ? d - 360 : d < -180 ? d + 360 : d;
        }

        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration) =>
            DOTween.Make(t, () => t.position, v => t.position = v, endValue, duration, Lerp);

        public static Tweener DOLocalMoveX(this Transform t, float endValue, float duration) =>
            DOTween.Make(t, () => t.localPosition.x, x => t.localPosition = new Vector3(x, t.localPosition.y, t.localPosition.z), endValue, duration, Lerp);

        public static Tweener DOLocalMoveY(this Transform t, float endValue, float duration) =>
            DOTween.Make(t, () => t.localPosition.y, y => t.localPosition = new Vector3(t.localPosition.x, y, t.localPosition.z), endValue, duration, Lerp);

        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration) =>
            DOTween.Make(t, () => t.localScale, v => t.localScale = v, endValue, duration, Lerp);

        public static Tweener DOLocalRotate(this Transform t, Vector3 endValue, float duration) =>
            DOTween.Make(t, () => t.localEulerAngles, e => t.localEulerAngles = e, endValue, duration, Rotation(RotateMode.Fast));

        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            DOTween.Make(t, () => t.eulerAngles, e => t.eulerAngles = e, endValue, duration, Rotation(mode));

        // Fast turns each axis the short way; FastBeyond360 moves the angles straight to the values given.
        static System.Func<Vector3, Vector3, float, Vector3> Rotation(RotateMode mode) => (a, b, k) =>
            mode == RotateMode.Fast ? a + new Vector3(Turn(a.x, b.x), Turn(a.y, b.y), Turn(a.z, b.z)) * k : Lerp(a, b, k);

        // Random offsets within strength on each axis, shrinking to nothing by the end, where the start position is back.
        public static Tweener DOShakePosition(this Transform t, float duration, Vector3 strength) =>
            DOTween.Make(t, () => t.localPosition, v => t.localPosition = v, Vector3.zero, duration, (a, _, k) => k >= 1 ? a
                : a + Vector3.Scale(strength, new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f))) * (1 - k))
                .SetEase(Ease.Linear);

        public static Tweener DOAnchorPos(this RectTransform t, Vector2 endValue, float duration) =>
            DOTween.Make(t, () => t.anchoredPosition, v => t.anchoredPosition = v, endValue, duration, Lerp);

        public static Tweener DOAnchorPosX(this RectTransform t, float endValue, float duration) =>
            DOTween.Make(t, () => t.anchoredPosition.x, x => t.anchoredPosition = new Vector2(x, t.anchoredPosition.y), endValue, duration, Lerp);

        public static Tweener DOAnchorPosY(this RectTransform t, float endValue, float duration, bool snapping = false) =>
            DOTween.Make(t, () => t.anchoredPosition.y, y => t.anchoredPosition = new Vector2(t.anchoredPosition.x, snapping ? (float)System.Math.Round(y) : y), endValue, duration, Lerp);

        public static int DOKill(this Component target) => DOTween.Kill(target);
    }
}
