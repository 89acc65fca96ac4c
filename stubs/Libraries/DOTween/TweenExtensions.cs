// Stand-in for DOTween's TweenSettingsExtensions and TweenExtensions: chained settings and control of a tween.
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            return t;
        }

        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween
        {
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.loops = loops;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            return t;
        }

        /// <summary>Runs the callback now if the tween has already ended, else when it ends.</summary>
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            if (t.isComplete)
            {
                DOTween.RunComplete(t, action);
            }
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t)
        {
            return s;
        }

        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            return s;
        }

        public static Sequence PrependInterval(this Sequence s, float interval)
        {
            return s;
        }
    }

    public static class TweenExtensions
    {
        public static T Play<T>(this T t) where T : Tween
        {
            // A tween dropped by its own completion callback (which runs at once here) is no tween to play.
            if (t == null)
                return t;
            t.isPaused = false;
            return t;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            t.isPaused = true;
            return t;
        }

        public static void Complete(this Tween t)
        {
            if (t.isPending && !t.isKilled)
            {
                DOTween.Finish(t);
            }
        }

        public static void Kill(this Tween t, bool complete = false)
        {
            DOTween.Kill(t, complete);
        }
    }
}
