/*
 * Builds a looping pulse: after interDelay, the scale grows to 'to' and returns to 'from', so a
 * 0.3 s duration with a 0.5 s delay gives a 1.1 s cycle, and loop -1 repeats it forever.
 */
using UnityEngine;
using DG.Tweening;

namespace MMLib
{
    public class UIAnimationHelper
    {
        /// <summary>
        /// 构建心跳动画 控制大小改变
        /// </summary>
        public static Sequence HeartBeatAnimation(Transform trans, Vector3 from, Vector3 to, float duration, float interDelay = 0, int loop=-1)
        {
            Sequence seq = DOTween.Sequence();
            seq.Append(trans.DOScale(to, duration).SetEase(Ease.InSine));
            seq.PrependInterval(interDelay);
            seq.Append(trans.DOScale(from, duration).SetEase(Ease.OutSine));
            seq.SetLoops(loop);
            return seq;
        }
    }
}
