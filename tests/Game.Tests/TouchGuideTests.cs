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
        public class Log : TouchListener
        {
            public List<string> seen = new List<string>();
            public override bool On_TouchDown(Gesture gs) { seen.Add("down"); return false; }
            public override bool On_Pinch(Gesture gs) { seen.Add("pinch"); return false; }
            public override bool On_PinchEnd(Gesture gs) { seen.Add("end"); return false; }
        }

        static void Raise(EasyTouch.EvtType type, int touches, float pinch = 0, Vector2 at = default, Vector2 delta = default) =>
            EasyTouch.Raise(type, new Gesture { touchCount = touches, deltaPinch = pinch, position = at, deltaPosition = delta, swipeVector = delta });

        // A Main scene whose camera rig (focus, axis at `axis` looking at the focus, main camera) joins the dispatcher as SceneBase does.
        static CameraControl Scene(Vector3 axis)
        {
            UnityAllSceneSingleton<LuaManager>.Create();
            UnityAllSceneSingleton<TouchDispatcher>.Create();
            UnityAllSceneSingleton<ScenesManager>.Create();
            var rig = new GameObject("rig");
            rig.SetActive(false);
            var cc = rig.AddComponent<CameraControl>();
            cc.cameraAxisT = new GameObject("axis").transform;
            cc.cameraAxisT.SetParent(rig.transform, false);
            cc.cameraAxisT.localPosition = axis;
            cc.cameraAxisT.rotation = Quaternion.LookRotation(-axis);
            cc.cameraT = new GameObject("cam", typeof(Camera), typeof(SelectObject)).transform;
            cc.cameraT.tag = "MainCamera";
            cc.cameraT.SetParent(cc.cameraAxisT, false);
            rig.SetActive(true);
            var scene = new GameObject("MainScene").AddComponent<MainScene>();
            scene.SceneCameraControl = cc;
            UnityAllSceneSingleton<ScenesManager>.Instance.CurrentScene = scene;
            scene.SetActive(true);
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
            var order = UnityAllSceneSingleton<TouchDispatcher>.Instance._touchListeners.ConvertAll(p => p.Key.GetType().Name);
            Assert.Equal(new[] { "CameraControl", "MainScene", "Log" }, order);

            Raise(EasyTouch.EvtType.On_TouchDown, 1);
            Raise(EasyTouch.EvtType.On_Pinch, 2, 0.1f);
            Assert.Equal(19.9f, cc.Distance, 3);
            Raise(EasyTouch.EvtType.On_PinchEnd, 2);
            Assert.Equal(40f, cc.Distance, 3);
            Assert.Equal(new[] { "down" }, log.seen);
        }

        [Fact]
        public void CameraPansZoomsAndMovesWithinItsBounds()
        {
            Host.Reset();
            CameraControl cc = Scene(new Vector3(0, 30, -40));
            Transform rig = cc.transform, cam = cc.cameraT;
            for (int i = 0; i < 3; i++)
            {
                Raise(EasyTouch.EvtType.On_Swipe, 1, 0, new Vector2(1100, 320), new Vector2(1000, 600));
            }
            Assert.True(rig.position.x < cc.minPosX && rig.position.z < cc.minPosZ);
            Raise(EasyTouch.EvtType.On_TouchUp, 1);
            Assert.True(Host.Run(() => rig.position == new Vector3(cc.minPosX, 0, cc.minPosZ), 30, 0.05f));

            Raise(EasyTouch.EvtType.On_Pinch, 2, 1000);
            Assert.Equal((15f, 15f), (cc.Distance, cc.cameraAxisT.localPosition.magnitude));
            Raise(EasyTouch.EvtType.On_Pinch, 2, -1000);
            Assert.Equal(100f, cc.cameraAxisT.localPosition.magnitude, 3);

            // Eased to (-100, 0, 100) first, then pulled back past the middle bounds: x to the outer edge, z to the middle one.
            cc.MoveTo(new Vector3(-100, 0, 100), 0.5f);
            Host.Step(0.25f);
            Assert.InRange(rig.position.x, -99f, -31f);
            Assert.True(Host.Run(() => rig.position == new Vector3(cc.minPosX, 0, cc.midMaxZ), 60, 0.05f));

            UnityAllSceneSingleton<ScenesManager>.Instance.SetBlur(true);
            cc.SetOutLineShader(3);
            Assert.Equal((true, 3), (cam.GetComponent<SceneBlur>().blurred, cam.GetComponent<SelectObject>().outLineIndex));
            UnityAllSceneSingleton<ScenesManager>.Instance.SetBlur(false);
            Assert.False(cam.GetComponent<SceneBlur>().blurred);
        }
    }
}
