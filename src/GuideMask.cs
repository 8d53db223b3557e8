/*
 * Draws a full-size graphic whose shader material gets four clip values from the child maskRect,
 * and lets presses inside that rectangle reach what lies beneath. Setting guideObject picks the
 * path by target type. UI and attack targets have their parent, sibling index and anchored
 * position saved and, in hard guide mode, are moved under the mask. Scene targets get maskRect
 * placed over their projected screen point. ResetMask puts the target back and collapses the
 * rectangle.
 */
using UnityEngine;
using UnityEngine.UI;
using GalvaTra;

/// <summary>
/// 新手引导遮罩
/// </summary>
public class GuideMask : MaskableGraphic, ICanvasRaycastFilter
{
    /// <summary>
    /// Original parent of the current UI or attack target. ResetMask restores the target only while
    /// this is set and then nulls it, so a second reset does not move the target again.
    /// </summary>
    private Transform uiGuideParent;
    private int uiGuideIndex;
    /// <summary>
    /// Written back by ChangeUIParent on reset, after the world position has been restored, so it
    /// wins.
    /// </summary>
    private Vector2 uiAnchoredPosition;
    private GuideObject _guideObject;
    /// <summary>
    /// When true and a target is set, only the frame a press begins goes through CanRaycast;
    /// OnEndWeakGuide clears it.
    /// </summary>
    public bool mIsWeakGuide;
    /// <summary>
    /// Only when true does ChangeUIParent move the target. Otherwise the parent, index and position
    /// are still saved, but the target stays where it is.
    /// </summary>
    public bool mIsHardGuide;
    public RectTransform finger;
    private RectTransform _maskRect;

    /// <summary>
    /// The value must not be null, as its type is read first. A new target overwrites the saved
    /// parent, index and position, so ResetMask must run for a previous UI or attack target before
    /// another is set.
    /// </summary>
    public GuideObject guideObject
    {
        get { return _guideObject; }
        set
        {
            _guideObject = value;
            if (value.guideObjectType == GuideObject.GuideObjectType.UIGuideObject)
            {
                UpdateUIGuideMask(value as UIGuideObject);
            }
            else if (value.guideObjectType == GuideObject.GuideObjectType.SceneGuideObject)
            {
                SceneGuideObject sceneObj = value as SceneGuideObject;
                if (sceneObj != null)
                {
                    sceneObj.EnableTap();
                    UpdateSceneGuideMask(sceneObj);
                }
            }
            else if (value.guideObjectType == GuideObject.GuideObjectType.AttackGuideOBject)
            {
                AttackGuideObject attackObj = value as AttackGuideObject;
                attackObj.finger = finger;
                attackObj.maskObj = this;
                UpdateUIGuideMask(attackObj);
            }
        }
    }

    /// <summary>
    /// Takes the first child as a RectTransform and caches it. While there is no child, or that
    /// child is not a RectTransform, it stays null and is looked up again on the next read.
    /// </summary>
    public RectTransform maskRect
    {
        get
        {
            if (_maskRect == null && transform.childCount > 0)
            {
                _maskRect = transform.GetChild(0) as RectTransform;
            }
            return _maskRect;
        }
    }

    private bool IsUIGuideObjectRaycast(Vector2 sp, Camera eventCamera)
    {
        bool result = false;
        if (guideObject as UIGuideObject)
        {
            UIGuideObject uiObj = guideObject as UIGuideObject;
            result = RectTransformUtility.RectangleContainsScreenPoint(uiObj.transform as RectTransform, sp, eventCamera);
        }
        return result;
    }

    private bool IsMaskRectRaycast(Vector2 sp, Camera eventCamera)
    {
        bool result = false;
        if (maskRect != null)
        {
            result = RectTransformUtility.RectangleContainsScreenPoint(maskRect, sp, eventCamera);
        }
        return result;
    }

    private void OnEndWeakGuide()
    {
        mIsWeakGuide = false;
        ResetMask();
        LuaBridge.Invoke("OnEndWeakGuide");
    }

