/*
 * Tests for a progress bar, a background effect spawner and a rich-text component with link and
 * image tags, each driven through Host's frame loop. Host.Reset or BootTests.Start sets up the
 * state first, and Host.Step advances frames. Host.Run keeps stepping until its condition holds,
 * within the step count it is given. Reflection reads the text component's private link list so
 * that vertex ranges can be checked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using GalvaTra;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class UiWidgetTests
    {
        [Fact]
        public void ProgressBarAnimatesFrontImageAndReportsCompletion()
        {
            Host.Reset();
            RectTransform barRect = TestKit.NewRect("bar", null, new Vector2(200, 20));
            Image front = TestKit.NewRect("front", barRect, Vector2.zero, typeof(Image)).GetComponent<Image>();
            // Deactivating before AddComponent holds back the bar's Unity start-up callbacks until
            // activation, so they see FrontImage and aniTime already set.
            barRect.gameObject.SetActive(false);
            var bar = barRect.gameObject.AddComponent<ProgressBar>();
            bar.FrontImage = front;
            bar.aniTime = 0.5f;
            int completed = 0;
            bar.mComplete.AddListener(() => completed++);
            barRect.gameObject.SetActive(true);

            // A Value of 0.5 targets 500 on the bar's 0 to 1000 scale, and the front image's width
            // follows the bar's 200 width: 40 of 1000 gives 8.
            bar.Value = 0.5f;
            Host.Step();
            // 0.02 s of fixed step over 0.5 s of animation: 40 of 1000 per frame.
            Assert.Equal(40, bar.ProgressValue);
            Assert.Equal(8f, front.rectTransform.rect.width, 3);
            Assert.Equal(0, completed);

            // 500 at 40 per step needs 13 steps, within the limit of 30.
            Assert.True(Host.Run(() => completed > 0, 30));
            // The extra step checks that completion fires only once and the value stays at its
            // target.
            Host.Step();
            Assert.Equal((500, 1), (bar.ProgressValue, completed));
            // The finished width is 500 of 1000 of 200. The height keeps the bar's 20.
            Assert.Equal(100f, front.rectTransform.rect.width, 3);
            Assert.Equal(20f, front.rectTransform.rect.height, 3);
        }

        [Fact]
        public void PanelBgEffectSpawnsOneEffectPerPanelInTurns()
        {
            Host.Reset();
            RectTransform spark = TestKit.NewRect("spark", null, new Vector2(10, 10));
            RectTransform panel = TestKit.NewRect("panel", null, new Vector2(400, 200));
            RectTransform left = TestKit.NewRect("left", panel, new Vector2(100, 60));
            RectTransform right = TestKit.NewRect("right", panel, new Vector2(100, 60));
            var effect = panel.gameObject.AddComponent<Panel_BgEffect>();
            effect.rt_leftEffectBg = left;
            effect.rt_rightEffectBg = right;
            effect.pfb_effect = new[] { spark.gameObject };

            // After the first half-second step only the left area has an effect, so the two areas
            // take turns.
            Host.Step(0.5f);
            Assert.Equal((1, 0), (left.childCount, right.childCount));
            var first = (RectTransform)left.GetChild(0);
            Assert.Equal("_effect", first.name);
            // The spawned copy lies within the left area's half-extents of 50 by 30.
            Assert.InRange(first.anchoredPosition.x, -50f, 50f);
            Assert.InRange(first.anchoredPosition.y, -30f, 30f);
            Assert.Equal(Vector3.one, first.localScale);

            Assert.True(Host.Run(() => right.childCount > 0, 20, 0.5f));
            // The right area gets its first effect at 3 s, in steps of 0.5 s.
            Assert.Equal(3f, Time.time);
            Assert.True(Host.Run(() => left.GetChild(0) != first, 20, 0.5f));
            Assert.Equal(6.5f, Time.time);
            // The old effect has been destroyed, and Unity's == reports a destroyed object as
            // null. Each area still holds exactly one effect.
            Assert.True(first.gameObject == null);
            Assert.Equal((1, 1), (left.childCount, right.childCount));
        }

        [Fact]
        public void SuperTextOnTheStartedProgramClicksALinkOnEitherOfItsLinesAndPlacesItsImage()
        {
            using (var portal = BootTests.Portal())
            {
                // Here the whole program is started, in place of Host.Reset, and the portal is
                // disposed when the test ends.
                BootTests.Start(portal);
                var text = TestKit.NewRect("chat", null, new Vector2(400, 100), typeof(SuperText)).GetComponent<SuperText>();
                var clicks = new List<string>();
                text.onHrefClick.AddListener(clicks.Add);
                text.text = "<a href=a color=#FFF click_color=#000>one</a> <quad name=face size=20 width=1 /><a href=b color=#FFF click_color=#000>tw\no</a>";
                Host.Step();
                // The stand-in's glyphs are 10 wide and 20 high; the second link's "tw" ends the first line, its "o" starts the next.
                int tw = text.text.IndexOf("tw"), quad = text.text.IndexOf("<quad");
                // The three presses land on "tw" in the first 20-high row, on "o" at the start of
                // the second row, and on the tw column of the second row, which lies past "o".
                foreach (Vector2 at in new[] { new Vector2(tw * 10 + 5, -10), new Vector2(5, -30), new Vector2(tw * 10 + 5, -30) })
                {
                    var press = new PointerEventData { position = at };
                    text.OnPointerDown(press);
                    // A frame passes between press and release.
                    Host.Step();
                    text.OnPointerUp(press);
                }
                // Only the first two presses hit a link, both in link b.
                Assert.Equal(new[] { "b", "b" }, clicks);
                // The image is centred on its 20-wide quad: its first column times 10, plus 10.
                Assert.Equal(new Vector2(quad * 10 + 10, -10), text.transform.Find("Image").GetComponent<RectTransform>().anchoredPosition);
                Host.Quit();
            }
        }

        /// <summary>
        /// Returns each link's href name with its first and last vertex index.
        /// </summary>
        static List<(string name, int start, int end)> Links(SuperText text)
        {
            var list = (IList)typeof(SuperText).GetField("m_HrefInfos", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(text);
            var links = new List<(string, int, int)>();
            foreach (object info in list)
            {
                Type t = info.GetType();
                links.Add(((string)t.GetField("name").GetValue(info), (int)t.GetField("startIndex").GetValue(info), (int)t.GetField("endIndex").GetValue(info)));
            }
            return links;
        }

        [Fact]
        public void SuperTextTurnsLinksIntoColouredTextAndLeavesBadTagsAlone()
        {
            Host.Reset();
            var text = new GameObject("chat", typeof(SuperText)).GetComponent<SuperText>();
            string source = "Hi <a href=player:7 color=#57D6AEFF click_color=#57D6AE66>Bob</a>, see <a href=shop color=#FFF click_color=#000>here</a>!";
            text.text = source;
            // "Bob" sits at output characters 20 to 22, so its vertices run from 80 to 22*4+3,
            // which is 91.
            Assert.Equal("Hi <color=#57D6AEFF>Bob</color>, see <color=#FFF>here</color>!", text.text);
            Assert.Equal(source, text.OrignText);
            // Vertex indices: four per character of the output, from the link text's first character to its last.
            Assert.Equal(new List<(string, int, int)> { ("player:7", 80, 91), ("shop", 196, 211) }, Links(text));

            // A link without color and click_color stays as written and registers no link.
            text.text = "Hi <a href=player:7>Bob</a>";
            Assert.Equal("Hi <a href=player:7>Bob</a>", text.text);
            Assert.Empty(Links(text));

            // Quad sizes are read the same on a comma-decimal device, and the size's optional '%' is not part of the number.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                text.text = "<quad name=face size=20.5 width=1 /><quad name=gem size=24% width=1 />";
            }
            finally
            {
                // Restoring in finally keeps other tests on the original culture even if parsing
                // throws.
                CultureInfo.CurrentCulture = culture;
            }
            Image[] images = text.GetComponentsInChildren<Image>();
            // Each image is sized from its quad's size on both axes, in tag order.
            Assert.Equal((new Vector2(20.5f, 20.5f), new Vector2(24f, 24f)), (images[0].rectTransform.sizeDelta, images[1].rectTransform.sizeDelta));
        }
    }
}
