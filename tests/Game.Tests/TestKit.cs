using UnityEngine;

namespace Tests
{
    static class TestKit
    {
        public static RectTransform NewRect(string name, Transform parent, Vector2 size, params System.Type[] components)
        {
            var rt = new GameObject(name, components).AddComponent<RectTransform>();
            rt.SetParent(parent, false);
            rt.sizeDelta = size;
            return rt;
        }
    }
}
