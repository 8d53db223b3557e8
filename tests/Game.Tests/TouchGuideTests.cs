/*
 * Tests for touch dispatch, the camera rig, guides, the guide mask and UI widgets driven from Lua.
 * Gestures are fed in through EasyTouch.Raise, either by Raise or directly, and the outcomes are
 * read off the camera control, the listeners and Lua. Most tests start from Host.Reset and build a
 * scene with Scene. Two tests boot through BootTests and call Host.Quit before the portal is
 * disposed. The guide tests switch on the static GuideObject.EnableGuide and put it back in a
 * finally block.
 */
using System.Collections.Generic;
using GalvaTra;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class TouchGuideTests
    {
        /// <summary>
        /// Records the down, pinch and pinch-end callbacks it receives, in order. The first test
        /// expects only "down" to arrive, because listeners ahead of it take the pinch events.
        /// </summary>
        public class Log : TouchListener
        {
            public List<string> seen = new List<string>();
            public override bool On_TouchDown(Gesture gs) { seen.Add("down"); return false; }
            public override bool On_Pinch(Gesture gs) { seen.Add("pinch"); return false; }
            public override bool On_PinchEnd(Gesture gs) { seen.Add("end"); return false; }
        }

        /// <summary>
        /// The delta argument fills both deltaPosition and swipeVector, so a swipe needs only one
        /// vector.
        /// </summary>
        static void Raise(EasyTouch.EvtType type, int touches, float pinch = 0, Vector2 at = default, Vector2 delta = default) =>
            EasyTouch.Raise(type, new Gesture { touchCount = touches, deltaPinch = pinch, position = at, deltaPosition = delta, swipeVector = delta });

        // A Main scene whose camera rig (focus, axis at `axis` looking at the focus, main camera) joins the dispatcher as SceneBase does.
        static CameraControl Scene(Vector3 axis, Vector3 at = default)
        {
            // The Lua, touch and scene singletons exist before the rig is activated and the scene
            // is made current.
            UnityAllSceneSingleton<LuaManager>.Create();
            UnityAllSceneSingleton<TouchDispatcher>.Create();
            UnityAllSceneSingleton<ScenesManager>.Create();
            var rig = new GameObject("rig");
            rig.transform.position = at;
            // The rig stays inactive while the axis and the camera are attached, so
            // CameraControl's activation runs only once both transforms are set.
            rig.SetActive(false);
            var cc = rig.AddComponent<CameraControl>();
            cc.cameraAxisT = new GameObject("axis").transform;
            cc.cameraAxisT.SetParent(rig.transform, false);
            cc.cameraAxisT.localPosition = axis;
            // LookRotation(-axis) turns the axis toward the rig's origin, the focus. For example,
            // axis (0,12,-16) looks along (0,-12,16).
            cc.cameraAxisT.rotation = Quaternion.LookRotation(-axis);
            cc.cameraT = new GameObject("cam", typeof(Camera), typeof(SelectObject)).transform;
            // The MainCamera tag makes this camera Camera.main, which the later screen-point
            // conversions use.
            cc.cameraT.tag = "MainCamera";
            cc.cameraT.SetParent(cc.cameraAxisT, false);
            rig.SetActive(true);
            var scene = new GameObject("MainScene").AddComponent<MainScene>();
            scene.SceneCameraControl = cc;
            UnityAllSceneSingleton<ScenesManager>.Instance.CurrentScene = scene;
            scene.SetActive(true);
            // One 0.05 s frame lets the scene's and the camera's setup run before any gesture is
            // raised.
            Host.Step(0.05f);
            return cc;
        }

        [Fact]
        public void DispatcherServesTheCameraBeforeTheSceneAndAPinchEndOnce()
        {
            Host.Reset();
            CameraControl cc = Scene(new Vector3(0, 12, -16));
            var log = new GameObject("log").AddComponent<Log>();
            UnityAllSceneSingleton<TouchDispatcher>.Instance.AddTouchListener(log, 1);
            // The camera and the scene appear first in dispatcher order. The log, added afterwards
            // with the argument 1, comes last.
            var order = UnityAllSceneSingleton<TouchDispatcher>.Instance._touchListeners.ConvertAll(p => p.Key.GetType().Name);
            Assert.Equal(new[] { "CameraControl", "MainScene", "Log" }, order);

            Raise(EasyTouch.EvtType.On_TouchDown, 1);
            Raise(EasyTouch.EvtType.On_Pinch, 2, 0.1f);
            // The axis (0,12,-16) is 20 long, and a 0.1 pinch brings the distance to 19.9.
            Assert.Equal(19.9f, cc.Distance, 3);
            Raise(EasyTouch.EvtType.On_PinchEnd, 2);
            // After the pinch end the distance reads 40 without a frame being stepped. The log's
            // list shows that neither the pinch nor its end reached it.
            Assert.Equal(40f, cc.Distance, 3);
            Assert.Equal(new[] { "down" }, log.seen);
        }

        [Fact]
        public void CameraPansZoomsAndMovesWithinItsBounds()
        {
            Host.Reset();
            // The axis (0,30,-40) is 50 long, and the rig starts at (5,0,5).
            CameraControl cc = Scene(new Vector3(0, 30, -40), new Vector3(5, 0, 5));
            Transform rig = cc.transform, cam = cc.cameraT;
            // A touch before any drag leaves the rig where it stands.
            Raise(EasyTouch.EvtType.On_TouchStart, 1);
            Host.Step(1f);
            Assert.Equal(new Vector3(5, 0, 5), rig.position);
            for (int i = 0; i < 3; i++)
            {
                // Three large swipes carry the rig past both minimum bounds, so the bounds do not
                // hold it during a drag.
                Raise(EasyTouch.EvtType.On_Swipe, 1, 0, new Vector2(1100, 320), new Vector2(1000, 600));
            }
            Assert.True(rig.position.x < cc.minPosX && rig.position.z < cc.minPosZ);
            Raise(EasyTouch.EvtType.On_TouchUp, 1);
            // After the touch is released, the rig must return exactly to the corner (minPosX, 0,
            // minPosZ) within 30 frames of 0.05 s.
            Assert.True(Host.Run(() => rig.position == new Vector3(cc.minPosX, 0, cc.minPosZ), 30, 0.05f));

            // A +1000 pinch sets both Distance and the axis length to 15, and the -1000 pinch then
            // sets the length to 100, so both ends are clamped.
            Raise(EasyTouch.EvtType.On_Pinch, 2, 1000);
            Assert.Equal((15f, 15f), (cc.Distance, cc.cameraAxisT.localPosition.magnitude));
            Raise(EasyTouch.EvtType.On_Pinch, 2, -1000);
            Assert.Equal(100f, cc.cameraAxisT.localPosition.magnitude, 3);
            // On a twisted rig the pinch's end brings the axis back to 70 in its own direction: (0, 30, -40) scaled.
            EasyTouch.Raise(EasyTouch.EvtType.On_Twist, new Gesture { touchCount = 2, twistAngle = 90 });
            Raise(EasyTouch.EvtType.On_PinchEnd, 2);
            Host.Step(1.5f);
            // (0,42,-56) is (0,30,-40) times 1.4, and after 1.5 s the axis must lie within 0.001
            // of it.
            Assert.True((cc.cameraAxisT.localPosition - new Vector3(0, 42, -56)).magnitude < 1e-3f);

            // Eased to (-100, 0, 100) first, then pulled back past the middle bounds: x to the outer edge, z to the middle one.
            cc.MoveTo(new Vector3(-100, 0, 100), 0.5f);
            Host.Step(0.25f);
            // Halfway through the 0.5 s move, x must lie strictly between -99 and -31. That shows
            // the move is eased and has neither jumped to the target nor stayed near the start.
            Assert.InRange(rig.position.x, -99f, -31f);
            Assert.True(Host.Run(() => rig.position == new Vector3(cc.minPosX, 0, cc.midMaxZ), 60, 0.05f));
            // A touch then keeps it there, and a touch during a move lets the move end at its point.
            Raise(EasyTouch.EvtType.On_TouchStart, 1);
            Host.Step(0.25f);
            // A quarter second after the touch, the rig has not moved from the bound it settled
            // on.
            Assert.Equal(new Vector3(cc.minPosX, 0, cc.midMaxZ), rig.position);
            cc.MoveTo(new Vector3(10, 0, 10), 1f);
            Host.Step(0.25f);
            Raise(EasyTouch.EvtType.On_TouchStart, 1);
            // A touch a quarter of the way into the 1 s move does not stop it, and the rig still
            // ends exactly at (10,0,10).
            Assert.True(Host.Run(() => rig.position == new Vector3(10, 0, 10), 60, 0.05f));

            UnityAllSceneSingleton<ScenesManager>.Instance.SetBlur(true);
            cc.SetOutLineShader(3);
            // SetBlur on the scenes manager reaches the SceneBlur on the main camera, and
            // SetOutLineShader hands its index to the SelectObject that Scene added.
            Assert.Equal((true, 3), (cam.GetComponent<SceneBlur>().blurred, cam.GetComponent<SelectObject>().outLineIndex));
            UnityAllSceneSingleton<ScenesManager>.Instance.SetBlur(false);
            Assert.False(cam.GetComponent<SceneBlur>().blurred);
        }

        [Fact]
        public void ASwipeThatTheCameraPassesOnPutsATouchEffectUnderTheStartedMainScene()
        {
            // The portal is disposed when the block ends, after Host.Quit has run.
            using (var portal = BootTests.Portal())
            {
                BootTests.Start(portal);
                SceneBase scene = UnityAllSceneSingleton<ScenesManager>.Instance.CurrentScene;
                // The camera control takes one-finger touches; a two-finger swipe goes on to the scene.
                Raise(EasyTouch.EvtType.On_Swipe, 2, 0, new Vector2(300, 200));
                Transform effect = scene.transform.Find("toucheffect");
                // The effect is expected at the swipe's screen point, converted through the main
                // camera at depth 5.
                Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(300, 200, 5)), effect.position);
                Host.Quit();
            }
        }

        [Fact]
        public void TheStartedMainScenesCameraPansZoomsBlursAndYieldsToAnAttackGuide()
        {
            using (var portal = BootTests.Portal())
            {
                BootTests.Start(portal);
                SceneBase scene = UnityAllSceneSingleton<ScenesManager>.Instance.CurrentScene;
                CameraControl cc = scene.SceneCameraControl;
                Assert.Same(Camera.main, scene.GetCamera());
                // A one-finger swipe of 100 pixels to the right moves the rig to negative x,
                // against the direction of the drag.
                Raise(EasyTouch.EvtType.On_Swipe, 1, 0, new Vector2(700, 320), new Vector2(100, 0));
                Assert.True(cc.transform.position.x < 0);
                Raise(EasyTouch.EvtType.On_Pinch, 2, 1000);
                // A +1000 pinch reaches the minimum distance of 15 here as well.
                Assert.Equal(15f, cc.Distance);
                Raise(EasyTouch.EvtType.On_PinchEnd, 2);
                // In the booted scene the pinch end eases the axis to (0,24,-32), which is 40
                // long, and the check is polled for up to 60 frames.
                Assert.True(Host.Run(() => (cc.cameraAxisT.localPosition - new Vector3(0, 24, -32)).magnitude < 0.01f, 60, 0.05f));
                UnityAllSceneSingleton<ScenesManager>.Instance.SetBlur(true);
                Assert.True(cc.cameraT.GetComponent<SceneBlur>().blurred);

                // EnableGuide is static, so the finally block turns it off again and later tests
                // do not run with guides enabled.
                GuideObject.EnableGuide = true;
                try
                {
                    RectTransform finger = TestKit.NewRect("finger", null, new Vector2(20, 20));
                    foreach (var step in new[] { AttackGuideObject.GuideType.Target, AttackGuideObject.GuideType.UI })
                    {
                        var guide = TestKit.NewRect("atk", null, new Vector2(80, 40), typeof(AttackGuideObject)).GetComponent<AttackGuideObject>();
                        (guide.guideType, guide.finger) = (step, finger);
                        // Two frames let the new guide start and act on camera control before it
                        // is checked.
                        Host.Step();
                        Host.Step();
                        // A Target guide leaves camera control off, and the UI guide that follows
                        // turns it back on.
                        Assert.Equal(step == AttackGuideObject.GuideType.UI, cc.EnableControl);
                    }
                    Assert.Null(Host.LastException);
                }
                finally
                {
                    GuideObject.EnableGuide = false;
                    Host.Quit();
                }
            }
        }

        [Fact]
        public void GuidesAskLuaAndTheMaskLetsPressesThroughItsHole()
        {
            Host.Reset();
            CameraControl cc = Scene(new Vector3(0, 30, -40));
            UnityAllSceneSingleton<DebugInfo>.Create();
            UnityAllSceneSingleton<ResourceManager>.Create();
            LuaState lua = UnityAllSceneSingleton<LuaManager>.Instance.getLuaState();
            // Each of the three Lua guide callbacks becomes a recorder that appends the callback
            // name and the first alphanumeric run of the object's string form, giving entries such
            // as "OnRequestGuide:btn".
            lua.DoString(@"calls = {}
                for _, f in ipairs({'OnRequestGuide', 'OnTriggerGuide', 'OnCheckTriggerGuide'}) do
                    _G[f] = function(o) calls[#calls + 1] = f .. ':' .. tostring(o):match('%w+') end
                end");
            // Calls joins the recorded entries with spaces and clears the list, so each assertion
            // sees only the calls made since the previous one.
            string Calls() => (string)lua.DoString("local s = table.concat(calls, ' ') calls = {} return s")[0];
            RectTransform canvas = TestKit.NewRect("canvas", null, new Vector2(1136, 640), typeof(Canvas));
            GuideMask mask = TestKit.NewRect("mask", canvas, new Vector2(1136, 640), typeof(GuideMask)).GetComponent<GuideMask>();
            // The hole is 100 by 100 and centred at (200,100), so it spans 150..250 in x and
            // 50..150 in y.
            TestKit.NewRect("hole", mask.transform, new Vector2(100, 100)).localPosition = new Vector3(200, 100, 0);
            var btn = TestKit.NewRect("btn", TestKit.NewRect("panel", canvas, new Vector2(400, 100)), new Vector2(80, 40), typeof(Button), typeof(UIEventListener), typeof(UIGuideObject));
            (Button button, UIEventListener listener, UIGuideObject ui) = (btn.GetComponent<Button>(), btn.GetComponent<UIEventListener>(), btn.GetComponent<UIGuideObject>());
            var still = new GameObject("still").AddComponent<GuideObject>();
            // still must keep its position for 0.25 s before it requests a guide, so moving it
            // every frame holds its request back.
            still.delayTime = 0.25f;
            // The guide switch, the mobile flag and the touches are all statics, so the finally
            // block puts back all three.
            GuideObject.EnableGuide = true;
            try
            {
                // (220,120) falls inside the hole, so the mask lets it through and returns false,
                // while (0,0) is covered and returns true.
                Assert.Equal((false, true), (mask.IsRaycastLocationValid(new Vector2(220, 120), null), mask.IsRaycastLocationValid(new Vector2(0, 0), null)));
                for (int i = 0; i < 5; i++)
                {
                    still.transform.position += Vector3.right;
                    Host.Step(0.1f);
                }
                // While still keeps moving, only the button's UI guide makes a request.
                Assert.Equal("OnRequestGuide:btn", Calls());
                Host.Step(0.1f);
                Host.Step(0.1f);
                // Once still has stopped, two more frames bring its own request.
                Assert.Equal("OnRequestGuide:still", Calls());

                int own = 0;
                button.onClick.AddListener(() => own++);
                mask.guideObject = ui;
                // With the mask bound to the button's guide, both clicks reach the button's own
                // listener but the guide triggers only once.
                button.onClick.Invoke();
                button.onClick.Invoke();
                Assert.Equal((2, "OnTriggerGuide:btn"), (own, Calls()));
                // ResetMask clears the listener's onClick, and ui.Reset lets the same guide
                // trigger once more through the event listener.
                mask.ResetMask();
                Assert.Null(listener.onClick);
                ui.Reset();
                mask.guideObject = ui;
                listener.OnPointerClick(null);
                listener.OnPointerClick(null);
                Assert.Equal("OnTriggerGuide:btn", Calls());
                // In a weak guide a press beginning on the target passes through the mask to it.
                (mask.mIsWeakGuide, Application.isMobilePlatform, Input.touches) = (true, true, new[] { new Touch { phase = TouchPhase.Began } });
                Assert.False(mask.IsRaycastLocationValid(btn.position, null));
                mask.mIsWeakGuide = false;

                RectTransform finger = TestKit.NewRect("finger", canvas, new Vector2(20, 20));
                var atk = TestKit.NewRect("atk", canvas, new Vector2(80, 40), typeof(AttackGuideObject)).GetComponent<AttackGuideObject>();
                (atk.transform.localPosition, atk.rectTransform().pivot, atk.guideType) = (new Vector3(100, 50, 0), new Vector2(0, 0.5f), AttackGuideObject.GuideType.UI);
                (mask.finger, cc.EnableControl, mask.guideObject) = (finger, false, atk);
                // Camera control is turned off beforehand, so the check below shows the UI attack
                // guide turning it back on.
                Host.Step(0.1f);
                Host.Step(0.1f);
                // The left-edge pivot puts the finger at the target's centre: (100, 50) + (40, -20).
                Assert.True((finger.anchoredPosition - new Vector2(140, 30)).magnitude < 1e-3f && cc.EnableControl);
                // The button's guide, reset earlier, requests again, followed by the attack guide,
                // in that order.
                Assert.Equal("OnRequestGuide:btn OnRequestGuide:atk", Calls());

                var tower = new GameObject("tower").AddComponent<SceneGuideObject>();
                mask.guideObject = tower;
                // The hole and the finger move over the tower, where a press now passes.
                Vector2 onTower = RectTransformUtility.WorldToScreenPoint(Camera.main, tower.transform.position);
                // The finger, projected to the screen, must lie within one pixel of the tower's
                // screen point, and at that point the mask lets presses through.
                Assert.True((RectTransformUtility.WorldToScreenPoint(Camera.main, mask.GetFingerPosition()) - onTower).magnitude < 1);
                Assert.False(mask.IsRaycastLocationValid(onTower, Camera.main));
                Host.Step(0.1f);
                Host.Step(0.1f);
                // After two frames in which the tower requests its guide, a one-finger simple tap
                // makes it check its trigger through Lua.
                Raise(EasyTouch.EvtType.On_SimpleTap, 1);
                Host.Step(0.2f);
                Assert.Equal("OnRequestGuide:tower OnCheckTriggerGuide:tower", Calls());
                tower.OnTriggerGuide();
                // A mask given its guide in the frame it is made, before its Start, moves its hole too.
                GuideMask fresh = TestKit.NewRect("fresh", canvas, new Vector2(1136, 640), typeof(GuideMask)).GetComponent<GuideMask>();
                TestKit.NewRect("hole", fresh.transform, new Vector2(100, 100));
                fresh.guideObject = tower;
                // The fresh mask places its finger at the same point over the tower as the mask
                // that was already running.
                Assert.Equal(mask.GetFingerPosition(), fresh.GetFingerPosition());
                Assert.Null(Host.LastException);
            }
            finally
            {
                (GuideObject.EnableGuide, Application.isMobilePlatform, Input.touches) = (false, false, new Touch[0]);
            }
        }

        [Fact]
        public void WidgetsWorkFromLuaThroughTheirWraps()
        {
            Host.Reset();
            LuaState lua = UnityAllSceneSingleton<LuaManager>.Create().getLuaState();
            RectTransform canvas = TestKit.NewRect("canvas", null, new Vector2(1136, 640), typeof(Canvas));
            canvas.GetComponent<Canvas>().referencePixelsPerUnit = 50;
            var ring = TestKit.NewRect("ring", canvas, new Vector2(100, 100), typeof(CircleImage)).GetComponent<CircleImage>();
            RectTransform barRect = TestKit.NewRect("bar", canvas, new Vector2(200, 20));
            Image front = TestKit.NewRect("front", barRect, Vector2.zero, typeof(Image)).GetComponent<Image>();
            // The bar's object is inactive while ProgressBar is added, so FrontImage is assigned
            // before the component's activation runs.
            barRect.gameObject.SetActive(false);
            var bar = barRect.gameObject.AddComponent<ProgressBar>();
            bar.FrontImage = front;
            barRect.gameObject.SetActive(true);
            var group = new GameObject("tabs").AddComponent<TabGroup>();
            Tab[] tabs = { new GameObject("t1").AddComponent<Tab>(), new GameObject("t2").AddComponent<Tab>(), new GameObject("t3").AddComponent<Tab>() };
            var events = new GameObject("events").AddComponent<ButtonUIEvent>();
            Text NewText() => new GameObject().AddComponent<Text>();
            (events.downText, events.upText, events.pressText, events.pressValueText) = (NewText(), NewText(), NewText(), NewText());
            var text = new GameObject("text").AddComponent<BoundText>();
            var textMask = text.gameObject.AddComponent<TextMask>();
            var sprite = new Sprite { texture = new Texture2D(200, 100) };
            // Each object is pushed and set as a Lua global under its name, so the script can
            // refer to them directly.
            foreach ((string name, object o) in new (string, object)[] { ("ring", ring), ("bar", bar), ("group", group), ("t1", tabs[0]), ("t2", tabs[1]), ("t3", tabs[2]), ("events", events), ("text", text), ("mask", textMask), ("sprite", sprite) })
            {
                lua.PushObject(o);
                lua.LuaSetGlobal(name);
            }
            object[] r = lua.DoString(@"
                ring.fill, ring.thickness, ring.fillPercent = false, 10, 0.5
                ring.sprite = sprite
                local hits = {}
                for _, p in ipairs({{45, 0}, {0, 45}, {0, -45}, {0, 0}, {60, 0}}) do
                    hits[#hits + 1] = tostring(ring:IsRaycastLocationValid({x = p[1], y = p[2]}, nil))
                end
                for _, t in ipairs({t1, t2, t3}) do group:RegisterTab(t) end
                group:SelectTab(t1)
                group:SelectTab(t3)
                events:Down() events:Up() events:Press() events:PressValue(0.5)
                bar.Value = 0.25
                text.textMask = mask
                return table.concat(hits, ' '), ring.preferredWidth, ring.preferredHeight, group:AnyTabsOn(), bar.ProgressValue");
            // Ring 40..50 from the centre, drawn over the upper half: hits on the ring's right and top, none below, in the hole or outside.
            Assert.Equal(new object[] { "true true false false false", 100.0, 50.0, true, 250.0 }, r);
            // Selecting t3 after t1 leaves only t3 on.
            Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(tabs, t => t.isOn));
            // Each ButtonUIEvent call writes its own name, or the pressed value 0.5, into its
            // text.
            Assert.Equal(new[] { "Down", "Up", "Press", "0.5" }, new[] { events.downText.text, events.upText.text, events.pressText.text, events.pressValueText.text });
            // A value of 0.25 on the 200-wide bar gives the front image a width of 50.
            Assert.Equal(50f, front.rectTransform.rect.width, 3);

            text.text = "ab\ncde";
            // One frame lets the mask measure the new text. Each line is 20 tall, going down from
            // the origin, and 10 wide per character: "ab" covers 0..20 and "cde" covers 0..30.
            Host.Step();
            Assert.Equal(new[] { new Bounds(new Vector3(10, -10), new Vector3(20, 20)), new Bounds(new Vector3(15, -30), new Vector3(30, 20)) }, textMask.lines);
        }
    }
}
