// Stand-in for DOTween's core (DG.Tweening): tweens and sequences with their settings, advanced each frame by a hidden runner.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    // Lives on a kept GameObject made with the first tween; advances the tweens of its update type.
    internal sealed class DOTweenRunner : MonoBehaviour
    {
        void Update() => DOTween.Tick(UpdateType.Normal, Time.deltaTime);
        void FixedUpdate() => DOTween.Tick(UpdateType.Fixed, Time.fixedDeltaTime);
    }
}

namespace DG.Tweening
{
    using DG.Tweening.Core;

    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);
    public delegate float EaseFunction(float time, float duration, float overshootOrAmplitude, float period);

    public enum Ease { Linear, OutQuad, OutQuart, InElastic }
    public enum LoopType { Restart }
    public enum UpdateType { Normal, Fixed }
    public enum RotateMode { Fast, FastBeyond360 }

    public abstract class Tween
    {
        internal object target;
        internal float duration, time;
        internal int loops = 1;
        internal bool begun, complete, independent, killed;
        internal Ease ease = Ease.OutQuad;
        internal UpdateType updateType = DOTween.defaultUpdateType;
        internal TweenCallback onComplete;

        internal float Full => loops < 0 ? float.PositiveInfinity : duration * loops;

        // Shows the state at fraction k (0..1) of one loop.
        internal abstract void Render(float k);

        // Moves to time t from the start (loops restart), calling OnComplete once the end is reached.
        internal void Goto(float t)
        {
            time = t;
            if (t < Full)
            {
                complete = false;
                Render(duration > 0 ? t % duration / duration : 0);
            }
            else if (!complete)
            {
                Render(1);
                complete = true;
                onComplete?.Invoke();
            }
        }
    }

    // Tweens one value: the start is read on the first update, then eased toward the end.
    public sealed class Tweener : Tween
    {
        internal Action capture;
        internal Action<float> apply;

        internal override void Render(float k)
        {
            if (!begun)
            {
                begun = true;
                capture();
            }
            apply(DOTween.Eval(ease, k));
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<(float at, Tween tween)> items = new List<(float, Tween)>();

        public Sequence Append(Tween t) => Insert(duration, t);

        public Sequence Insert(float atPosition, Tween t)
        {
            DOTween.tweens.Remove(t);
            // A tween looping forever plays once inside a sequence; only the sequence itself loops forever.
            if (t.loops < 0)
            {
                t.loops = 1;
            }
            items.Add((atPosition, t));
            duration = Math.Max(duration, atPosition + t.Full);
            return this;
        }

        // Tweens not reached yet go back to their start (latest first), then the reached ones play up to the position.
        internal override void Render(float k)
        {
            begun = true;
            // SetEase has no effect on a Sequence here, because the timeline position comes
            // straight from the linear fraction; DOTween eases a Sequence's own timeline by the
            // ease it was given (Linear unless set).
            float pos = k * duration;
            for (int i = items.Count - 1; i >= 0; i--)
            {
                if (items[i].at > pos && items[i].tween.begun)
                {
                    items[i].tween.complete = false;
                    items[i].tween.Render(0);
                }
            }
            foreach ((float at, Tween tween) in items)
            {
                if (at <= pos)
                {
                    tween.Goto(Math.Min(pos - at, tween.Full));
                }
            }
        }
    }

    public static class DOTween
    {
        public static UpdateType defaultUpdateType = UpdateType.Normal;
        internal static readonly List<Tween> tweens = new List<Tween>();
        static DOTweenRunner runner;

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) =>
            Make(null, getter.Invoke, setter.Invoke, endValue, duration, ShortcutExtensions.Lerp);

        public static Sequence Sequence() => Add(new Sequence());

        public static int Kill(object targetOrId)
        {
            // Only the tween's target is matched here; DOTween's Kill also matches tweens by an id
            // given with SetId.
            List<Tween> hit = tweens.FindAll(t => ReferenceEquals(t.target, targetOrId));
            hit.ForEach(t => t.killed = tweens.Remove(t));
            return hit.Count;
        }

        public static void Clear(bool destroy = false)
        {
            tweens.ForEach(t => t.killed = true);
            tweens.Clear();
            if (destroy && runner != null)
            {
                UnityEngine.Object.Destroy(runner.gameObject);
            }
        }

        internal static Tweener Make<T>(object target, Func<T> get, Action<T> set, T end, float duration, Func<T, T, float, T> lerp)
        {
            T from = default;
            return Add(new Tweener { target = target, duration = duration, capture = () => from = get(), apply = k => set(lerp(from, end, k)) });
        }

        // A runner destroyed by a world reset takes the old world's tweens with it.
        static T Add<T>(T t) where T : Tween
        {
            if (runner == null)
            {
                tweens.Clear();
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<DOTweenRunner>();
            }
            tweens.Add(t);
            return t;
        }

        internal static void Tick(UpdateType type, float dt)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (t.killed || t.updateType != type)
                {
                    continue;
                }
                if (t.target is UnityEngine.Object o && o == null)
                {
                    tweens.Remove(t);
                    continue;
                }
                // At a timeScale of 0 an independent tween gets no time and stands still, unlike
                // DOTween, which keeps advancing it on unscaled time; otherwise dividing the
                // scaled step by timeScale gives the real step, e.g. 0.008 at a timeScale of 0.5
                // becomes 0.016.
                t.Goto(t.time + (t.independent && Time.timeScale > 0 ? dt / Time.timeScale : dt));
                if (t.complete)
                {
                    tweens.Remove(t);
                }
            }
        }

        internal static float Eval(Ease ease, float k)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return k;
                case Ease.OutQuart:
                    return 1 - (float)Math.Pow(1 - k, 4);
                case Ease.InElastic:
                    return k <= 0 || k >= 1 ? k : (float)(-Math.Pow(2, 10 * (k - 1)) * Math.Sin((k - 1.075) * 2 * Math.PI / 0.3));
                default:
                    return 1 - (1 - k) * (1 - k);
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.loops = loops;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween => t.SetLoops(loops);

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        // An independent tween runs on real time, whatever Time.timeScale is.
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.independent = isIndependentUpdate;
            return t;
        }
    }
}
