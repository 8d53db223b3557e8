using UnityEngine;
using System.Collections.Generic;
using GalvaTra;

/// <summary>
/// Shows pop-up notices; the ones still showing move up to make room for a new one.
/// </summary>
public class NoticeManager : UnityAllSceneSingleton<NoticeManager>
{
    List<Notice> notices = new List<Notice>();

    public void ShowNotice(RectTransform rectTsfm)
    {
        // A notice destroys itself when its time is up.
        notices.RemoveAll(n => n == null);
        foreach (var item in notices)
        {
            item.MoveAni();
        }
        Notice notice = rectTsfm.gameObject.AddComponent<Notice>();
        notices.Add(notice);
        notice.ShowAni();
    }

    public void ClearAllNotices()
    {
        foreach (var item in notices)
        {
            if (item != null)
            {
                item.HideAni();
            }
        }
        notices.Clear();
    }
}
