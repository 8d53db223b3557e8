/*
 * Drives a touch-controlled camera rig. This object's transform is the focus point, cameraAxisT is
 * the child whose local offset sets the viewing distance, and cameraT under it carries the
 * camera's animations. Swipes drag the focus, pinches change the distance, and twists either turn
 * the rig's yaw or carry the axis along an ellipse while it faces LookAtPoint. After touches and
 * moves, AdjustPos, AdjustMove and AdjustZoom use DOTween to bring the rig back inside the
 * position bands and distance limits. Swipes, zoom adjustments and moves first kill the tweens
 * already running on the rig.
 */
using UnityEngine;
using DG.Tweening;

namespace GalvaTra
{
    public class CameraControl : TouchListener
    {
        public bool EnableControl = true;
        public bool EnableMove = true;
        public bool EnableZoom = true;
        public bool EnableRotate = true;
        public Transform cameraAxisT; // cameraT 的父节点
        public Transform cameraT;
        public float inertiaDuration = 1.0f; // 惯性缓动时间
        /// <summary>
        /// Where the focus should come to rest. AdjustPos tweens to it, so each path that moves the
        /// rig sets it first.
        /// </summary>
        Vector3 targetPos = Vector3.zero;
        private bool isTwist;
        public bool IsTwist
        {
            get { return isTwist; }
            set { isTwist = value; }
        }

        /// <summary>
        /// Time.time at which the last MoveTo ends, or at which the last drag step was applied.
        /// </summary>
        [HideInInspector]
        public float FocusTime = 0;

        Vector3 fromCameraToThisT = Vector3.zero;
        Vector3 pos = Vector3.zero, lastPos = Vector3.zero;

        public float zoomSpeed = 20.0f;
        public float xSpeed = 5.0f, ySpeed = 5.0f;
        public float yMinLimit = 20f, yMaxLimit = 70f;
        public float xMinLimit = 30, xMaxLimit = 220;

        /// <summary>
        /// Setting Distance, rather than this field, is what applies the clamp and moves the axis.
        /// </summary>
        public float _distance = 70.0f;
        public float Distance
        {
            get { return _distance; }
            set
            {
                _distance = value;
                // Clamped to minDisLimit..maxDisLimit, 15..100 by default, before the axis offset
                // is rescaled along its own direction.
                _distance = Mathf.Clamp(_distance, minDisLimit, maxDisLimit);
                // A zero offset has no direction to scale, so the axis stays put, as it does after
                // normalized().
                if (cameraAxisT.localPosition != Vector3.zero)
                {
                    cameraAxisT.localPosition = cameraAxisT.localPosition.normalized * _distance;
                }
            }
        }
        /// <summary>
        /// minDistance..maxDistance is the resting range that AdjustZoom returns to;
        /// minDisLimit..maxDisLimit is the hard clamp applied while pinching.
        /// </summary>
        public float minDistance = 40.0f, maxDistance = 70.0f;
        public float minDisLimit = 15.0f, maxDisLimit = 100.0f;

        private Transform thisT;
        /// <summary>
        /// Depth of the focus along the axis's forward direction, used as the screen-to-world depth
        /// for swipes; GetThisTDepth caches it.
        /// </summary>
        private float depth;
        public float x = 0.0f;
        public float y = 0.0f;
        private SelectObject _SelectObject;

        private CameraControl()
        {
        }

        void Awake()
        {
            thisT = transform;
            // Until a drag or a move sets it, the snap target is where the rig stands.
            targetPos = thisT.position;
            if (cameraAxisT != null)
            {
                // Recovers the offset's length from its height. For a local position of (0, 42,
                // 56), the normalized y is 0.6, so the distance is 42 / 0.6 = 70.
                Distance = cameraAxisT.localPosition.y / cameraAxisT.localPosition.normalized.y;
                // The axis's first child carries both SelectObject and SceneBlur.
                _SelectObject = cameraAxisT.GetChild(0).GetComponent<SelectObject>();
            }
            ResetRotate();
        }

        public void SetOutLineShader(int idx)
        {
            if (_SelectObject)
            {
                _SelectObject.SetOutLineShader(idx);
            }
        }