    /// <summary>
    /// Weak guide only: a press on a UI target is let through; a press anywhere else ends the guide
    /// and passes through too, as for a scene target.
    /// </summary>
    private bool CanRaycast(Vector2 sp, Camera eventCamera)
    {
        if (guideObject as UIGuideObject)
        {
            if (IsUIGuideObjectRaycast(sp, eventCamera))
                return false;

            OnEndWeakGuide();
            return false;
        }

        // A press inside maskRect over a scene target turns raycastTarget off, so the mask ignores
        // later presses until ResetMask turns it on again. A press outside ends the guide. Either
        // way this press gets through.
        if (guideObject as SceneGuideObject)
        {
            if (!IsMaskRectRaycast(sp, eventCamera))
                OnEndWeakGuide();
            else
                raycastTarget = false;
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returning true means the mask takes the raycast and blocks what is beneath. In weak guide
    /// mode only the frame a press begins is checked, and on mobile only touch 0; other frames fall
    /// through to true. Otherwise a point inside maskRect returns false so the press reaches the
    /// target, and with no maskRect every point is blocked.
    /// </summary>
    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        if (mIsWeakGuide && guideObject != null)
        {
            if (Application.isMobilePlatform)
            {
                if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    return CanRaycast(sp, eventCamera);
                }
            }
            else if (Input.GetMouseButtonDown(0))
            {
                return CanRaycast(sp, eventCamera);
            }
        }
        else if (maskRect != null)
        {
            return !RectTransformUtility.RectangleContainsScreenPoint(maskRect, sp, eventCamera);
        }
        return true;
    }

    /// <summary>
    /// raycastTarget is turned back on to undo a weak-guide scene press. UI and attack targets get
    /// their layout group re-enabled and return to their saved slot and position. Click-triggered
    /// UI targets drop the listener added in UpdateUIGuideMask. The rectangle is collapsed in every
    /// case, which needs maskRect to exist.
    /// </summary>
    public void ResetMask()
    {
        raycastTarget = true;
        if (uiGuideParent != null && guideObject != null)
        {
            if (guideObject.guideObjectType == GuideObject.GuideObjectType.UIGuideObject
                || guideObject.guideObjectType == GuideObject.GuideObjectType.AttackGuideOBject)
            {
                EnableLayout(uiGuideParent, true);
                ChangeUIParent(guideObject, uiGuideParent, true, uiGuideIndex);
                uiGuideParent = null;
                if (guideObject.guideObjectType == GuideObject.GuideObjectType.UIGuideObject
                    && guideObject.triggerType == GuideObject.GuideTriggerType.Click)
                {
                    UIGuideObject uiObj = guideObject as UIGuideObject;
                    if (uiObj)
                        uiObj.ClearListener();
                }
            }
        }
        ClearMask();
    }

    /// <summary>
    /// Centres maskRect with zero size, so UpdateMask writes 0.5 for all four clip values: (0 + 0 +
    /// w/2) / w = 0.5.
    /// </summary>
    private void ClearMask()
    {
        maskRect.pivot = new Vector2(0.5f, 0.5f);
        maskRect.anchorMin = new Vector2(0.5f, 0.5f);
        maskRect.anchorMax = new Vector2(0.5f, 0.5f);
        maskRect.anchoredPosition = Vector2.zero;
        maskRect.sizeDelta = Vector2.zero;
        UpdateMask();
    }

    /// <summary>
    /// A disabled LayoutGroup does not reposition its children, so the group is off while the
    /// target is away and on again before it returns.
    /// </summary>
    private void EnableLayout(Transform obj, bool bEnable)
    {
        LayoutGroup layout = obj.GetComponent<LayoutGroup>();
        if (layout)
            layout.enabled = bEnable;
    }

    /// <summary>
    /// SetParent keeps the world position, and the local scale is reapplied after it, so the target
    /// keeps its local scale under the new parent. With index -1 it becomes the mask's last child.
    /// </summary>
    private void ChangeUIParent(GuideObject obj, Transform trans, bool bReset = false, int index = -1)
    {
        if (mIsHardGuide)
        {
            Transform objTrans = obj.transform;
            Vector3 position = objTrans.position;
            Vector3 scale = objTrans.localScale;
            Quaternion rotation = objTrans.rotation;
            objTrans.SetParent(trans);
            if (index != objTrans.GetSiblingIndex() && index != -1)
            {
                objTrans.SetSiblingIndex(index);
            }
            objTrans.localScale = scale;
            objTrans.rotation = rotation;
            objTrans.position = position;
            if (bReset)
            {
                RectTransform rt = objTrans.transform as RectTransform;
                if (rt != null)
                    rt.anchoredPosition = uiAnchoredPosition;
            }
        }
    }

    private void AddGuideUI(UIGuideObject obj)
    {
    }

    private void RemoveGuideUI(UIGuideObject obj)
    {
    }

    /// <summary>
    /// Reads parent, index and anchoredPosition before anything moves, so the target must be a
    /// RectTransform with a parent. Attack targets skip AddListener because their type is not
    /// UIGuideObject.
    /// </summary>
    public void UpdateUIGuideMask(UIGuideObject obj)
    {
        RectTransform rt = obj.transform as RectTransform;
        uiGuideParent = rt.parent;
        uiGuideIndex = rt.GetSiblingIndex();
        uiAnchoredPosition = rt.anchoredPosition;
        EnableLayout(uiGuideParent, false);
        ChangeUIParent(obj, transform, false, -1);
        if (obj.guideObjectType == GuideObject.GuideObjectType.UIGuideObject
            && obj.triggerType == GuideObject.GuideTriggerType.Click)
        {
            obj.AddListener();
        }
    }

