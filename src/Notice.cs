/*
 * Animates a short-lived UI notice. ShowAni fades it in while sliding it up 30 units, then a
 * coroutine waits two seconds, slides it up another 30 while fading it out, and destroys it when
 * that move completes. MoveAni shifts a notice that is already shown up 30 units and leaves its
 * timer alone.
 */
using UnityEngine;
using System.Collections;

using DG.Tweening;

public class Notice : MonoBehaviour
{
    /// <summary>
    /// Set by ShowAni from this object's own transform. HideAni clears it, after which MoveAni and
    /// HideAni do nothing.
    /// </summary>
    public RectTransform rectTsfm;

    float delayTime = 2f;
    
    IEnumerator DelayDestory()
    {
        yield return new WaitForSeconds(delayTime);

        if (rectTsfm != null)
        {
            float sec = 0.3f;
            // The rise and the fade share 0.3 s, but only the move's OnComplete destroys the
            // notice.
            rectTsfm.DOAnchorPosY(rectTsfm.anchoredPosition.y + 30f, sec).SetEase(Ease.Linear).OnComplete(() =>
            {
                HideAni();
            });

            var temp = rectTsfm.GetComponent<CanvasGroup>();
            if (temp)
            {
                temp.DOFade(0f, sec);
            }

        }

        yield return null;
    }
    
    public void ShowAni()
    {
        rectTsfm = transform as RectTransform;
        if (rectTsfm != null)
        {
            float sec = 0.2f;
            var temp = rectTsfm.GetComponent<CanvasGroup>();
            if (temp)
            {
                temp.DOFade(1, sec);
            }

            sec = 0.2f;
            // The notice is first pushed down, then tweened back up by 30, so it ends at its
            // laid-out position. For example, y 100 starts at 70 and rises to 100.
            rectTsfm.anchoredPosition += new Vector2(0, -30f);
            rectTsfm.DOAnchorPosY(rectTsfm.anchoredPosition.y + 30f, sec).SetEase(Ease.Linear);

            StartCoroutine(DelayDestory());
        }
    }

    public void MoveAni()
    {
        if (rectTsfm != null)
        {
            float sec = 0.2f;
            rectTsfm.DOAnchorPosY(rectTsfm.anchoredPosition.y + 30f, sec).SetEase(Ease.Linear);
        }
    }

    public void HideAni()
    {
        if (rectTsfm != null)
        {
            rectTsfm.DOKill();
            GameObject.Destroy(rectTsfm.gameObject);
            rectTsfm = null;
        }
    }
}
