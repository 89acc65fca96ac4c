using System;
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// The tween animations of a window or item, played by ID (1 opens). A tween ends at once
    /// at its end, so the callback runs within the call.
    /// </summary>
    public class UITweenAnimationController : MonoBehaviour
    {
        public enum TweenType
        {
            HallPopup = 1,
            Cover = 2,
        }

        public enum EnumTweenState
        {
            Open = 1,
        }

        public void PlayTweenAnimation(int id = 1, bool hide = false, Action action = null)
        {
            if (action != null)
            {
                action();
            }
        }

        public void PlayTweenAnimation(Enum id, bool hide = false, Action action = null)
        {
            PlayTweenAnimation(Convert.ToInt32(id), hide, action);
        }

        // Tweened positions are drawing only: nothing to put back.
        public void ResetPosition(int id, bool hide = false)
        {
        }
    }

    /// <summary>
    /// One tween on a UI object; like the controller it ends at once.
    /// </summary>
    public class UITweenAnimation : MonoBehaviour
    {
        public void DoTween(bool reverse = false, Action onFinished = null)
        {
            if (onFinished != null)
            {
                onFinished();
            }
        }

        // Tweened positions are drawing only: nothing to put back.
        public void ResetPosition(bool reverse = false)
        {
        }
    }

    public enum UITweenAnimationType
    {
        Open = 1,
    }

    public enum TweenAnimationState
    {
        OpenPop = 1,
    }

    public enum PopupTweenAnimationType
    {
        Enter = 1,
        Scale = 2,
        Ratation = 3,
    }

    public enum FUIAnimation
    {
        WindowPopupAnimation = 1,
    }

    public enum UITweenAnimationBaseType
    {
        entrance = 1,
    }

    public enum UITweenAnimationTag
    {
        Show = 1,
    }
}
