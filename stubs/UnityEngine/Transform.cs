// Stand-in for UnityEngine's Transform and RectTransform: hierarchy, local values, world values combined through the parents.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        internal Transform()
        {
        }

        public Transform parent
        {
            get => parentT;
            set => SetParent(value, true);
        }

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = worldPositionStays ? position : default, scale = worldPositionStays ? lossyScale : default;
            Quaternion rot = worldPositionStays ? rotation : default;
            bool wasActive = gameObject.activeInHierarchy;
            Link(p);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            if (gameObject.activeInHierarchy != wasActive)
            {
                Host.Refresh(gameObject);
            }
        }

        static float Div(float a, float b) => b == 0 ? 0 : a / b;

        internal void Link(Transform p)
        {
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
        }

        internal void CopyFrom(Transform t)
        {
            localPosition = t.localPosition;
            localRotation = t.localRotation;
            localScale = t.localScale;
            if (this is RectTransform r && t is RectTransform s)
            {
                r.anchorMin = s.anchorMin;
                r.anchorMax = s.anchorMax;
                r.pivot = s.pivot;
                r.sizeDelta = s.sizeDelta;
            }
        }

        public int childCount => children.Count;
        /// <summary>
        /// An out-of-range index throws the list's ArgumentOutOfRangeException here, whereas Unity
        /// throws a UnityException saying the child is out of bounds.
        /// </summary>
        public Transform GetChild(int index) => children[index];
        public int GetSiblingIndex() => parentT == null ? Host.RootIndex(gameObject) : parentT.children.IndexOf(this);

        public void SetSiblingIndex(int index)
        {
            // With no parent the call does nothing here, while Unity's SetSiblingIndex also
            // reorders root objects in the scene.
            if (parentT != null)
            {
                parentT.children.Remove(this);
                parentT.children.Insert(System.Math.Clamp(index, 0, parentT.children.Count), this);
            }
        }

        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        // Direct children at each step of a path such as "a/b/c".
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.Find(c => c.gameObject.name == part);
                if (t == null)
                {
                    return null;
                }
            }
            return t;
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
            return parentT == null ? local : parentT.TransformPoint(local);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(localRotation) * ((parentT == null ? p : parentT.InverseTransformPoint(p)) - localPosition);
            return new Vector3(Div(local.x, localScale.x), Div(local.y, localScale.y), Div(local.z, localScale.z));
        }

        public Vector3 position
        {
            get => parentT == null ? localPosition : parentT.TransformPoint(localPosition);
            set => localPosition = parentT == null ? value : parentT.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentT == null ? localRotation : parentT.rotation * localRotation;
            set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }

        /// <summary>
        /// Multiplies the local scales component by component and ignores rotation, while Unity's
        /// lossyScale also accounts for rotated children of non-uniformly scaled parents.
        /// </summary>
        public Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 forward => rotation * Vector3.forward;
        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
    }

    public sealed class RectTransform : Transform
    {
        public delegate void ReapplyDrivenProperties(RectTransform driven);

        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);

        // The pivot's offset from the anchors' reference point in the parent's rect: a view of localPosition.
        public Vector2 anchoredPosition
        {
            get => (Vector2)localPosition - AnchorPoint();
            set
            {
                Vector2 p = value + AnchorPoint();
                localPosition = new Vector3(p.x, p.y, localPosition.z);
            }
        }

        Vector2 AnchorPoint()
        {
            if (!(parentT is RectTransform p))
            {
                return Vector2.zero;
            }
            Rect r = p.rect;
            Vector2 span = anchorMax - anchorMin;
            return new Vector2(r.x + (anchorMin.x + span.x * pivot.x) * r.width, r.y + (anchorMin.y + span.y * pivot.y) * r.height);
        }

        // The size is sizeDelta plus the part of the parent's rect spanned by the anchors.
        public Rect rect
        {
            get
            {
                Vector2 ps = parentT is RectTransform p ? p.rect.size : Vector2.zero;
                Vector2 span = anchorMax - anchorMin;
                var size = new Vector2(sizeDelta.x + span.x * ps.x, sizeDelta.y + span.y * ps.y);
                return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
            }
        }
    }
}
