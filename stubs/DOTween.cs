// Stand-in for DOTween (DG.Tweening): a small working replacement. Tweens run over game time, from
// the value at the call to the target, with OutQuad or OutBounce; the engine stand-in advances them
// each frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Only these two eases exist, and Eased treats any ease other than OutQuad as OutBounce;
    /// DOTween itself has many more.
    /// </summary>
    public enum Ease
    {
        OutQuad,
        OutBounce
    }

    public enum RotateMode
    {
        Fast
    }

    /// <summary>
    /// Only SetEase is offered here: these tweens take no delays, loops or callbacks such as
    /// OnComplete, unlike DOTween's Tweener.
    /// </summary>
    public class Tweener
    {
        internal UnityEngine.Object target;
        internal Action<float> apply;
        internal float duration;
        internal float elapsed;
        internal Ease ease = Ease.OutQuad;
        internal bool killed;

        public Tweener SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        internal float Eased(float t)
        {
            if (ease == Ease.OutQuad)
            {
                return 1 - (1 - t) * (1 - t);
            }
            if (t < 1 / 2.75f)
            {
                return 7.5625f * t * t;
            }
            if (t < 2 / 2.75f)
            {
                t -= 1.5f / 2.75f;
                return 7.5625f * t * t + 0.75f;
            }
            if (t < 2.5f / 2.75f)
            {
                t -= 2.25f / 2.75f;
                return 7.5625f * t * t + 0.9375f;
            }
            t -= 2.625f / 2.75f;
            return 7.5625f * t * t + 0.984375f;
        }
    }

    public static class ShortcutExtensions
    {
        internal static List<Tweener> tweens = new List<Tweener>();

        static Tweener Add(UnityEngine.Object target, float duration, Action<float> apply)
        {
            var tween = new Tweener { target = target, duration = duration, apply = apply };
            tweens.Add(tween);
            return tween;
        }

        static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return a + (b - a) * t;
        }

        internal static void Advance(float deltaTime)
        {
            foreach (Tweener tween in tweens.ToList())
            {
                if (tween.killed || tween.target == null)
                {
                    tweens.Remove(tween);
                    continue;
                }
                tween.elapsed += deltaTime;
                float t = tween.duration <= 0 ? 1 : Math.Min(1, tween.elapsed / tween.duration);
                tween.apply(t >= 1 ? 1 : tween.Eased(t));
                if (t >= 1)
                {
                    tweens.Remove(tween);
                }
            }
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = target.localScale;
            return Add(target, duration, t => target.localScale = Lerp(from, endValue, t));
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(Vector3.one * endValue, duration);
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            float from = target.localScale.x;
            return Add(target, duration, t => target.localScale = new Vector3(from + (endValue - from) * t, target.localScale.y, target.localScale.z));
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = target.position;
            return Add(target, duration, t => target.position = Lerp(from, endValue, t));
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            float from = target.localPosition.x;
            return Add(target, duration, t => target.localPosition = new Vector3(from + (endValue - from) * t, target.localPosition.y, target.localPosition.z));
        }

        /// <summary>Each angle turns the short way round.</summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode)
        {
            Vector3 from = target.eulerAngles;
            Vector3 turn = endValue - from;
            turn = new Vector3(Shortest(turn.x), Shortest(turn.y), Shortest(turn.z));
            return Add(target, duration, t => target.eulerAngles = t >= 1 ? endValue : from + turn * t);
        }

        static float Shortest(float angle)
        {
            angle %= 360f;
            return angle > 180f ? angle - 360f : angle < -180f ? angle + 360f : angle;
        }

        /// <summary>Stops the transform's tweens where they are.</summary>
        public static void DOKill(this Transform target)
        {
            foreach (Tweener tween in tweens.Where(w => ReferenceEquals(w.target, target)))
            {
                tween.killed = true;
            }
        }

        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            float from = target.color.a;
            return Add(target, duration, t => target.color = new Color(target.color.r, target.color.g, target.color.b, from + (endValue - from) * t));
        }

        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            Color from = target.color;
            return Add(target, duration, t => target.color = new Color(from.r + (endValue.r - from.r) * t, from.g + (endValue.g - from.g) * t, from.b + (endValue.b - from.b) * t, from.a + (endValue.a - from.a) * t));
        }
    }
}