        public void SetBlur(bool blur)
        {
            // The blur component is added on first use if the child lacks one.
            SceneBlur sceneBlur = cameraAxisT.GetChild(0).GetComponent<SceneBlur>();

            if (sceneBlur == null)
            {
                sceneBlur = cameraAxisT.GetChild(0).gameObject.AddComponent<SceneBlur>();
            }
            if (blur)
                sceneBlur.StartBlurIn();
            else
                sceneBlur.StartBlurOut();
        }

        // 摄像机边界
        private float minPosY = 10f;
        private float minDisX = -50, maxDisX = 40f;
        private float minDisZ = -60f, maxDisZ = 50f;

        public float minPosX = -30f, midMinX = -40f;
        public float maxPosX = 20f, midMaxX = 30f;
        public float minPosZ = -40, midMinZ = -50;
        public float maxPosZ = 30, midMaxZ = 40;

        /// <summary>
        /// 将摄像机归零(供过场镜头使用)
        /// </summary>
        public void normalized()
        {
            // Copies the axis's world pose onto the rig and zeroes the axis offset. The camera
            // keeps its view, but the Distance setter stops moving the axis until the offset is
            // set again.
            transform.position = cameraAxisT.position;
            transform.rotation = cameraAxisT.rotation;
            cameraAxisT.localPosition = Vector3.zero;
            cameraAxisT.localEulerAngles = Vector3.zero;
        }

        #region 环绕自转
        public bool showGizmo = true;
        public float CurrentAngle = -0.7853981f;
        public float MinR = 40;
        public float MaxR = 80;
        public Vector3 LookAtPoint = Vector3.zero;
        public float RotateSpeed = 6.6f;
        public bool RotateAroundZero = false;
        private float _UpdateSelectObjectTime = 0;
        public int AutoRotateTime = 0;
        private float _LastRotateStopTime = 0;
        /// <summary>
        /// 添加动画片段
        /// </summary>
        /// <param name="aniPath">动画片段路径</param>
        /// <param name="name">动画片段名称</param>
        /// <returns></returns>
        public Animation AddAnimation(string aniPath, string name)
        {
            Animation animation = cameraT.GetComponent<Animation>();
            if (animation == null)
                animation = cameraT.gameObject.AddComponent<Animation>();
            // An existing clip of that name is kept; the path, under Common/Animations/Shared/, is
            // loaded only the first time.
            if (animation.GetClip(name) == null)
                animation.AddClip(UnityAllSceneSingleton<ResourceManager>.Instance.LoadAsset<AnimationClip>("Common/Animations/Shared/" + aniPath, true), name);
            return animation;
        }
        /// <summary>
        /// 播放指定路径的动画
        /// </summary>
        /// <param name="aniPath"></param>
        /// <param name="aniName"></param>
        public void PlayAnimation(string aniPath, string aniName)
        {
            Animation animation = AddAnimation(aniPath, aniName);
            animation.Play(aniName);
        }

        public void PlayAnimation(string ani)
        {
            // Plays a clip added earlier; without an Animation component, nothing happens.
            Animation animation = cameraT.GetComponent<Animation>();
            if (animation != null)
                animation.Play(ani);
        }

