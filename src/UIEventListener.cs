using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
/// Forwards pointer events of a UI object to delegates that code (and Lua) can assign.
/// </summary>
public class UIEventListener : MonoBehaviour, IPointerClickHandler, IPointerDownHandler
{
    public delegate void VoidDelegate(GameObject go);

    /// <summary>
    /// Called with the clicked object.
    /// </summary>
    public VoidDelegate onClick;

    /// <summary>
    /// Called with the press's event data.
    /// </summary>
    public UnityAction<BaseEventData> onDown;

    /// <summary>
    /// The object's listener, added on first use.
    /// </summary>
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
        {
            listener = go.AddComponent<UIEventListener>();
        }
        return listener;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (onDown != null)
        {
            onDown(eventData);
        }
    }
}
