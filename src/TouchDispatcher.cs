/*
 * Fans EasyTouch gesture events out to registered TouchListener components in priority order and
 * records when the last touch happened. AddTouchListener stores each listener with a priority and
 * a growing sublevel, then re-sorts the list so that higher priority comes first and, within equal
 * priority, the later registration. Each handler walks that list and stops at the first listener
 * that returns true, so a higher listener can swallow a gesture. The handlers are hooked onto
 * EasyTouch in OnEnable and unhooked in OnDisable, and every dispatched event stamps
 * LastTouchEventTime.
 */
using UnityEngine;
using System.Collections.Generic;
using GalvaTra;
using System;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TouchDispatcher : UnityAllSceneSingletonVisible<TouchDispatcher>
{
    /// <summary>
    /// The sublevel is the registration count at the moment of adding, so of two listeners with
    /// equal priority the later one has the larger value.
    /// </summary>
    public struct OrderT
    {
        public int priority;
        public int sublevel;
        public OrderT(int priority, int sublevel)
        {
            this.priority = priority;
            this.sublevel = sublevel;
        }
    }

    /// <summary>
    /// Kept sorted by AddTouchListener. A destroyed listener compares equal to null through Unity's
    /// overloaded ==, so such entries are skipped during dispatch and pruned on the next add.
    /// </summary>
    public List<KeyValuePair<TouchListener, OrderT>> _touchListeners = new List<KeyValuePair<TouchListener, OrderT>>();

    /// <summary>
    /// Never reset or decremented, so a listener that is removed and then added again goes ahead of
    /// equal-priority listeners that were added earlier.
    /// </summary>
    int _CurrentSubLevel = 0;
    float _LastTouchEventTime = 0;

    public void AddTouchListener(TouchListener touchListener, int priority)
    {
        if (touchListener == null)
        {
            return;
        }
        // Walks backwards so that RemoveAt on a dead entry does not shift entries still to be
        // checked; a listener that is already present returns early and keeps its first priority.
        for (int i = _touchListeners.Count - 1; i >= 0; --i)
        {
            KeyValuePair<TouchListener, OrderT> one = _touchListeners[i];
            if (one.Key == null)
            {
                _touchListeners.RemoveAt(i);
                continue;
            }
            if (one.Key == touchListener)
            {
                return;
            }
        }
        // Example: A added with priority 1 gets sublevel 1, then B added with priority 1 gets
        // sublevel 2, so B is dispatched before A.
        _touchListeners.Add(new KeyValuePair<TouchListener, OrderT>(touchListener, new OrderT(priority, ++_CurrentSubLevel)));
        _touchListeners.Sort((a, b) =>
        {
            // Sorted by descending key. Priority 2 with sublevel 3 (200003) runs before priority 1
            // with sublevel 9 (100009). This ordering holds while sublevel stays below 100000; the
            // key is a long, so the camera's 199999 cannot overflow it. Keys are unique, so the
            // unstable Sort gives a fixed order.
            long k1 = (long)a.Value.priority * 100000 + a.Value.sublevel;
            long k2 = (long)b.Value.priority * 100000 + b.Value.sublevel;
            if (k1 > k2)
            {
                return -1;
            }
            else if (k1 == k2)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        });
    }

    public void RemoveTouchListener(TouchListener touchListener)
    {
        if (touchListener == null)
        {
            return;
        }
        // Only the first match is removed, which is enough because AddTouchListener never lets a
        // listener appear twice.
        for (int i = 0; i < _touchListeners.Count; ++i)
        {
            if (_touchListeners[i].Key == touchListener)
            {
                _touchListeners.RemoveAt(i);
                break;
            }
        }
    }

    private void OnTouchEvent()
    {
        //记录最后有点击操作的时间
        _LastTouchEventTime = Time.fixedTime;
    }

    #region HandleInput
    void On_TouchStart(Gesture gs)
    {
        // Listeners must not call AddTouchListener or RemoveTouchListener from inside a callback,
        // since changing _touchListeners during this foreach throws; the same holds for every
        // handler below.
        foreach (var one in _touchListeners)
        {
            TouchListener listener = one.Key;
            if (listener != null)
            {
                if (listener.On_TouchStart(gs))
                {
                    break;
                }
            }
        }
        // Runs whether or not a listener consumed the event, so even a swallowed gesture updates
        // the time.
        OnTouchEvent();
    }
    void On_TouchDown(Gesture gs)
    {
        foreach (var one in _touchListeners)
        {
            TouchListener listener = one.Key;
            if (listener != null)
            {
                if (listener.On_TouchDown(gs))
                {
                    break;
                }
            }
        }
        OnTouchEvent();
    }
    void On_TouchUp(Gesture gs)
    {
        foreach (var one in _touchListeners)
        {
            TouchListener listener = one.Key;
            if (listener != null)
            {
                if (listener.On_TouchUp(gs))
                {
                    break;
                }
            }
        }
        OnTouchEvent();
    }
    void On_SimpleTap(Gesture gs)
    {
        foreach (var one in _touchListeners)
        {
            TouchListener listener = one.Key;
            if (listener != null)
            {
                if (listener.On_SimpleTap(gs))
                {
                    break;
                }
            }
        }
        OnTouchEvent();
    }
    void On_LongTapStart(Gesture gs)
    {
        foreach (var one in _touchListeners)
        {
            TouchListener listener = one.Key;
            if (listener != null)
            {
                if (listener.On_LongTapStart(gs))
                {
                    break;
                }
            }
        }
        OnTouchEvent();
    }
    void On_LongTapEnd(Gesture gs)
    {
        foreach (var one in _touchListeners)
        {
            TouchListener listener = one.Key;
            if (listener != null)
            {
                if (listener.On_LongTapEnd(gs))
                {
                    break;
                }
            }
        }
        OnTouchEvent();
    }

    void On_SwipeStart(Gesture gs)
    {
        foreach (var one in _touchListeners)
        {
            TouchListener listener = one.Key;
            if (listener != null)
            {
                if (listener.On_SwipeStart(gs))
                {
                    break;
                }
            }
        }
        OnTouchEvent();
    }
    void On_Swipe(Gesture gs)
    {
        foreach (var one in _touchListeners)
        {
            TouchListener listener = one.Key;
            if (listener != null)
            {
                if (listener.On_Swipe(gs))
                {
                    break;
                }
            }
        }
        OnTouchEvent();
    }
    void On_SwipeEnd(Gesture gs)
    {
        foreach (var one in _touchListeners)
        {
            TouchListener listener = one.Key;
            if (listener != null)
            {
                if (listener.On_SwipeEnd(gs))
                {
                    break;
                }
            }
        }
        OnTouchEvent();
    }
    void On_Twist(Gesture gs)
    {
        foreach (var one in _touchListeners)
        {
            TouchListener listener = one.Key;
            if (listener != null)
            {
                if (listener.On_Twist(gs))
                {
                    break;
                }
            }
        }
        OnTouchEvent();
    }

    void On_Pinch(Gesture gs)
    {
        foreach (var one in _touchListeners)
        {
            TouchListener listener = one.Key;
            if (listener != null)
            {
                if (listener.On_Pinch(gs))
                {
                    break;
                }
            }
        }
        OnTouchEvent();
    }
    void On_PinchEnd(Gesture gs)
    {
        foreach (var one in _touchListeners)
        {
            TouchListener listener = one.Key;
            if (listener != null)
            {
                if (listener.On_PinchEnd(gs))
                {
                    break;
                }
            }
        }
        OnTouchEvent();
    }

    void OnEnable()
    {
        // Each += here is matched by a -= in OnDisable, so a disabled dispatcher receives no
        // events and re-enabling it does not subscribe twice.
        EasyTouch.On_TouchStart += On_TouchStart;
        EasyTouch.On_TouchDown += On_TouchDown;
        EasyTouch.On_TouchUp += On_TouchUp;
        EasyTouch.On_SimpleTap += On_SimpleTap;
        EasyTouch.On_LongTapStart += On_LongTapStart;
        EasyTouch.On_LongTapEnd += On_LongTapEnd;
        EasyTouch.On_SwipeStart += On_SwipeStart;
        EasyTouch.On_Swipe += On_Swipe;
        EasyTouch.On_SwipeEnd += On_SwipeEnd;
        EasyTouch.On_Twist += On_Twist;
        EasyTouch.On_Pinch += On_Pinch;
        EasyTouch.On_PinchEnd += On_PinchEnd;
    }

    void OnDisable()
    {
        EasyTouch.On_TouchStart -= On_TouchStart;
        EasyTouch.On_TouchDown -= On_TouchDown;
        EasyTouch.On_TouchUp -= On_TouchUp;
        EasyTouch.On_SimpleTap -= On_SimpleTap;
        EasyTouch.On_LongTapStart -= On_LongTapStart;
        EasyTouch.On_LongTapEnd -= On_LongTapEnd;
        EasyTouch.On_SwipeStart -= On_SwipeStart;
        EasyTouch.On_Swipe -= On_Swipe;
        EasyTouch.On_SwipeEnd -= On_SwipeEnd;
        EasyTouch.On_Twist -= On_Twist;
        EasyTouch.On_Pinch -= On_Pinch;
        EasyTouch.On_PinchEnd -= On_PinchEnd;
    }

    public float LastTouchEventTime
    {
        get { return _LastTouchEventTime; }
        // Settable from outside, so other code can move the recorded time without a touch
        // occurring.
        set { _LastTouchEventTime = value; }
    }
    #endregion

    protected override void Start()
    {
        base.Start();
        // Until the first gesture arrives, LastTouchEventTime holds the start time rather than 0.
        _LastTouchEventTime = Time.fixedTime;
    }
}