        void OnDrawGizmos()
        {
            if (showGizmo)
            {
                // Green marks the minPos/maxPos bounds, red the minDis/maxDis rectangle and blue
                // the mid bands that AdjustMove snaps against, all at height minPosY; magenta
                // joins the axis and the focus.
                Vector3 minPos = new Vector3(minPosX, minPosY, minPosZ);
                Vector3 minPos2 = new Vector3(minPosX, minPosY, maxPosZ);
                Vector3 minPos3 = new Vector3(maxPosX, minPosY, maxPosZ);
                Vector3 minPos4 = new Vector3(maxPosX, minPosY, minPosZ);

                Vector3 minDis = new Vector3(minDisX, minPosY, minDisZ);
                Vector3 minDis2 = new Vector3(minDisX, minPosY, maxDisZ);
                Vector3 minDis3 = new Vector3(maxDisX, minPosY, maxDisZ);
                Vector3 minDis4 = new Vector3(maxDisX, minPosY, minDisZ);

                Vector3 middlePos = new Vector3(midMinX, minPosY, midMinZ);
                Vector3 middlePos2 = new Vector3(midMinX, minPosY, midMaxZ);
                Vector3 middlePos3 = new Vector3(midMaxX, minPosY, midMaxZ);
                Vector3 middlePos4 = new Vector3(midMaxX, minPosY, midMinZ);

                Gizmos.color = Color.green;
                Gizmos.DrawLine(minPos, minPos2);
                Gizmos.DrawLine(minPos2, minPos3);
                Gizmos.DrawLine(minPos3, minPos4);
                Gizmos.DrawLine(minPos4, minPos);
                Gizmos.color = Color.red;
                Gizmos.DrawLine(minDis, minDis2);
                Gizmos.DrawLine(minDis2, minDis3);
                Gizmos.DrawLine(minDis3, minDis4);
                Gizmos.DrawLine(minDis4, minDis);
                Gizmos.color = Color.blue;
                Gizmos.DrawLine(middlePos, middlePos2);
                Gizmos.DrawLine(middlePos2, middlePos3);
                Gizmos.DrawLine(middlePos3, middlePos4);
                Gizmos.DrawLine(middlePos4, middlePos);

                Gizmos.color = Color.magenta;

                if (thisT && cameraAxisT)
                {
                    Gizmos.DrawLine(cameraAxisT.position, thisT.position);
                }
            }
        }

        public void StopAnimation()
        {
            DOTween.Kill(thisT);
            DOTween.Kill(cameraAxisT);
        }

        public void ResetRotate()
        {
            // Records fixedTime as the moment rotation last stopped; an elliptical twist refreshes
            // it too.
            _LastRotateStopTime = Time.fixedTime;
        }
        #endregion
        #region 重写父类事件

        public override bool On_Pinch(Gesture gesture)
        {
            // A positive deltaPinch shortens the distance: 10 at a deltaTime of 0.02 with
            // zoomSpeed 20 moves the camera 4 units closer.
            if (EnableControl && EnableZoom && gameObject.activeInHierarchy)
                if (gesture.touchCount == 2)
                    Distance -= gesture.deltaPinch * Time.deltaTime * zoomSpeed;
            return true;
        }

        public override bool On_PinchEnd(Gesture gesture)
        {
            if (EnableControl && EnableZoom && gameObject.activeInHierarchy)
                if (gesture.touchCount == 2)
                    AdjustZoom();
            return true;
        }

        public override bool On_TouchUp(Gesture gesture)
        {
            if (EnableControl && gameObject.activeInHierarchy)
            {
                if (gesture.touchCount == 1 && EnableMove)
                {
                    AdjustPos();
                }
            }
            return true;
        }

        public override bool On_TouchStart(Gesture gesture)
        {
            if (EnableControl && EnableMove && gameObject.activeInHierarchy)
            {
                // Two-finger starts belong to pinch and twist, so the focus is left alone.
                if (gesture.touchCount == 2)
                    return true;
                // Replaces any running MoveTo tween with a 0.5 second tween to targetPos.
                AdjustPos();
            }
            return true;
        }

        public Vector3 GetCameraAroundPosition(float ag)
        {
            if (cameraAxisT == null || this == null)
            {
                if (cameraAxisT == null)
                {
                    UnityAllSceneSingleton<DebugInfo>.Instance.Log("cameraAxisT is null", DebugInfo.LogLevel.Error);
                }
                else
                {
                    UnityAllSceneSingleton<DebugInfo>.Instance.Log("CameraControl is null", DebugInfo.LogLevel.Error);
                }
                return Vector3.zero;
            }
            // An ellipse in the xz plane with radius MinR along x and MaxR along z, at the axis's
            // current height. For the starting angle of -0.785 (about -45 degrees), that gives x ≈
            // -28.3 and z ≈ 56.6.
            return new Vector3(MinR * Mathf.Sin(ag), cameraAxisT.position.y, MaxR * Mathf.Cos(ag));
        }

        public void RotateAround(float angle)
        {
            if (cameraAxisT != null)
            {
                // Turns degrees into radians, so a 90 degree twist adds about 1.571.
                CurrentAngle += angle * 3.1415925f / 180.0f;
                cameraAxisT.position = GetCameraAroundPosition(CurrentAngle);
                cameraAxisT.rotation = Quaternion.LookRotation(LookAtPoint - cameraAxisT.position);
            }
        }

