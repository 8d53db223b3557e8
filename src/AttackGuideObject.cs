/*
 * Adds a finger marker to the UI guide, with two modes. In UI mode the finger is placed at the
 * mask's start position and camera control is turned on. In Target mode the mask positions are
 * re-read, camera control is turned off and the finger is placed at the mask's end position. The
 * positions are copied from the mask when maskObj is assigned. Update places the finger once,
 * after the base class has finished its delay. In UI mode with drag triggering, starting a drag
 * hides the mask, and ending the drag before the guide is triggered shows it around this object
 * again.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class AttackGuideObject : UIGuideObject, IBeginDragHandler, IEndDragHandler
{
    public enum GuideType
    {
        UI = 0,
        Target = 1,
    }
    public GuideType guideType = GuideType.Target;

    public GuideMask _maskObj;

    public RectTransform finger;

    private Vector2 _fingetStartPos;
    private Vector2 _fingetEndPos;

    private bool _initFingerPos = false;
    private float waitTime;
    /// <summary>
    /// Setting a mask copies its start and end guide positions. Setting null leaves the earlier
    /// positions in place.
    /// </summary>
    public GuideMask maskObj
    {
        get { return _maskObj; }
        set
        {
            _maskObj = value;
            if (_maskObj != null)
            {
                _fingetStartPos = maskObj.GetAttackGuideStartPos();
                _fingetEndPos = maskObj.GetAttackGuideEndPos();
            }
        }
    }

    public Vector2 GetFingerPos()
    {
        // UI steps point at the start position and Target steps point at the end position.
        return guideType == GuideType.UI ? _fingetStartPos : _fingetEndPos;
    }

    protected override void Update()
    {
        base.Update();
        if (EnableGuide && _finishInit)
        {
            if (guideType == GuideType.UI)
            {
                if (_initFingerPos == false &&
                    finger != null)
                {
                    finger.anchoredPosition = _fingetStartPos;
                    GalvaTra.UnityAllSceneSingleton<ScenesManager>.Instance.CurrentScene.SceneCameraControl.EnableControl = true;
                    _initFingerPos = true;
                }
            }
            else
            {
                if (_initFingerPos == false && finger != null)
                {
                    // Assigning the mask to itself runs the setter again, so the positions are
                    // re-read from the mask when the finger is first placed.
                    maskObj = maskObj;
                    GalvaTra.UnityAllSceneSingleton<ScenesManager>.Instance.CurrentScene.SceneCameraControl.EnableControl = false;
                    finger.anchoredPosition = _fingetEndPos;
                    _initFingerPos = true;
                }
            }
        }
    }

    protected override void _OnRequestGuide()
    {
        if (EnableGuide && _finishInit)
        {
            base._OnRequestGuide();
        }
    }

    public override void OnTriggerGuide()
    {
        if (GuideObject.EnableGuide)
            base.OnTriggerGuide();
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (EnableGuide && maskObj != null && triggerType == GuideTriggerType.Drag && guideType == GuideType.UI)
        {
            maskObj.ResetMask();
            maskObj.gameObject.SetActive(false);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // The mask is restored only while the guide has not been triggered, so a drag that
        // completed the step leaves the mask hidden.
        if (EnableGuide && maskObj != null && triggerType == GuideTriggerType.Drag && maskObj && !_isTriggeer && guideType == GuideType.UI)
        {
            maskObj.UpdateUIGuideMask(this);
            maskObj.gameObject.SetActive(true);
        }
    }

    public bool IsUIStep()
    {
        return guideType == GuideType.UI;
    }
}
