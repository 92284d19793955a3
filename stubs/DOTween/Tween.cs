// Replacement for the DOTween tweening library: tweens, sequences, their settings and the hidden
// behaviour that advances them each frame of the engine's loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public enum LoopType { Restart = 0, Yoyo = 1, Incremental = 2 }

    public enum AxisConstraint { None = 0, X = 2, Y = 4, Z = 8, W = 16 }

    public enum PathType { CatmullRom }

    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }

    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc,
        InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce,
        Flash, InFlash, OutFlash, InOutFlash,
    }

    public abstract class Tween
    {
        public object target;
        public TweenCallback onComplete;
        public TweenCallback onUpdate;
        public TweenCallback onStepComplete;

        internal float duration;
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal bool isRelative;
        internal bool autoKill = true;
        internal bool unscaled;
        internal bool killed;
        internal bool complete;
        internal bool started;
        internal float position;
        internal int completedLoops;
        internal int createdFrame = Time.frameCount;

        internal float FullDuration { get { return delay + (loops < 0 ? float.PositiveInfinity : Duration * loops); } }

        internal virtual float Duration { get { return duration; } }

        internal abstract void Startup();

        // Sets the tween to eased progress t of its loop number loop.
        internal abstract void Apply(float t, int loop);

        internal abstract bool Has(object target);

        // Moves the tween to the given time from its start, delay and loops included; outer is the
        // loop number of an incremental sequence that holds it.
        internal void Goto(float to, int outer = 0)
        {
            position = Math.Min(to, FullDuration);
            float local = position - delay;
            if (local < 0) { return; }
            if (!started) { started = true; Startup(); }
            float dur = Duration;
            bool done = loops >= 0 && local >= dur * loops;
            int loop = done ? Math.Max(loops - 1, 0) : dur > 0 ? (int)(local / dur) : 0;
            float t = done || dur <= 0 ? 1 : (local - loop * dur) / dur;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) { t = 1 - t; }
            Apply(Easing.Evaluate(ease, t), (loopType == LoopType.Incremental ? loop : 0) + outer);
            onUpdate?.Invoke();
            int passed = done ? loops : loop;
            if (passed > completedLoops) { completedLoops = passed; onStepComplete?.Invoke(); }
            if (passed < completedLoops) { completedLoops = passed; }
            if (done && !complete) { complete = true; onComplete?.Invoke(); }
            if (!done) { complete = false; }
        }

        public bool IsPlaying()
        {
            return !killed && !complete;
        }

        /// <summary>
        /// The complete argument is ignored here, so the tween just stops where it is and
        /// onComplete does not fire, unlike DOTween, where Kill(true) first sends the tween to its
        /// end values and completes it.
        /// </summary>
        public void Kill(bool complete = false)
        {
            if (killed) { return; }
            killed = true;
            DOTween.tweens.Remove(this);
        }
    }

    public class Tweener : Tween
    {
        internal Action startup;
        internal Action<float, int> apply;

        internal override void Startup() { startup(); }
        internal override void Apply(float t, int loop) { apply(t, loop); }
        internal override bool Has(object t) { return target == t; }
    }

    public sealed class Sequence : Tween
    {
        private readonly List<Tween> children = new List<Tween>();

        internal Sequence()
        {
            ease = Ease.Linear;
        }

        internal override float Duration
        {
            get
            {
                float d = 0;
                foreach (Tween c in children) { d += c.FullDuration; }
                return d;
            }
        }

        public Sequence Append(Tween t)
        {
            DOTween.tweens.Remove(t);
            children.Add(t);
            return this;
        }

        internal override void Startup()
        {
            // Unlike DOTween, where SetRelative has no effect on a Sequence, here a relative
            // sequence marks every appended tween as relative when it starts up.
            if (!isRelative) { return; }
            foreach (Tween c in children) { c.isRelative = true; }
        }

        // Appended tweens run one after another; one not reached yet is left untouched.
        internal override void Apply(float t, int loop)
        {
            float at = t * Duration, start = 0;
            foreach (Tween c in children)
            {
                if (at >= start || c.started) { c.Goto(Math.Max(at - start, 0), loop); }
                start += c.FullDuration;
            }
        }

        internal override bool Has(object t)
        {
            return target == t || children.Exists(c => c.Has(t));
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();
        private static DOTweenComponent component;

        public static Sequence Sequence()
        {
            return Add(new Sequence());
        }

        internal static T Add<T>(T t) where T : Tween
        {
            if (component == null)
            {
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                component = go.AddComponent<DOTweenComponent>();
            }
            tweens.Add(t);
            return t;
        }

        internal static Tweener Make<T>(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, T> lerp, Func<T, T, T> add)
        {
            Tweener tw = new Tweener { duration = duration };
            T start = default(T), end = endValue;
            tw.startup = () =>
            {
                start = getter();
                end = tw.isRelative ? add(start, endValue) : endValue;
            };
            tw.apply = (t, loop) => setter(lerp(lerp(start, end, loop), lerp(start, end, loop + 1), t));
            return Add(tw);
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Make(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b);
        }

        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return Make(getter, setter, endValue, duration, (a, b, t) => (int)Math.Round(a + (b - a) * t), (a, b) => a + b);
        }

        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return Make(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b);
        }

        /// <summary>
        /// This overload is internal in this stub, unlike DOTween, where the Vector3 overload of To
        /// is public like the others.
        /// </summary>
        internal static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Make(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b);
        }

        // A tween starts on the frame after it is made, so that settings chained in the same frame apply.
        // A tween that throws is logged and killed; the others go on.
        internal static void Update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (t.killed || t.complete || t.createdFrame >= Time.frameCount) { continue; }
                try
                {
                    t.Goto(t.position + (t.unscaled ? Time.unscaledDeltaTime : Time.deltaTime));
                }
                catch (Exception e)
                {
                    Debug.LogError(e.ToString());
                    t.Kill();
                }
                if (t.complete && t.autoKill) { t.Kill(); }
            }
        }
    }

    internal class DOTweenComponent : MonoBehaviour
    {
        private void Update()
        {
            DOTween.Update();
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.unscaled = isIndependentUpdate;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetRelative<T>(this T t) where T : Tween
        {
            t.isRelative = true;
            return t;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onStepComplete = action;
            return t;
        }
    }

    // The ease equations; one not computed here falls back to OutQuad, the default.
    internal static class Easing
    {
        internal static float Evaluate(Ease ease, float t)
        {
            const double c1 = 1.70158, c2 = c1 * 1.525, c3 = c1 + 1, c4 = 2 * Math.PI / 3, c5 = 2 * Math.PI / 4.5;
            double x = t;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return (float)(1 - Math.Cos(x * Math.PI / 2));
                case Ease.OutSine: return (float)Math.Sin(x * Math.PI / 2);
                case Ease.InOutSine: return (float)(-(Math.Cos(Math.PI * x) - 1) / 2);
                case Ease.InQuad: return (float)(x * x);
                case Ease.InOutQuad: return (float)(x < 0.5 ? 2 * x * x : 1 - Math.Pow(-2 * x + 2, 2) / 2);
                case Ease.InCubic: return (float)(x * x * x);
                case Ease.OutCubic: return (float)(1 - Math.Pow(1 - x, 3));
                case Ease.InOutCubic: return (float)(x < 0.5 ? 4 * x * x * x : 1 - Math.Pow(-2 * x + 2, 3) / 2);
                case Ease.InQuart: return (float)Math.Pow(x, 4);
                case Ease.OutQuart: return (float)(1 - Math.Pow(1 - x, 4));
                case Ease.InOutQuart: return (float)(x < 0.5 ? 8 * Math.Pow(x, 4) : 1 - Math.Pow(-2 * x + 2, 4) / 2);
                case Ease.InQuint: return (float)Math.Pow(x, 5);
                case Ease.OutQuint: return (float)(1 - Math.Pow(1 - x, 5));
                case Ease.InOutQuint: return (float)(x < 0.5 ? 16 * Math.Pow(x, 5) : 1 - Math.Pow(-2 * x + 2, 5) / 2);
                case Ease.InExpo: return x == 0 ? 0 : (float)Math.Pow(2, 10 * x - 10);
                case Ease.OutExpo: return x == 1 ? 1 : (float)(1 - Math.Pow(2, -10 * x));
                case Ease.InOutExpo: return x == 0 || x == 1 ? t : (float)(x < 0.5 ? Math.Pow(2, 20 * x - 10) / 2 : (2 - Math.Pow(2, -20 * x + 10)) / 2);
                case Ease.InCirc: return (float)(1 - Math.Sqrt(1 - x * x));
                case Ease.OutCirc: return (float)Math.Sqrt(1 - Math.Pow(x - 1, 2));
                case Ease.InOutCirc: return (float)(x < 0.5 ? (1 - Math.Sqrt(1 - 4 * x * x)) / 2 : (Math.Sqrt(1 - Math.Pow(-2 * x + 2, 2)) + 1) / 2);
                case Ease.InElastic: return x == 0 || x == 1 ? t : (float)(-Math.Pow(2, 10 * x - 10) * Math.Sin((x * 10 - 10.75) * c4));
                case Ease.OutElastic: return x == 0 || x == 1 ? t : (float)(Math.Pow(2, -10 * x) * Math.Sin((x * 10 - 0.75) * c4) + 1);
                case Ease.InOutElastic:
                    if (x == 0 || x == 1) { return t; }
                    return (float)(x < 0.5 ? -(Math.Pow(2, 20 * x - 10) * Math.Sin((20 * x - 11.125) * c5)) / 2 : Math.Pow(2, -20 * x + 10) * Math.Sin((20 * x - 11.125) * c5) / 2 + 1);
                case Ease.InBack: return (float)(c3 * x * x * x - c1 * x * x);
                case Ease.OutBack: return (float)(1 + c3 * Math.Pow(x - 1, 3) + c1 * Math.Pow(x - 1, 2));
                case Ease.InOutBack:
                    return (float)(x < 0.5 ? Math.Pow(2 * x, 2) * ((c2 + 1) * 2 * x - c2) / 2 : (Math.Pow(2 * x - 2, 2) * ((c2 + 1) * (x * 2 - 2) + c2) + 2) / 2);
                case Ease.InBounce: return 1 - Bounce(1 - x);
                case Ease.OutBounce: return Bounce(x);
                case Ease.InOutBounce: return (float)(x < 0.5 ? (1 - Bounce(1 - 2 * x)) / 2 : (1 + Bounce(2 * x - 1)) / 2);
                // Flash, InFlash, OutFlash and InOutFlash land here and get the OutQuad curve,
                // unlike DOTween, which has its own flash curves for them.
                default: return (float)(1 - (1 - x) * (1 - x));
            }
        }

        private static float Bounce(double x)
        {
            const double n1 = 7.5625, d1 = 2.75;
            if (x < 1 / d1) { return (float)(n1 * x * x); }
            if (x < 2 / d1) { return (float)(n1 * (x -= 1.5 / d1) * x + 0.75); }
            if (x < 2.5 / d1) { return (float)(n1 * (x -= 2.25 / d1) * x + 0.9375); }
            return (float)(n1 * (x -= 2.625 / d1) * x + 0.984375);
        }
    }
}
