/*
 * Tests single UI and input components on bare objects: a notice's rise and fade, a switch's
 * toggle and knob slide, an icon's move around a rectangle, and gesture passing by priority. Most
 * tests build RectTransforms or GameObjects by hand and attach the component. They then step
 * frames at 0.05 s, so step counts stand for elapsed time. Positions, alpha, rotation and
 * callbacks are checked at chosen moments. The touch test doesn't step at all: it raises gestures
 * directly and compares what each listener logged.
 */
using System.Collections.Generic;
using GalvaTra;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class PluginTests
    {
        [Fact]
        public void NoticeRisesFadesInThenLeavesAndIsDestroyed()
        {
            Host.Reset();
            RectTransform rt = TestKit.NewRect("notice", null, new Vector2(300, 40), typeof(CanvasGroup));
            // The notice starts at y = 100 with alpha 0, so the animation's offsets and fade can
            // be measured from there.
            rt.anchoredPosition = new Vector2(0, 100);
            var group = rt.GetComponent<CanvasGroup>();
            group.alpha = 0;
            rt.gameObject.AddComponent<Notice>().ShowAni();
            // ShowAni drops the notice 30 below its position at once, to y = 70, before it rises.
            Assert.Equal(70f, rt.anchoredPosition.y);

            TestKit.Steps(2, 0.05f);
            // After 0.1 s it is partway back up, between 80 and 90.
            Assert.InRange(rt.anchoredPosition.y, 80f, 90f);
            TestKit.Steps(4, 0.05f);
            // After 0.3 s it is back at 100 and fully opaque.
            Assert.Equal((100f, 1f), (rt.anchoredPosition.y, group.alpha));

            TestKit.Steps(36, 0.05f);
            // After a further 1.8 s (2.1 s in all) it is rising past 100 toward 130 while fading
            // out.
            Assert.InRange(rt.anchoredPosition.y, 100.1f, 129.9f);
            Assert.InRange(group.alpha, 0.1f, 0.9f);
            Assert.True(Host.Run(() => rt.gameObject == null, 10, 0.05f));
            // The notice is destroyed at about 2.3 to 2.4 s after it was shown.
            Assert.InRange(Time.time, 2.29f, 2.41f);
        }

        [Fact]
        public void SwitchTogglesOnPressMovesItsKnobAndIgnoresPressesWhileMoving()
        {
            Host.Reset();
            RectTransform root = TestKit.NewRect("switch", null, new Vector2(100, 40));
            Image check = TestKit.NewRect("check", root, new Vector2(100, 40), typeof(Image)).GetComponent<Image>();
            Image uncheck = TestKit.NewRect("uncheck", root, new Vector2(100, 40), typeof(Image)).GetComponent<Image>();
            // The root is 100 wide and the knob 40, which sets the knob's end positions of -25 and
            // +25.
            Image knob = TestKit.NewRect("knob", root, new Vector2(40, 40), typeof(Image)).GetComponent<Image>();
            var sw = root.gameObject.AddComponent<Switch>();
            (sw.checkImage, sw.uncheckImage, sw.switchImage) = (check, uncheck, knob);
            var heard = new List<bool>();
            sw.onSwitch = on => heard.Add(on);
            // One step lets the Switch set itself up. After it, the root has a UIEventListener to
            // press.
            Host.Step();
            var listener = root.GetComponent<UIEventListener>();

            listener.OnPointerDown(new PointerEventData());
            // The second press comes while the knob is still moving, so it is ignored.
            listener.OnPointerDown(new PointerEventData());
            Assert.Equal((false, false, true), (sw.IsOn, check.gameObject.activeSelf, uncheck.gameObject.activeSelf));
            // onSwitch is heard once, with the new state false.
            Assert.Equal(new[] { false }, heard);
            TestKit.Steps(3, 0.05f);
            // Knob against the left edge, 5 in: -(100/2 - 5 - 40/2).
            Assert.Equal(-25f, knob.rectTransform.anchoredPosition.x);

            listener.OnPointerDown(new PointerEventData());
            Host.Step(0.05f);
            // 0.05 s into the next slide the knob is still between its two ends.
            Assert.InRange(knob.rectTransform.anchoredPosition.x, -24f, 24f);
            TestKit.Steps(2, 0.05f);
            Assert.Equal((true, true, false), (sw.IsOn, check.gameObject.activeSelf, uncheck.gameObject.activeSelf));
            Assert.Equal(new[] { false, true }, heard);
            // After 0.15 s the switch is on, shows the check image, reports true, and rests at
            // +25, the mirror of -25.
            Assert.Equal(25f, knob.rectTransform.anchoredPosition.x);
        }

        [Fact]
        public void DoMoveWithMoreCirclesTheIconTurningAtEachCorner()
        {
            Host.Reset();
            DoTweenManager tweens = UnityAllSceneSingleton<DoTweenManager>.Create();
            var icon = new GameObject("icon").transform;
            icon.localPosition = new Vector3(10, 20, 0);
            // icon starts at (10, 20). The second object and the 0.5 and false arguments are
            // passed as the tween expects.
            tweens.DoMoveWithMore(icon.gameObject, new GameObject("icon2"), 0.5f, false);

            TestKit.Steps(12, 0.05f);
            Assert.Equal(320f, icon.localPosition.x, 3);
            Assert.InRange(icon.localPosition.y, 20.1f, 62.9f);
            // After 0.6 s the icon has reached x = 320, is climbing toward y = 63, and has turned
            // to 90° at that corner.
            Assert.Equal(90f, icon.localEulerAngles.z, 2);
            TestKit.Steps(10, 0.05f);
            Assert.Equal(63f, icon.localPosition.y, 3);
            Assert.InRange(icon.localPosition.x, 10.1f, 319.9f);
            // After 1.1 s it is on the top edge at y = 63, heading back left, turned to 180°.
            Assert.Equal(180f, icon.localEulerAngles.z, 2);
            TestKit.Steps(22, 0.05f);
            Assert.Equal(new Vector3(10, 20, 0), icon.localPosition);
            // After 2.2 s it is back at its start and turned to 270°, so one pass goes around the
            // rectangle and ends where it began.
            Assert.Equal(270f, icon.localEulerAngles.z, 2);
        }

        /// <summary>
        /// Logs each pinch callback. The returned consume flag tells the dispatcher whether the
        /// gesture stops at this listener.
        /// </summary>
        public class PinchLog : TouchListener
        {
            public List<string> seen = new List<string>();
            public bool consume;
            public override bool On_Pinch(Gesture gs) { seen.Add("pinch"); return consume; }
            public override bool On_PinchEnd(Gesture gs) { seen.Add("end"); return consume; }
        }

        [Fact]
        public void TouchDispatcherPassesGesturesByPriority()
        {
            Host.Reset();
            TouchDispatcher dispatcher = UnityAllSceneSingleton<TouchDispatcher>.Create();
            PinchLog low = new GameObject("low").AddComponent<PinchLog>();
            PinchLog high = new GameObject("high").AddComponent<PinchLog>();
            high.consume = true;
            dispatcher.AddTouchListener(low, 1);
            // high is registered with the larger priority value and is the listener served first
            // below.
            dispatcher.AddTouchListener(high, 2);

            EasyTouch.Raise(EasyTouch.EvtType.On_Pinch, new Gesture());
            EasyTouch.Raise(EasyTouch.EvtType.On_PinchEnd, new Gesture());
            Assert.Equal(new[] { "pinch", "end" }, high.seen);
            // high consumes both gestures, so low never sees them.
            Assert.Empty(low.seen);

            high.consume = false;
            EasyTouch.Raise(EasyTouch.EvtType.On_PinchEnd, new Gesture());
            // Once high stops consuming, the gesture goes on to low as well.
            Assert.Equal(new[] { "end" }, low.seen);
        }
    }
}
