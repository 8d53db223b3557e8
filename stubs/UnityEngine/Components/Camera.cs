// Stand-in for UnityEngine's Camera and Screen: a perspective camera over the whole screen (nothing is drawn).
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        public float fieldOfView { get; set; } = 60;

        // The first enabled camera on an active object tagged "MainCamera".
        public static Camera main => Array.Find(FindObjectsOfType<Camera>(), c => c.isActiveAndEnabled && c.tag == "MainCamera");

        float HalfHeight(float z) => z * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);

        // Screen pixels (z = distance along the view direction) to world space.
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float h = HalfHeight(p.z), w = h * Screen.width / Screen.height;
            var local = new Vector3((p.x / Screen.width * 2 - 1) * w, (p.y / Screen.height * 2 - 1) * h, p.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float h = HalfHeight(local.z), w = h * Screen.width / Screen.height;
            return new Vector3((local.x / w + 1) / 2 * Screen.width, (local.y / h + 1) / 2 * Screen.height, local.z);
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1136;
        public static int height { get; set; } = 640;
    }
}
