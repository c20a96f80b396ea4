// Stand-in for DOTween's shortcut and settings extensions (DG.Tweening): the DO... tweens and their settings.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.m_ease = ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.m_delay = delay;
            return t;
        }

        /// <summary>
        /// -1 loops forever.
        /// </summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            t.m_loops = loops == 0 ? 1 : loops;
            t.m_loopType = loopType;
            return t;
        }

        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
        {
            t.m_onStart = action;
            return t;
        }

        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.m_onStepComplete = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.m_onComplete = action;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t)
        {
            s.AppendAt(t);
            return s;
        }

        /// <summary>
        /// Starts t where the last appended tween or interval started.
        /// </summary>
        public static Sequence Join(this Sequence s, Tween t)
        {
            s.JoinAt(t);
            return s;
        }

        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            s.AddInterval(interval);
            return s;
        }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            Tweener t = new Tweener(0f, null);
            t.m_onComplete = callback;
            s.Insert(s.m_duration, t);
            return s;
        }
    }

    public static class ShortcutExtensions
    {
        internal static Tweener To(float duration, Func<Action<float>> setup)
        {
            Tweener t = new Tweener(duration, setup);
            DOTween.Add(t);
            return t;
        }

        internal static float Lerp(float a, float b, float p, bool snapping)
        {
            float v = a + (b - a) * p;
            return snapping ? (float)Math.Round(v) : v;
        }

        internal static Vector3 Lerp(Vector3 a, Vector3 b, float p, bool snapping)
        {
            return new Vector3(Lerp(a.x, b.x, p, snapping), Lerp(a.y, b.y, p, snapping), Lerp(a.z, b.z, p, snapping));
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return To(duration, () => { Vector3 from = target.position; return p => target.position = Lerp(from, endValue, p, snapping); });
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return To(duration, () =>
            {
                float from = target.position.x;
                return p => { Vector3 v = target.position; v.x = Lerp(from, endValue, p, snapping); target.position = v; };
            });
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return To(duration, () => { Vector3 from = target.localPosition; return p => target.localPosition = Lerp(from, endValue, p, snapping); });
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return To(duration, () =>
            {
                float from = target.localPosition.x;
                return p => { Vector3 v = target.localPosition; v.x = Lerp(from, endValue, p, snapping); target.localPosition = v; };
            });
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return To(duration, () =>
            {
                float from = target.localPosition.y;
                return p => { Vector3 v = target.localPosition; v.y = Lerp(from, endValue, p, snapping); target.localPosition = v; };
            });
        }

        /// <summary>
        /// Each angle turns the short way round to its end value.
        /// </summary>
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            return To(duration, () =>
            {
                Vector3 from = target.localEulerAngles;
                Vector3 to = from + new Vector3(Mathf.DeltaAngle(from.x, endValue.x), Mathf.DeltaAngle(from.y, endValue.y), Mathf.DeltaAngle(from.z, endValue.z));
                return p => target.localEulerAngles = Lerp(from, to, p, false);
            });
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return To(duration, () => { Vector3 from = target.localScale; return p => target.localScale = Lerp(from, endValue, p, false); });
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            return To(duration, () =>
            {
                float from = target.localScale.x;
                return p => { Vector3 v = target.localScale; v.x = Lerp(from, endValue, p, false); target.localScale = v; };
            });
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            return To(duration, () =>
            {
                float from = target.localScale.y;
                return p => { Vector3 v = target.localScale; v.y = Lerp(from, endValue, p, false); target.localScale = v; };
            });
        }
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        {
            return ShortcutExtensions.To(duration, () => { Color from = target.color; return p => target.color = from + (endValue - from) * p; });
        }

        public static Tweener DOColor(this Outline target, Color endValue, float duration)
        {
            return ShortcutExtensions.To(duration, () => { Color from = target.effectColor; return p => target.effectColor = from + (endValue - from) * p; });
        }

        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return ShortcutExtensions.To(duration, () =>
            {
                float from = target.color.a;
                return p => { Color c = target.color; c.a = ShortcutExtensions.Lerp(from, endValue, p, false); target.color = c; };
            });
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return ShortcutExtensions.To(duration, () => { float from = target.alpha; return p => target.alpha = ShortcutExtensions.Lerp(from, endValue, p, false); });
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return ShortcutExtensions.To(duration, () =>
            {
                float from = target.anchoredPosition.x;
                return p => { Vector2 v = target.anchoredPosition; v.x = ShortcutExtensions.Lerp(from, endValue, p, snapping); target.anchoredPosition = v; };
            });
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return ShortcutExtensions.To(duration, () =>
            {
                float from = target.anchoredPosition.y;
                return p => { Vector2 v = target.anchoredPosition; v.y = ShortcutExtensions.Lerp(from, endValue, p, snapping); target.anchoredPosition = v; };
            });
        }
    }
}
