// Replacement for the DOTween tweening library: the shortcut tweens that src/DoTweenEx.cs calls,
// each a tween of the real property over time.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        private static float Snap(float v, bool snapping)
        {
            return snapping ? (float)Math.Round(v) : v;
        }

        private static Vector3 Snap(Vector3 v, bool snapping)
        {
            return new Vector3(Snap(v.x, snapping), Snap(v.y, snapping), Snap(v.z, snapping));
        }

        private static Tweener On(Tweener t, object target)
        {
            t.target = target;
            return t;
        }

        // A tween of progress 0 to 1; begin captures the start when the tween starts.
        private static Tweener Progress(object target, float duration, Action begin, Action<float> apply)
        {
            Tweener t = DOTween.To(() => 0f, p => apply(p), 1f, duration);
            Action startup = t.startup;
            t.startup = () => { begin(); startup(); };
            return On(t, target);
        }

        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration, bool snapping = false)
        {
            return On(DOTween.To(() => t.position, v => t.position = Snap(v, snapping), endValue, duration), t);
        }

        // Tweens axis 0, 1 or 2 (x, y or z) of a vector property.
        private static Tweener Axis(Transform t, DOGetter<Vector3> get, DOSetter<Vector3> set, int axis, float endValue, float duration, bool snapping)
        {
            return On(DOTween.To(() => axis == 0 ? get().x : axis == 1 ? get().y : get().z, f =>
            {
                Vector3 v = get();
                f = Snap(f, snapping);
                set(new Vector3(axis == 0 ? f : v.x, axis == 1 ? f : v.y, axis == 2 ? f : v.z));
            }, endValue, duration), t);
        }

        public static Tweener DOMoveX(this Transform t, float endValue, float duration, bool snapping = false)
        {
            return Axis(t, () => t.position, v => t.position = v, 0, endValue, duration, snapping);
        }

        public static Tweener DOMoveY(this Transform t, float endValue, float duration, bool snapping = false)
        {
            return Axis(t, () => t.position, v => t.position = v, 1, endValue, duration, snapping);
        }

        public static Tweener DOMoveZ(this Transform t, float endValue, float duration, bool snapping = false)
        {
            return Axis(t, () => t.position, v => t.position = v, 2, endValue, duration, snapping);
        }

        public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration, bool snapping = false)
        {
            return On(DOTween.To(() => t.localPosition, v => t.localPosition = Snap(v, snapping), endValue, duration), t);
        }

        public static Tweener DOLocalMoveX(this Transform t, float endValue, float duration, bool snapping = false)
        {
            return Axis(t, () => t.localPosition, v => t.localPosition = v, 0, endValue, duration, snapping);
        }

        public static Tweener DOLocalMoveY(this Transform t, float endValue, float duration, bool snapping = false)
        {
            return Axis(t, () => t.localPosition, v => t.localPosition = v, 1, endValue, duration, snapping);
        }

        public static Tweener DOLocalMoveZ(this Transform t, float endValue, float duration, bool snapping = false)
        {
            return Axis(t, () => t.localPosition, v => t.localPosition = v, 2, endValue, duration, snapping);
        }

        // Moves to the end while jumping numJumps arcs of jumpPower height.
        private static Sequence Jump(Transform t, DOGetter<Vector3> get, DOSetter<Vector3> set, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping)
        {
            Vector3 start = Vector3.zero;
            Tweener arc = Progress(t, duration, () => start = get(), p =>
            {
                float height = jumpPower * (float)Math.Abs(Math.Sin(Math.PI * p * Math.Max(numJumps, 1)));
                set(Snap(Vector3.Lerp(start, endValue, p) + Vector3.up * height, snapping));
            });
            arc.ease = Ease.Linear;
            Sequence s = DOTween.Sequence().Append(arc);
            s.target = t;
            return s;
        }

        public static Sequence DOJump(this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            return Jump(t, () => t.position, v => t.position = v, endValue, jumpPower, numJumps, duration, snapping);
        }

        public static Sequence DOLocalJump(this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            return Jump(t, () => t.localPosition, v => t.localPosition = v, endValue, jumpPower, numJumps, duration, snapping);
        }

        // A Catmull-Rom curve from the current position through the points.
        public static Tweener DOPath(this Transform t, Vector3[] path, float duration, PathType pathType, PathMode pathMode, int resolution)
        {
            // pathType, pathMode and resolution are ignored: this stub always builds a Catmull-Rom
            // curve through the current position and the points, while DOTween with
            // PathType.Linear moves along straight segments.
            Vector3[] pts = new Vector3[path.Length + 1];
            return Progress(t, duration, () => { pts[0] = t.position; path.CopyTo(pts, 1); }, p =>
            {
                int segs = pts.Length - 1;
                if (segs < 1) { return; }
                float f = p * segs;
                int i = Math.Min((int)f, segs - 1);
                float u = f - i;
                Vector3 p0 = pts[Math.Max(i - 1, 0)], p1 = pts[i], p2 = pts[i + 1], p3 = pts[Math.Min(i + 2, segs)];
                t.position = 0.5f * (2 * p1 + (p2 - p0) * u + (2 * p0 - 5 * p1 + 4 * p2 - p3) * (u * u) + (3 * p1 - p0 - 3 * p2 + p3) * (u * u * u));
            });
        }

        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration)
        {
            return On(DOTween.To(() => t.localScale, v => t.localScale = v, endValue, duration), t);
        }

        public static Tweener DOScaleX(this Transform t, float endValue, float duration)
        {
            return Axis(t, () => t.localScale, v => t.localScale = v, 0, endValue, duration, false);
        }

        public static Tweener DOScaleY(this Transform t, float endValue, float duration)
        {
            return Axis(t, () => t.localScale, v => t.localScale = v, 1, endValue, duration, false);
        }

        public static Tweener DOScaleZ(this Transform t, float endValue, float duration)
        {
            return Axis(t, () => t.localScale, v => t.localScale = v, 2, endValue, duration, false);
        }

        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration)
        {
            return On(DOTween.To(() => t.eulerAngles, v => t.rotation = Quaternion.Euler(v), endValue, duration), t);
        }

        public static Tweener DOLocalRotate(this Transform t, Vector3 endValue, float duration)
        {
            return On(DOTween.To(() => t.localEulerAngles, v => t.localRotation = Quaternion.Euler(v), endValue, duration), t);
        }

        // Turns to look at towards; an axis constraint keeps the other axes as they were.
        public static Tweener DOLookAt(this Transform t, Vector3 towards, float duration, AxisConstraint axisConstraint = AxisConstraint.None, Vector3? up = null)
        {
            Quaternion from = Quaternion.identity, to = Quaternion.identity;
            return Progress(t, duration, () =>
            {
                from = t.rotation;
                Vector3 e = Quaternion.LookRotation(towards - t.position, up ?? Vector3.up).eulerAngles, s = from.eulerAngles;
                if (axisConstraint == AxisConstraint.X) { e = new Vector3(e.x, s.y, s.z); }
                if (axisConstraint == AxisConstraint.Y) { e = new Vector3(s.x, e.y, s.z); }
                if (axisConstraint == AxisConstraint.Z) { e = new Vector3(s.x, s.y, e.z); }
                to = Quaternion.Euler(e);
            }, p => t.rotation = Quaternion.Slerp(from, to, p));
        }

        // Offsets that change vibrato times a second, fading out if asked, back to the start at the end.
        private static Tweener Shake(object target, float duration, Vector3 strength, int vibrato, bool fadeOut, Action begin, Action<Vector3> apply)
        {
            Tweener t = Progress(target, duration, begin, p =>
            {
                int step = (int)(p * duration * Math.Max(vibrato, 1));
                System.Random rnd = new System.Random(step);
                float k = p >= 1 ? 0 : fadeOut ? 1 - p : 1;
                apply(Vector3.Scale(new Vector3((float)rnd.NextDouble() * 2 - 1, (float)rnd.NextDouble() * 2 - 1, (float)rnd.NextDouble() * 2 - 1), strength) * k);
            });
            t.ease = Ease.Linear;
            return t;
        }

        public static Tweener DOShakeRotation(this Transform t, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool fadeOut = true)
        {
            // randomness is ignored in this stub; in DOTween it sets how far each shake direction
            // may vary, and 0 shakes along one direction only.
            Quaternion start = Quaternion.identity;
            return Shake(t, duration, strength, vibrato, fadeOut, () => start = t.localRotation, v => t.localRotation = start * Quaternion.Euler(v));
        }

        public static Tweener DOShakePosition(this Camera c, float duration, float strength = 3, int vibrato = 10, float randomness = 90, bool fadeOut = true)
        {
            Transform t = c.transform;
            // randomness is ignored here too, unlike DOTween's camera shake.
            Vector3 start = Vector3.zero;
            return Shake(c, duration, Vector3.one * strength, vibrato, fadeOut, () => start = t.localPosition, v => t.localPosition = start + v);
        }

        public static Tweener DOShakeRotation(this Camera c, float duration, float strength = 90, int vibrato = 10, float randomness = 90, bool fadeOut = true)
        {
            return On(c.transform.DOShakeRotation(duration, Vector3.one * strength, vibrato, randomness, fadeOut), c);
        }

        public static Tweener DOAnchorPos(this RectTransform t, Vector2 endValue, float duration, bool snapping = false)
        {
            return On(DOTween.To(() => t.anchoredPosition, v => t.anchoredPosition = Snap(v, snapping), endValue, duration), t);
        }

        public static Tweener DOSizeDelta(this RectTransform t, Vector2 endValue, float duration, bool snapping = false)
        {
            return On(DOTween.To(() => t.sizeDelta, v => t.sizeDelta = Snap(v, snapping), endValue, duration), t);
        }

        private static Color Alpha(Color c, float a)
        {
            return new Color(c.r, c.g, c.b, a);
        }

        public static Tweener DOFade(this SpriteRenderer r, float endValue, float duration)
        {
            return On(DOTween.To(() => r.color.a, a => r.color = Alpha(r.color, a), endValue, duration), r);
        }

        public static Tweener DOFade(this Graphic g, float endValue, float duration)
        {
            return On(DOTween.To(() => g.color.a, a => g.color = Alpha(g.color, a), endValue, duration), g);
        }

        public static Tweener DOFade(this CanvasGroup g, float endValue, float duration)
        {
            return On(DOTween.To(() => g.alpha, a => g.alpha = a, endValue, duration), g);
        }

        public static Tweener DOFade(this Material m, float endValue, string property, float duration)
        {
            return On(DOTween.To(() => m.GetColor(property).a, a => m.SetColor(property, Alpha(m.GetColor(property), a)), endValue, duration), m);
        }

        // Reveals the text a character at a time.
        public static Tweener DOText(this Text text, string endValue, float duration)
        {
            Tweener t = Progress(text, duration, () => { }, p => text.text = endValue.Substring(0, (int)Math.Round(endValue.Length * Mathf.Clamp01(p))));
            t.ease = Ease.Linear;
            return t;
        }

        // Completes every tween whose target is this transform.
        public static int DOComplete(this Transform t)
        {
            int n = 0;
            foreach (Tween tw in DOTween.tweens.ToArray())
            {
                if (!tw.Has(t) || tw.loops < 0) { continue; }
                tw.Goto(tw.FullDuration);
                if (tw.autoKill) { tw.Kill(); }
                n++;
            }
            return n;
        }
    }
}
