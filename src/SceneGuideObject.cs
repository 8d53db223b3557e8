/*
 * Guide anchor for scene objects. It requests its guide after delayTime without waiting for the
 * object to stop moving. While tapping is enabled, any simple tap schedules an OnCheckTriggerGuide
 * call to Lua 0.1 seconds later.
 */
using UnityEngine;



public class SceneGuideObject : GuideObject
{
    public Vector2 size = new Vector2(100, 60);
    public Vector3 offset = new Vector3(0, 0, 0);
    private bool _bCheckTriggerGuide = false;
    private float _fCheckTriggerGuideTime;

    public void EnableTap()
    {
        // Once only, however often a mask is given this object.
        EasyTouch.On_SimpleTap -= On_SimpleTap;
        EasyTouch.On_SimpleTap += On_SimpleTap;
    }

    protected override void Update()
    {
        if (EnableGuide && !_finishInit)
        {
            if (Time.time - _startTime > delayTime)
            {
                _finishInit = true;
                OnRequestGuide();
            }
        }

        if (EnableGuide && _finishInit && _bCheckTriggerGuide)
        {
            // The check runs on the first frame past the scheduled time and then clears the flag.
            // Each tap pushes the time back, so quick repeated taps lead to one call.
            if (Time.time > _fCheckTriggerGuideTime)
            {
                LuaBridge.Invoke("OnCheckTriggerGuide", this);
                _bCheckTriggerGuide = false;
            }
        }
    }

    void DisableTap()
    {
        EasyTouch.On_SimpleTap -= On_SimpleTap;
    }

    void OnDestroy()
    {
        DisableTap();
    }

    public override void OnTriggerGuide()
    {
        // Unsubscribes before reporting, so taps after the trigger no longer schedule checks.
        DisableTap();
        base.OnTriggerGuide();
    }

    private void On_SimpleTap(Gesture gesture)
    {
        _bCheckTriggerGuide = true;
        _fCheckTriggerGuideTime = Time.time + 0.1f;
    }
}