        public override bool On_Twist(Gesture gesture)
        {
            // Set on every twist, even when control is off; within this class, only the IsTwist
            // setter can clear it.
            isTwist = true;
            if (EnableControl && EnableRotate && gameObject.activeInHierarchy)
            {
                if (RotateAroundZero)
                {
                    RotateAround(gesture.twistAngle);
                    _LastRotateStopTime = Time.fixedTime;
                }
                else
                {
                    Vector3 localAngle = transform.localEulerAngles;
                    localAngle.y += gesture.twistAngle;
                    // The modulo keeps the sign, so 350 + 20 becomes 10, while 10 - 40 stays at
                    // -30.
                    localAngle.y %= 360f;
                    transform.localEulerAngles = localAngle;
                }
            }
            return true;
        }

        public override bool On_Swipe(Gesture gesture)
        {
            if (EnableControl && EnableMove && gameObject.activeInHierarchy)
            {
                // Multi-finger swipes are left to pinch and twist.
                if (gesture.touchCount > 1)
                    return false;
                GetThisTDepth();
                pos = gesture.position;
                // Subtracting deltaPosition gives the finger's previous screen position.
                lastPos = gesture.position - gesture.deltaPosition;
                OnMouseMove(pos, lastPos, gesture.swipeVector.magnitude);
            }
            return true;
        }

        private void GetThisTDepth()
        {
            // Depth is recomputed only when the offset between focus and axis has changed.
            if (thisT.position - cameraAxisT.position != fromCameraToThisT)
            {
                fromCameraToThisT = thisT.position - cameraAxisT.position;
                depth = Mathf.Abs(Vector3.Dot(cameraAxisT.forward, fromCameraToThisT));
            }
        }
        #endregion

        /// <summary>
        /// Move the camera to certain position
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="time"></param>
        public void MoveTo(Vector3 pos, float time)
        {
            // FocusTime marks when the move will finish; time 0 or less jumps at once and then
            // snaps back inside the bounds. A touch during the move snaps to pos.
            FocusTime = Time.time + time;
            DOTween.Kill(thisT);
            if (time > 0)
            {
                targetPos = pos;
                // SetUpdate(true) runs the tween independently of Time.timeScale, so the move
                // still finishes while the game is paused or slowed.
                thisT.DOMove(pos, time).OnComplete(() =>
                {
                    targetPos = pos;
                    AdjustPos();
                }).SetUpdate(true);
            }
            else
            {
                transform.position = pos;
                targetPos = pos;
                AdjustPos();
            }
        }

        private void OnMouseMove(Vector3 pos, Vector3 lastPos, float swipeLength)
        {
            DOTween.Kill(thisT);
            DOTween.Kill(cameraAxisT);
            if (EnableControl && gameObject.activeInHierarchy && Camera.main != null)
            {
                // Turns both finger positions into world points at the focus depth in front of the
                // main camera.
                pos = Camera.main.ScreenToWorldPoint(new Vector3(pos.x, pos.y, depth));
                lastPos = Camera.main.ScreenToWorldPoint(new Vector3(lastPos.x, lastPos.y, depth));

                // 获取上一个移动距离
                Vector3 lastWorldPos = new Vector3((cameraAxisT.position.x - lastPos.x) * -lastPos.y / (cameraAxisT.position.y - lastPos.y) + lastPos.x,
                   0f, (cameraAxisT.position.z - lastPos.z) * -lastPos.y / (cameraAxisT.position.y - lastPos.y) + lastPos.z);

                // The line above drops the previous point onto the ground plane y = 0, along the
                // ray from the axis through it. This line and the next lift that ground point to
                // the current point's height, along the direction from the current point to the
                // axis, so their difference is the drag step at that height.
                Vector3 targetScreenPos = cameraAxisT.position - pos;
                lastWorldPos = new Vector3(targetScreenPos.x * (pos.y - lastWorldPos.y) / targetScreenPos.y + lastWorldPos.x,
                    pos.y,
                    targetScreenPos.z * (pos.y - lastWorldPos.y) / targetScreenPos.y + lastWorldPos.z);

                targetScreenPos = pos - lastWorldPos;

                // The step's x and z are limited by the same minPos/maxPos values as the position,
                // so with the defaults one step spans at most 30 one way and 20 the other along x.
                targetScreenPos.x = Mathf.Clamp(targetScreenPos.x, minPosX, maxPosX);
                targetScreenPos.z = Mathf.Clamp(targetScreenPos.z, minPosZ, maxPosZ);

                // targetPos keeps the moved position clamped to the bounds, while the rig itself
                // moves by the full step below and may pass them; touch-up later tweens it back to
                // targetPos.
                targetPos = thisT.position - targetScreenPos;

                targetPos.x = Mathf.Clamp(targetPos.x, minPosX, maxPosX);
                targetPos.z = Mathf.Clamp(targetPos.z, minPosZ, maxPosZ);

                thisT.position += (-targetScreenPos);

                FocusTime = Time.time;
            }
        }

