// Stand-in for DOTween (DG.Tweening): a small working replacement. Each tween moves its value from where
// it is when the tween starts to the end value, evenly over its duration, by the stand-in clock.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class Tween
    {
        internal object target;
        internal float duration, elapsed;
        internal Action begin, complete;
        internal Action<float> update;
        bool begun;

        // Advances by deltaTime; true once the tween has reached its end.
        internal virtual bool Step(float deltaTime)
        {
            if (!begun) { begun = true; begin(); }
            elapsed += deltaTime;
            // Progress is linear here, whereas DOTween eases with OutQuad unless told otherwise.
            float t = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
            update(t);
            if (t < 1) return false;
            complete?.Invoke();
            return true;
        }
    }

    public class Tweener : Tween { }

    public class Sequence : Tween
    {
        readonly Queue<Tween> queue = new Queue<Tween>();

        public Sequence Append(Tween t)
        {
            DOTween.tweens.Remove(t);
            queue.Enqueue(t);
            return this;
        }

        public Sequence Play() { return this; }

        internal override bool Step(float deltaTime)
        {
            while (queue.Count > 0 && queue.Peek().Step(deltaTime)) { queue.Dequeue(); deltaTime = 0; }
            return queue.Count == 0;
        }
    }

    public static class DOTween
    {
        internal static List<Tween> tweens = new List<Tween>();

        public static Sequence Sequence() { return Add(new Sequence()); }

        internal static T Add<T>(T t) where T : Tween { tweens.Add(t); return t; }

        internal static void Step(float deltaTime)
        {
            foreach (Tween t in tweens.ToArray()) if (tweens.Contains(t) && t.Step(deltaTime)) tweens.Remove(t);
        }

        internal static Tweener To(object target, Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration)
        {
            Vector3 start = default;
            return Add(new Tweener { target = target, duration = duration, begin = () => start = get(), update = t => set(start + (end - start) * t) });
        }

        internal static Tweener To(object target, Func<float> get, Action<float> set, float end, float duration)
        {
            float start = 0;
            return Add(new Tweener { target = target, duration = duration, begin = () => start = get(), update = t => set(start + (end - start) * t) });
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) { return DOTween.To(target, () => target.localScale, v => target.localScale = v, endValue, duration); }
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration) { return DOTween.To(target, () => target.localPosition, v => target.localPosition = v, endValue, duration); }
        /// <summary>
        /// Euler angles are interpolated directly here, whereas DOTween's default rotate mode takes
        /// the shortest way round.
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration) { return DOTween.To(target, () => target.eulerAngles, v => target.eulerAngles = v, endValue, duration); }
        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration) { return DOTween.To(target, () => target.color.a, a => target.color.a = a, endValue, duration); }
        public static Tweener DOFade(this AudioSource target, float endValue, float duration) { return DOTween.To(target, () => target.volume, v => target.volume = v, endValue, duration); }
        public static int DOKill(this Component target) { return DOTween.tweens.RemoveAll(t => t.target == target); }
        public static T OnComplete<T>(this T t, Action action) where T : Tween { t.complete = action; return t; }
    }
}
