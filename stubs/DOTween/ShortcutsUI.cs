// Stand-in for DOTween's UI shortcut extensions: a canvas group's fade and a text typed out over time.
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensionsUI
    {
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) =>
            DOTween.Make(target, () => target.alpha, a => target.alpha = a, endValue, duration, ShortcutExtensions.Lerp);

        // Shows the first part of the new text, growing with the tween; with rich text a markup tag comes whole and counts for nothing.
        public static Tweener DOText(this Text target, string endValue, float duration, bool richTextEnabled = true) =>
            DOTween.Make(target, () => 0f, n => target.text = Typed(endValue, (int)System.Math.Round(n), richTextEnabled, true), Visible(endValue, richTextEnabled), duration, ShortcutExtensions.Lerp)
                .SetEase(Ease.Linear);

        static float Visible(string s, bool rich) => Typed(s, int.MaxValue, rich, false).Length;

        static string Typed(string s, int count, bool rich, bool tags)
        {
            var sb = new StringBuilder();
            int shown = 0;
            for (int i = 0; i < s.Length; i++)
            {
                int close = rich && s[i] == '<' ? s.IndexOf('>', i) : -1;
                if (close > 0)
                {
                    if (tags)
                    {
                        sb.Append(s, i, close - i + 1);
                    }
                    i = close;
                }
                else if (shown++ < count)
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }
    }
}
