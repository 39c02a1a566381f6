// Stand-in for DOTween (DG.Tweening): tweens, sequences and their settings, run each frame by a hidden [DOTween] object on the engine stand-in.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening.Core.Easing
{
    // Namespace imported by callers; no type of it is used.
    internal static class EaseFunctions { }
}

namespace DG.Tweening
{
    using DG.Tweening.Core;

    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);

    /// <summary>
    /// This stub defines only four of DOTween's Ease values, while DOTween itself has many more.
    /// </summary>
    public enum Ease { Unset, Linear, InQuad, OutQuad }
    public enum PathType { Linear, CatmullRom }
    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }

    public static class DOTween
    {
        static readonly List<Tween> s_Tweens = new List<Tween>();
        static DOTweenComponent s_Host;

        public static Sequence Sequence() { return Add(new Sequence()); }

        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            int start = 0;
            return Add(new Tweener(null, duration, () => start = getter(), f => setter((int)Math.Round(start + (endValue - start) * f))));
        }

        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            Color s = default(Color), e = endValue;
            return Add(new Tweener(null, duration, () => s = getter(),
                f => setter(new Color(s.r + (e.r - s.r) * f, s.g + (e.g - s.g) * f, s.b + (e.b - s.b) * f, s.a + (e.a - s.a) * f))));
        }

        // Registers a new tween to play from the next frame; the updater object is made again after EngineHost.Reset.
        internal static T Add<T>(T t) where T : Tween
        {
            if (!s_Host)
            {
                s_Tweens.Clear();
                GameObject go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_Host = go.AddComponent<DOTweenComponent>();
            }
            s_Tweens.Add(t);
            return t;
        }

        internal static void Remove(Tween t) { s_Tweens.Remove(t); }

        internal static int KillTarget(object target, bool complete)
        {
            int n = 0;
            foreach (Tween t in s_Tweens.ToArray()) if (t.m_Target == target && !t.m_Killed) { t.Kill(complete); n++; }
            return n;
        }

        internal static void Update(float dt, float unscaledDt)
        {
            foreach (Tween t in s_Tweens.ToArray())
                if (t.Step(t.m_IgnoreTimeScale ? unscaledDt : dt)) s_Tweens.Remove(t);
        }
    }

    public class DOTweenComponent : MonoBehaviour
    {
        /// <summary>
        /// Every tween here advances in Update, using unscaledDeltaTime when it ignores time scale;
        /// DOTween also offers late, fixed and manual update types, which this stub lacks.
        /// </summary>
        void Update() { DOTween.Update(Time.deltaTime, Time.unscaledDeltaTime); }
    }

    public static class DOVirtual
    {
        public static Tween DelayedCall(float delay, TweenCallback callback, bool ignoreTimeScale = true)
        {
            Sequence s = DOTween.Sequence();
            s.AppendInterval(delay);
            s.m_OnComplete = callback;
            s.m_IgnoreTimeScale = ignoreTimeScale;
            return s;
        }
    }
}
