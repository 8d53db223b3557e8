/*
 * UI guide anchor that hooks the clicks on its Button and its UIEventListener, so the first click
 * reports the trigger and then removes the hook. The listener hook calls the earlier onClick
 * handler first and restores it afterwards. Guide requests are skipped when the trigger type is
 * Disable.
 */
using UnityEngine.Events;

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI 指引脚本，所有用于UI指引的物体都需要挂载这个脚本
/// </summary>
public class UIGuideObject : GuideObject
{
    private UnityAction unityAction;
    private UIEventListener.VoidDelegate voidDelegateOld, voidDelegateHook;

    public void ClearListener()
    {
        Button btn = GetComponent<Button>();
        if (btn && unityAction != null)
        {
            btn.onClick.RemoveListener(unityAction);
            unityAction = null;
        }
        UIEventListener listener = GetComponent<UIEventListener>();
        // The saved handler is restored only if this object's hook is still installed, so a
        // handler that other code set since then is left in place.
        if (listener && listener.onClick == voidDelegateHook)
        {
            listener.onClick = voidDelegateOld;
            voidDelegateOld = null;
        }
    }

    public override void AddListener()
    {
        // Clearing first stops repeated calls from stacking hooks on the same button or listener.
        ClearListener();
        Button btn = GetComponent<Button>();
        if (btn)
        {
            // The lambda removes itself on the first click, so each AddListener call arms one
            // trigger.
            unityAction = () =>
            {
                if (unityAction != null)
                {
                    btn.onClick.RemoveListener(unityAction);
                    unityAction = null;
                }
                OnTriggerGuide();
            };
            btn.onClick.AddListener(unityAction);
        }
        UIEventListener listener = GetComponent<UIEventListener>();
        if (listener)
        {
            // The current handler is saved so the hook can call it and then put it back.
            voidDelegateOld = listener.onClick;
            listener.onClick = voidDelegateHook = (go) =>
            {
                if (voidDelegateOld != null)
                {
                    voidDelegateOld(go);
                }
                listener.onClick = voidDelegateOld;
                voidDelegateOld = null;
                OnTriggerGuide();
            };
        }
    }

    protected override void _OnRequestGuide()
    {
        if (triggerType != GuideTriggerType.Disable)
        {
            base._OnRequestGuide();
        }
    }
}
