// Stand-in for DOTween (DG.Tweening): a tween ends at once at its end value and runs its callbacks.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Unset,
        Linear,
        InSine,
        OutSine,
        OutQuad,
        OutCubic,
        OutQuint,
        OutBack
    }

    public enum LoopType
    {
        Restart,
        Yoyo
    }

    public enum RotateMode
    {
        Fast,
        FastBeyond360
    }

    public abstract class Tween
    {
        internal object target;
        internal int loops = 1;
        // Created inside another tween's callback: its callbacks wait for the next DOTween update,
        // so a callback that starts the same tween again (a ping-pong) runs once a frame, not forever.
        internal bool isPending;
        internal bool isComplete;
        internal bool isKilled;
        internal bool isPaused;
        internal TweenCallback onComplete;
    }

    public sealed class Tweener : Tween
    {
        internal Tweener(object target)
        {
            this.target = target;
        }
    }

    public sealed class Sequence : Tween
    {
        internal Sequence()
        {
        }
    }

    public static class DOTween
    {
        private static readonly List<Tween> s_pending = new List<Tween>();
        private static int s_callbackDepth;
        private static GameObject s_driver;

        public static Sequence Sequence()
        {
            return Start(new Sequence());
        }

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            setter(endValue);
            return Start(new Tweener(null));
        }

        /// <summary>Runs the callbacks of the tweens started inside callbacks since the last update.</summary>
        internal static void Update()
        {
            if (s_pending.Count == 0)
            {
                return;
            }
            List<Tween> due = new List<Tween>(s_pending);
            foreach (Tween t in due)
            {
                if (t.isPending && !t.isPaused)
                {
                    Finish(t);
                }
            }
        }

        /// <summary>The end value is already set by the caller; completes now, or at the next update inside a callback.</summary>
        internal static T Start<T>(T t) where T : Tween
        {
            if (s_callbackDepth > 0)
            {
                t.isPending = true;
                s_pending.Add(t);
                EnsureDriver();
            }
            else
            {
                t.isComplete = true;
            }
            return t;
        }

        internal static void Finish(Tween t)
        {
            t.isPending = false;
            t.isComplete = true;
            s_pending.Remove(t);
            RunComplete(t, t.onComplete);
        }

        internal static void RunComplete(Tween t, TweenCallback callback)
        {
            // A tween that loops forever never completes.
            if (callback != null && t.loops != -1 && !t.isKilled)
            {
                Run(callback);
            }
        }

        internal static void Run(TweenCallback callback)
        {
            s_callbackDepth++;
            try
            {
                callback();
            }
            finally
            {
                s_callbackDepth--;
            }
        }

        internal static void Kill(Tween t, bool complete)
        {
            if (t.isKilled)
            {
                return;
            }
            if (t.isPending)
            {
                if (complete)
                {
                    Finish(t);
                }
                s_pending.Remove(t);
                t.isPending = false;
            }
            t.isKilled = true;
        }

        internal static int KillTarget(object target, bool complete)
        {
            int count = 0;
            foreach (Tween t in new List<Tween>(s_pending))
            {
                if (t.target == target)
                {
                    Kill(t, complete);
                    count++;
                }
            }
            return count;
        }

        private static void EnsureDriver()
        {
            if (s_driver == null)
            {
                s_driver = new GameObject("[DOTween]");
                s_driver.AddComponent<DOTweenComponent>();
                Object.DontDestroyOnLoad(s_driver);
            }
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);

    /// <summary>Hidden driver: the engine's frame loop updates it, and it runs the waiting callbacks.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        private void Update()
        {
            DOTween.Update();
        }
    }
}