        private void AdjustZoom()
        {
            DOTween.Kill(cameraAxisT);
            DOTween.Kill(thisT);
            // The near threshold lies halfway between the hard and resting minimum: 15 + (40 - 15)
            // / 2 = 27.5. A distance of 20 springs back to 40, while 30 stays.
            if (Distance < minDisLimit + (minDistance - minDisLimit) / 2.0f)
            {
                Distance = minDistance;
                // Rebuilds the axis position at the restored distance from the focus, in the
                // axis's current direction (the rig's twist included).
                Quaternion rot = Quaternion.LookRotation(thisT.position - cameraAxisT.position);
                Vector3 negDistance = new Vector3(0.0f, 0.0f, -Distance);
                Vector3 pos = rot * negDistance + thisT.position;
                cameraAxisT.DOMove(pos, 1.2f).SetEase(Ease.OutQuart).SetUpdate(true);
            }
            else if (Distance > maxDisLimit + (maxDistance - maxDisLimit) / 2.0f)
            {
                // On the far side, the threshold is 100 + (70 - 100) / 2 = 85, so a distance of 90
                // returns to 70, while 80 stays.
                Distance = maxDistance;
                Quaternion rot = Quaternion.LookRotation(thisT.position - cameraAxisT.position);
                Vector3 negDistance = new Vector3(0.0f, 0.0f, -Distance);
                Vector3 pos = rot * negDistance + thisT.position;
                cameraAxisT.DOMove(pos, 1.2f).SetEase(Ease.OutQuart).SetUpdate(true);
            }
        }
        private void AdjustPos()
        {
            DOTween.Kill(thisT);
            // Once the rig has reached targetPos after 0.5 seconds, AdjustMove applies the band
            // snap.
            thisT.DOMove(targetPos, 0.5f).SetEase(Ease.OutQuart).OnComplete(() => { AdjustMove(); }).SetUpdate(true);
        }
        private void AdjustMove()
        {
            DOTween.Kill(thisT);
            targetPos = thisT.position;
            // An x past the outer band jumps to the position limit, while a z past it jumps to the
            // band edge. With the defaults, x = -45 after a MoveTo ends at -30, x = -35 stays, and
            // z = 45 ends at 40.
            if (thisT.position.x < midMinX)
            {
                targetPos.x = minPosX;
            }
            else if (thisT.position.x > midMaxX)
            {
                targetPos.x = maxPosX;
            }
            if (thisT.position.z < midMinZ)
            {
                targetPos.z = midMinZ;
            }
            else if (thisT.position.z > midMaxZ)
            {
                targetPos.z = midMaxZ;
            }
            thisT.DOMove(targetPos, 1.2f).SetEase(Ease.OutQuart).SetUpdate(true);
        }

        #region 重写父类
        public override bool On_SwipeEnd(Gesture gesture)
        {
            if (EnableControl && gameObject.activeInHierarchy)
            {
                // Returns true only for a multi-finger swipe end while rotation is enabled; every
                // other swipe end returns false.
                if (gesture.touchCount > 1 && EnableRotate) // Twist
                    return true;
            }
            return false;
        }
        #endregion
    }
}
