/*
 * Wraps DOTween calls that build and return tweens, mostly taking plain flags and start values
 * instead of DOTween settings. Some methods set a start value before tweening, and the looping
 * variants repeat forever. DoMoveWithMore runs an icon around a rectangle, turning it a quarter
 * turn at each corner.
 */
using UnityEngine;
using DG.Tweening;
using GalvaTra;
using LuaInterface;
using UnityEngine.UI;

public class DoTweenManager : UnityAllSceneSingleton<DoTweenManager>
{
    public void DoMoveWithMore(GameObject iconObj, GameObject icon2Obj,float time,bool bLoop)
    {
        var transIcon = iconObj.transform;
        var transIcon2 = icon2Obj.transform;

        //icon往右边动
        Sequence sequence = DOTween.Sequence();
        var itemPos = transIcon.localPosition;
        // Each leg lasts time; with time = 1 the legs run 0–1, 1–2, 2–3 and 3–4 seconds.
        sequence.Append(transIcon.DOLocalMoveX(itemPos.x + 310,time)); //按钮iocn1往右移动
        // A near-instant rotation inserted 0.01 s before a leg ends turns the icon at the corner,
        // e.g. at 0.99 s when time = 1.
        sequence.Insert(time - 0.01f, transIcon.DOLocalRotate(new Vector3(0f,0f,90f),0.001f));
        //紧接着 ，再icon往上移动
        sequence.Append(transIcon.DOLocalMoveY(itemPos.y + 43, time));
        sequence.Insert(time * 2 - 0.01f, transIcon.DOLocalRotate(new Vector3(0f, 0f, 180f), 0.001f));
        //icon往左边动
        sequence.Append(transIcon.DOLocalMoveX(itemPos.x, time));
        sequence.Insert(time * 3 - 0.01f, transIcon.DOLocalRotate(new Vector3(0f, 0f, 270f), 0.001f));
        //移回原来xy点
        sequence.Append(transIcon.DOLocalMoveY(itemPos.y, time));
        if (bLoop)
        {
            // Restart jumps back to the first state on each loop instead of playing backwards.
            sequence.SetLoops(-1, LoopType.Restart);
        }

    }

    public Tween DOSequence(Tween tween1, Tween tween2, bool bLoop)
    {
        Sequence sequence = DOTween.Sequence();
        // Inserting everything at 0 runs the tweens in parallel, so the sequence lasts as long as
        // the longest one.
        sequence.Insert(0f, tween1);
        sequence.Insert(0f, tween2);
        if (bLoop)
        {
            // -1 means infinite loops.
            sequence.SetLoops(-1);
        }
        return sequence;
    }

    public Tween DOSequence(Tween tween1, Tween tween2, Tween tween3, bool bLoop)
    {
        Sequence sequence = DOTween.Sequence();
        sequence.Insert(0f, tween1);
        sequence.Insert(0f, tween2);
        sequence.Insert(0f, tween3);
        if (bLoop)
        {
            sequence.SetLoops(-1);
        }
        return sequence;
    }

    public Tween DOSequence(Tween tween1, Tween tween2, Tween tween3, Tween tween4, bool bLoop)
    {
        Sequence sequence = DOTween.Sequence();
        sequence.Insert(0f, tween1);
        sequence.Insert(0f, tween2);
        sequence.Insert(0f, tween3);
        sequence.Insert(0f, tween4);
        if (bLoop)
        {
            sequence.SetLoops(-1);
        }
        return sequence;
    }

    //设置显示到底部
    public void onSkipToBottomShow(Scrollbar bar)
    {
        // The getter assigns 0 when the tween starts, so the bar jumps to the bottom; start and
        // end are both 0, so it stays there for one second.
        DOTween.To(() => bar.value = 0f, v => bar.value = v, 0f, 1f).SetEase(Ease.InElastic);
    }

    public Tween DoText(float time, Text text, string strs)
    {
        // The third argument enables rich text, so tags in strs are not typed out as visible
        // characters.
        return text.DOText(strs, time, true);
    }

    public Tween DoScale(Transform item, Vector3 from, Vector3 to, float time)
    {
        // Setting the start first makes every call begin from the same scale, whatever the current
        // one.
        item.localScale = from;
        return item.DOScale(to, time);
    }


    public Tween DoAnchorMove(RectTransform item, Vector2 from, Vector2 to, float time, bool bLoop)
    {
        // Setting the start first makes each loop restart from this position.
        item.anchoredPosition = from;
        var tween = item.DOAnchorPos(to, time);
        if (bLoop)
        {
            tween.SetLoops(-1);
        }
        return tween;
    }
    public Tween DOAnchorPosY(RectTransform item, float endValue, float duration, bool snapping)
    {
        return item.DOAnchorPosY(endValue, duration, snapping);
    }

    public Tween DORotate(Transform item, Vector3 endValue, float duration, DG.Tweening.RotateMode mode)
    {
        return item.DORotate(endValue, duration, mode);
    }

    public Tween DOShark(Transform item, float duration, bool bLoop)
    {
        // The shake strength equals the current local x and y (z is 1), e.g. a position of (100,
        // 20) shakes up to 100 horizontally and 20 vertically.
        var tween =item.DOShakePosition(duration, new Vector3(item.transform.localPosition.x,item.transform.localPosition.y, 1f));//震动
        if (bLoop)
        {
            tween.SetLoops(-1);
        }
        return tween;
    }

}
