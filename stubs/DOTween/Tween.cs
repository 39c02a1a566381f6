// Stand-in for DOTween's Tween, Tweener and Sequence, with the settings and shortcut extensions callers use.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public abstract class Tween
    {
        internal object m_Target;
        internal float m_Duration, m_Delay, m_Elapsed;
        internal int m_Loops = 1;
        internal Ease m_Ease = Ease.OutQuad;
        internal TweenCallback m_OnComplete;
        internal bool m_Killed, m_Started, m_Completed, m_IgnoreTimeScale;

        public void Kill(bool complete = false)
        {
            if (m_Killed) return;
            if (complete && !m_Completed) Finish();
            m_Killed = true;
            DOTween.Remove(this);
        }

        // Advances by dt; true once the tween is over (completed or killed).
        internal bool Step(float dt)
        {
            if (m_Killed) return true;
            if (m_Target is UnityEngine.Object o && !o) { m_Killed = true; return true; }
            m_Elapsed += dt;
            float t = m_Elapsed - m_Delay;
            if (t < 0f) return false;
            if (!m_Started) { m_Started = true; Begin(); }
            if (m_Loops >= 0 && t >= m_Duration * m_Loops) { Finish(); return true; }
            // Each loop restarts from the beginning here; DOTween's Yoyo and Incremental loop
            // types do not exist in this stub.
            Goto(m_Duration > 0f ? t % m_Duration : 0f);
            return false;
        }

        internal void Finish()
        {
            if (!m_Started) { m_Started = true; Begin(); }
            Goto(m_Duration);
            m_Completed = true;
            if (m_OnComplete != null) m_OnComplete();
        }

        internal virtual void Begin() { }
        internal abstract void Goto(float time);

        internal float Eased(float time)
        {
            float f = m_Duration > 0f ? Mathf.Clamp01(time / m_Duration) : 1f;
            switch (m_Ease)
            {
                case Ease.Linear: return f;
                case Ease.InQuad: return f * f;
                default: return -f * (f - 2f);
            }
        }
    }

    public class Tweener : Tween
    {
        readonly Action m_Begin;
        readonly Action<float> m_Set;

        internal Tweener(object target, float duration, Action begin, Action<float> set)
        {
            m_Target = target; m_Duration = duration; m_Begin = begin; m_Set = set;
        }

        internal override void Begin() { m_Begin(); }
        internal override void Goto(float time) { m_Set(Eased(time)); }
    }

    public class Sequence : Tween
    {
        readonly List<KeyValuePair<float, Tween>> m_Items = new List<KeyValuePair<float, Tween>>();
        readonly List<KeyValuePair<float, TweenCallback>> m_Callbacks = new List<KeyValuePair<float, TweenCallback>>();
        float m_Position = -1f;

        internal Sequence() { m_Ease = Ease.Linear; }

        public Sequence Append(Tween t) { return Insert(m_Duration, t); }
        public Sequence AppendInterval(float interval) { m_Duration += interval; return this; }
        public Sequence AppendCallback(TweenCallback callback) { m_Callbacks.Add(new KeyValuePair<float, TweenCallback>(m_Duration, callback)); return this; }

        public Sequence Insert(float atPosition, Tween t)
        {
            DOTween.Remove(t);
            m_Items.Add(new KeyValuePair<float, Tween>(atPosition, t));
            m_Duration = Mathf.Max(m_Duration, atPosition + t.m_Delay + t.m_Duration * Mathf.Max(t.m_Loops, 1));
            return this;
        }

        // Plays the nested tweens and callbacks the sequence time has reached (forward only).
        internal override void Goto(float time)
        {
            foreach (KeyValuePair<float, Tween> p in m_Items)
            {
                Tween t = p.Value;
                if (t.m_Killed || t.m_Completed || time < p.Key) continue;
                t.m_Elapsed = 0f;
                t.Step(time - p.Key);
                if (time >= m_Duration && !t.m_Completed && !t.m_Killed) t.Finish();
            }
            foreach (KeyValuePair<float, TweenCallback> c in m_Callbacks)
                if (c.Key > m_Position && c.Key <= time) c.Value();
            m_Position = time;
        }

        internal override void Begin() { m_Position = -1f; }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.m_Ease = ease; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.m_Delay = delay; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.m_Loops = loops; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.m_OnComplete = action; return t; }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 s = Vector3.zero;
            return DOTween.Add(new Tweener(target, duration, () => s = target.localScale, f => target.localScale = s + (endValue - s) * f));
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 s = Vector3.zero;
            return DOTween.Add(new Tweener(target, duration, () => s = target.localPosition, f => target.localPosition = s + (endValue - s) * f));
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            float s = 0f;
            return DOTween.Add(new Tweener(target, duration, () => s = target.localPosition.x, f =>
            {
                Vector3 p = target.localPosition;
                target.localPosition = new Vector3(s + (endValue - s) * f, p.y, p.z);
            }));
        }

        // Moves the world position through the waypoints (Catmull-Rom from the start position when asked).
        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType, PathMode pathMode, int resolution)
        {
            Vector3[] pts = null;
            // pathMode and resolution are ignored in this stub, whereas DOTween uses resolution
            // for how finely a curved path is sampled.
            return DOTween.Add(new Tweener(target, duration, () =>
            {
                pts = new Vector3[path.Length + 1];
                pts[0] = target.position;
                Array.Copy(path, 0, pts, 1, path.Length);
            }, f => target.position = PathPoint(pts, f, pathType == PathType.CatmullRom)));
        }

        static Vector3 PathPoint(Vector3[] p, float f, bool curved)
        {
            int segs = p.Length - 1;
            if (segs < 1) return p[0];
            float x = Mathf.Clamp(f * segs, 0f, segs);
            int i = Math.Min((int)x, segs - 1);
            float t = x - i;
            Vector3 p1 = p[i], p2 = p[i + 1];
            if (!curved) return p1 + (p2 - p1) * t;
            Vector3 p0 = i > 0 ? p[i - 1] : p1, p3 = i + 2 < p.Length ? p[i + 2] : p2;
            float t2 = t * t, t3 = t2 * t;
            return 0.5f * (2f * p1 + (p2 - p0) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * t2 + (3f * p1 - p0 - 3f * p2 + p3) * t3);
        }

        // Shakes the local position by up to strength, back at the start when done.
        public static Tweener DOShakePosition(this Transform target, float duration, float strength, int vibrato, float randomness, bool snapping, bool fadeOut)
        {
            Vector3 s = Vector3.zero;
            return DOTween.Add(new Tweener(target, duration, () => s = target.localPosition, f =>
            {
                // vibrato and randomness are ignored here, and each frame takes a fresh uniform
                // random offset; DOTween uses vibrato for how many shakes happen and randomness
                // for how much their directions vary.
                float k = f >= 1f ? 0f : strength * (fadeOut ? 1f - f : 1f);
                Vector3 v = new Vector3(UnityEngine.Random.Range(-k, k), UnityEngine.Random.Range(-k, k), UnityEngine.Random.Range(-k, k));
                if (snapping) v = new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z));
                target.localPosition = s + v;
            }).SetEase(Ease.Linear));
        }

        public static int DOKill(this Component target, bool complete = false) { return DOTween.KillTarget(target, complete); }
    }
}
