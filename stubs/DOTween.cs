// Replacement for DOTween: the members this project calls, tweening for real on the frames of
// the Unity engine stand-in.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum Ease { OutQuad, InCubic, OutSine }

    public class Tween
    {
        internal float duration, elapsed;
        internal Action<float> apply;
        internal Action complete;
        Ease ease = Ease.OutQuad;

        public Tween SetEase(Ease ease) { this.ease = ease; return this; }
        public Tween OnComplete(Action action) { complete = action; return this; }
        public void Kill() { DOTween.running.Remove(this); }

        /// <summary>Moves on by deltaTime; true once the end is reached and the callbacks have run.</summary>
        internal virtual bool Step(float deltaTime)
        {
            elapsed = Math.Min(elapsed + deltaTime, duration);
            float t = duration > 0 ? elapsed / duration : 1;
            apply(ease == Ease.InCubic ? t * t * t : ease == Ease.OutSine ? (float)Math.Sin(t * Math.PI / 2) : 1 - (1 - t) * (1 - t));
            if (elapsed < duration) return false;
            complete?.Invoke();
            return true;
        }
    }

    /// <summary>Joined tweens play together; the callbacks run once all of them have ended.</summary>
    public class Sequence : Tween
    {
        readonly List<Tween> tweens = new List<Tween>();

        public Sequence Join(Tween tween)
        {
            DOTween.running.Remove(tween);
            tweens.Add(tween);
            return this;
        }

        public Sequence AppendCallback(Action callback) { complete += callback; return this; }

        internal override bool Step(float deltaTime)
        {
            tweens.RemoveAll(t => t.Step(deltaTime));
            if (tweens.Count > 0) return false;
            complete?.Invoke();
            return true;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> running = new List<Tween>();
        static Runner runner;

        public static Sequence Sequence() { return Add(new Sequence()); }

        internal static T Add<T>(T tween) where T : Tween
        {
            if (!runner)
            {
                running.Clear();
                runner = new GameObject("[DOTween]").AddComponent<Runner>();
            }
            running.Add(tween);
            return tween;
        }

        internal static Tween To(Func<Vector3> getter, Action<Vector3> setter, Vector3 end, float duration)
        {
            Vector3 start = getter();
            return Add(new Tween { duration = duration, apply = t => setter(start + (end - start) * t) });
        }

        class Runner : MonoBehaviour
        {
            void Update()
            {
                foreach (Tween tween in running.ToArray())
                    if (running.Contains(tween) && tween.Step(Time.deltaTime))
                        running.Remove(tween);
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOScale(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localScale, v => target.localScale = v, Vector3.one * endValue, duration);
        }

        public static Tween DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.localPosition, v => target.localPosition = snapping ? new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z)) : v, endValue, duration);
        }

        public static Tween DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(() => target.localRotation.eulerAngles, v => target.localRotation = Quaternion.Euler(v), endValue, duration);
        }

        public static Tween DOFade(this Image target, float endValue, float duration)
        {
            return DOTween.To(() => new Vector3(target.color.a, 0, 0), v => target.color = new Color(target.color.r, target.color.g, target.color.b, v.x), new Vector3(endValue, 0, 0), duration);
        }
    }
}
