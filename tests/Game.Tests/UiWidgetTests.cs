using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class UiWidgetTests
    {
        static RectTransform NewRect(string name, Transform parent, Vector2 size, params Type[] components)
        {
            var go = new GameObject(name, components);
            var rt = go.AddComponent<RectTransform>();
            rt.SetParent(parent, false);
            rt.sizeDelta = size;
            return rt;
        }

        [Fact]
        public void ProgressBarAnimatesFrontImageAndReportsCompletion()
        {
            Host.Reset();
            RectTransform barRect = NewRect("bar", null, new Vector2(200, 20));
            Image front = NewRect("front", barRect, Vector2.zero, typeof(Image)).GetComponent<Image>();
            barRect.gameObject.SetActive(false);
            var bar = barRect.gameObject.AddComponent<ProgressBar>();
            bar.FrontImage = front;
            bar.aniTime = 0.5f;
            int completed = 0;
            bar.mComplete.AddListener(() => completed++);
            barRect.gameObject.SetActive(true);

            bar.Value = 0.5f;
            Host.Step();
            // 0.02 s of fixed step over 0.5 s of animation: 40 of 1000 per frame.
            Assert.Equal(40, bar.ProgressValue);
            Assert.Equal(8f, front.rectTransform.rect.width, 3);
            Assert.Equal(0, completed);

            Assert.True(Host.Run(() => completed > 0, 30));
            Host.Step();
            Assert.Equal((500, 1), (bar.ProgressValue, completed));
            Assert.Equal(100f, front.rectTransform.rect.width, 3);
            Assert.Equal(20f, front.rectTransform.rect.height, 3);
        }

        [Fact]
        public void PanelBgEffectSpawnsOneEffectPerPanelInTurns()
        {
            Host.Reset();
            RectTransform spark = NewRect("spark", null, new Vector2(10, 10));
            RectTransform panel = NewRect("panel", null, new Vector2(400, 200));
            RectTransform left = NewRect("left", panel, new Vector2(100, 60));
            RectTransform right = NewRect("right", panel, new Vector2(100, 60));
            var effect = panel.gameObject.AddComponent<Panel_BgEffect>();
            effect.rt_leftEffectBg = left;
            effect.rt_rightEffectBg = right;
            effect.pfb_effect = new[] { spark.gameObject };

            Host.Step(0.5f);
            Assert.Equal((1, 0), (left.childCount, right.childCount));
            var first = (RectTransform)left.GetChild(0);
            Assert.Equal("_effect", first.name);
            Assert.InRange(first.anchoredPosition.x, -50f, 50f);
            Assert.InRange(first.anchoredPosition.y, -30f, 30f);
            Assert.Equal(Vector3.one, first.localScale);

            Assert.True(Host.Run(() => right.childCount > 0, 20, 0.5f));
            Assert.Equal(3f, Time.time);
            Assert.True(Host.Run(() => left.GetChild(0) != first, 20, 0.5f));
            Assert.Equal(6.5f, Time.time);
            Assert.True(first.gameObject == null);
            Assert.Equal((1, 1), (left.childCount, right.childCount));
        }
    }
}
