// Stand-in for DOTween's shortcut extensions on Unity components (DOScale, DOLocalMove, DOFade, DOAnchorPos…): each sets its end value at once.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            target.localScale = endValue;
            return DOTween.Start(new Tweener(target));
        }

        /// <summary>
        /// The snapping flag is ignored in this stub. DOTween rounds the tweened position to whole
        /// numbers when it is true. The same holds for DOLocalMoveX, DOLocalMoveY and the anchor
        /// and size shortcuts below.
        /// </summary>
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            target.localPosition = endValue;
            return DOTween.Start(new Tweener(target));
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            Vector3 p = target.localPosition;
            target.localPosition = new Vector3(endValue, p.y, p.z);
            return DOTween.Start(new Tweener(target));
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            Vector3 p = target.localPosition;
            target.localPosition = new Vector3(p.x, endValue, p.z);
            return DOTween.Start(new Tweener(target));
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            target.localEulerAngles = endValue;
            return DOTween.Start(new Tweener(target));
        }

        public static Tweener DOBlendableLocalRotateBy(this Transform target, Vector3 byValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            target.localRotation = target.localRotation * Quaternion.Euler(byValue);
            return DOTween.Start(new Tweener(target));
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            target.anchoredPosition = endValue;
            return DOTween.Start(new Tweener(target));
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            target.anchoredPosition = new Vector2(endValue, target.anchoredPosition.y);
            return DOTween.Start(new Tweener(target));
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            target.anchoredPosition = new Vector2(target.anchoredPosition.x, endValue);
            return DOTween.Start(new Tweener(target));
        }

        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            target.sizeDelta = endValue;
            return DOTween.Start(new Tweener(target));
        }

        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            Color c = target.color;
            c.a = endValue;
            target.color = c;
            return DOTween.Start(new Tweener(target));
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            target.alpha = endValue;
            return DOTween.Start(new Tweener(target));
        }

        /// <summary>Kills the tweens on this target that still wait for their callbacks.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.KillTarget(target, complete);
        }
    }
}
