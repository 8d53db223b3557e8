/*
 * Base for guide anchors that report to Lua. While the static EnableGuide is on, the object waits
 * delayTime and then needs two frames with the same position before it requests a guide, once. A
 * trigger is reported at most once per request. Reset clears these flags and restarts the delay,
 * so the same object can be guided again.
 */
using UnityEngine;

public class GuideObject : MonoBehaviour
{
    public enum GuideObjectType
    {
        UnkwonGuideObject,
        UIGuideObject,
        SceneGuideObject,
        AttackGuideOBject,
        ServerGuideObject,
        WaitUIGuideObject,
    }

    public enum GuideTriggerType
    {
        Click = 1,          //点击
        Drag = 2,           //移动
        Disable = 3,        //不需要指引按钮，只做构造和引导
        Special = 4,        //教学战役或首次装备升级 不需要触发指引按钮
    }

    public static bool EnableGuide = false;

    public GuideTriggerType triggerType = GuideTriggerType.Click;

    /// <summary>
    /// 表明这个guideObject没有引导指引按钮时是否已经结束
    /// </summary>
    public bool needTriggeer = true;

    protected bool _finishInit = false;

    public float delayTime = 0;
    protected float _startTime = 0;
    protected bool _hasReqGuide = false;
    protected bool _isTriggeer = false;
    /// <summary>
    /// The most derived type is checked first, because an AttackGuideObject is also a
    /// UIGuideObject. Any other subclass is reported as unknown here.
    /// </summary>
    public GuideObjectType guideObjectType
    {
        get
        {
            if (this as AttackGuideObject)
                return GuideObjectType.AttackGuideOBject;
            
            if (this as UIGuideObject)
                return GuideObjectType.UIGuideObject;
            
            if (this as SceneGuideObject)
                return GuideObjectType.SceneGuideObject;
            
            return GuideObjectType.UnkwonGuideObject;
        }
    }

    public virtual void Reset()
    {
        _isTriggeer = false;
        _hasReqGuide = false;
        _finishInit = false;
        _startTime = Time.time;
    }
    private void Start()
    {
        _startTime = Time.time;
    }
    Vector3 pos = Vector3.zero;
    protected virtual void Update()
    {
        if (EnableGuide && !_finishInit)
        {
            // The position must equal the one recorded on the previous frame, so an object that
            // keeps moving keeps delaying the request.
            if ((Time.time - _startTime > delayTime) && transform.position == pos)
            {
                _finishInit = true;
                OnRequestGuide();
            }
            else
            {
                pos = transform.position;
            }
        }
    }

    /// <summary>
    /// 触发一次指引
    /// </summary>
    public virtual void OnTriggerGuide()
    {
        // needTriggeer set to false stops this object from ever reporting a trigger.
        if (EnableGuide && needTriggeer && !_isTriggeer)
        {
            LuaBridge.Invoke("OnTriggerGuide", this);
            _isTriggeer = true;
        }
    }

    /// <summary>
    /// 可由子类覆盖，检查当前状态，请求指引
    /// </summary>
    protected virtual void _OnRequestGuide()
    {
        if (EnableGuide && _finishInit)
        {
            if (!_hasReqGuide)
            {
                // Clearing the trigger flag on each new request lets OnTriggerGuide report again
                // for this request.
                _isTriggeer = false;
                LuaBridge.Invoke("OnRequestGuide", this);
                _hasReqGuide = true;
            }
        }
    }

    public void OnRequestGuide()
    {
        _OnRequestGuide();
    }

    public virtual void AddListener()
    {

    }
}