    /// <summary>
    /// Projects position plus offset with Camera.main, then maps it into the mask's space with the
    /// canvas camera, or with Camera.main when the canvas has none. If the point cannot be mapped,
    /// or there is no maskRect, nothing changes.
    /// </summary>
    public void UpdateSceneGuideMask(SceneGuideObject obj)
    {
        Canvas canvas = GetComponentInParent<Canvas>();
        Camera uiCamera = Camera.main;
        if (canvas != null && canvas.worldCamera != null)
        {
            uiCamera = canvas.worldCamera;
        }
        Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(Camera.main, obj.transform.position + obj.offset);
        Vector2 localPos;
        if (maskRect != null && RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, screenPos, uiCamera, out localPos))
        {
            maskRect.pivot = new Vector2(0.5f, 0.5f);
            maskRect.anchoredPosition = localPos;
            maskRect.sizeDelta = obj.size;
            UpdateMask();
        }
    }

    public Vector2 GetAttackGuideEndPos()
    {
        return Vector2.zero;
    }

    /// <summary>
    /// Needs a parent canvas. For pivot x 0 it moves half the width right and half the height down,
    /// which reaches the centre when the pivot is (0, 1): a 200×80 rect adds (100, −40). Returns
    /// zero if the point cannot be mapped.
    /// </summary>
    public Vector2 GetAttackGuideStartPos()
    {
        Canvas canvas = GetComponentInParent<Canvas>();
        Camera uiCamera = Camera.main;
        if (canvas != null && canvas.worldCamera != null)
        {
            uiCamera = canvas.worldCamera;
        }
        Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(uiCamera, guideObject.transform.position);
        Vector2 localPos;
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.rectTransform(), screenPos, uiCamera, out localPos))
        {
            RectTransform guideRect = guideObject.rectTransform();
            if (guideRect.pivot.x == 0f)
            {
                Vector2 halfSize = guideRect.rect.size / 2f;
                halfSize.y = -halfSize.y;
                localPos += halfSize;
                return localPos;
            }
            return localPos;
        }
        return Vector2.zero;
    }

    /// <summary>
    /// Turns maskRect's bounds into fractions of the mask's size, adding half the width or height
    /// to move the origin from the centre to the lower-left corner. Example: a 1000×500 mask with a
    /// 200×100 maskRect at (100, 50) gives x 0.5 to 0.7 and y 0.5 to 0.7.
    /// </summary>
    private void UpdateMask()
    {
        if (maskRect != null)
        {
            float width = rectTransform.rect.width;
            float height = rectTransform.rect.height;
            Vector2 maskPos = maskRect.anchoredPosition;
            float xMin = (maskPos.x + maskRect.rect.xMin + width / 2f) / width;
            float xMax = (maskPos.x + maskRect.rect.xMax + width / 2f) / width;
            float yMin = (maskPos.y + maskRect.rect.yMin + height / 2f) / height;
            float yMax = (maskPos.y + maskRect.rect.yMax + height / 2f) / height;
            material.SetFloat("_xMinClip", xMin);
            material.SetFloat("_yMinClip", yMin);
            material.SetFloat("_xMaxClip", xMax);
            material.SetFloat("_yMaxClip", yMax);
            SetMaterialDirty();
        }
    }

    /// <summary>
    /// Each mask gets its own Material instance, so the clip values UpdateMask writes stay with it.
    /// </summary>
    protected override void Start()
    {
        material = new Material(UnityAllSceneSingleton<ResourceManager>.Instance.GetAsset<Shader>("Common/Shaders/GuideMask.shader", true));
        base.Start();
    }

    /// <summary>
    /// Needs a target and returns a world position. Scene targets use maskRect, which
    /// UpdateSceneGuideMask centres on them; an unknown type gives zero.
    /// </summary>
    public Vector3 GetFingerPosition()
    {
        if (guideObject.guideObjectType == GuideObject.GuideObjectType.UIGuideObject)
        {
            return guideObject.transform.position;
        }
        if (guideObject.guideObjectType == GuideObject.GuideObjectType.SceneGuideObject)
        {
            return maskRect.transform.position;
        }
        if (guideObject.guideObjectType == GuideObject.GuideObjectType.AttackGuideOBject)
        {
            AttackGuideObject attackObj = guideObject as AttackGuideObject;
            if (attackObj)
                return attackObj.GetFingerPos();
        }
        return Vector3.zero;
    }
}
