/*
 * Fires show triggers on the first Animator found under the model, and turns the model about its
 * own vertical axis while a touch area is dragged.
 */
using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// A model shown in a window: its show animations, and turning it by dragging a touch area.
    /// </summary>
    public class UIModelShowAniamtion : MonoBehaviour
    {
        private GameObject _touchArea;

        public void Play()
        {
            SetTrigger("TShow");
        }

        public void PlayShowAction()
        {
            SetTrigger("TShowAction1");
        }

        public void EnableModelRotation(GameObject touchArea)
        {
            _touchArea = touchArea;
            // The delegate is assigned, not added, so each area holds one handler;
            // DisableModelRotation clears only the area given last.
            UIDragListener.Get(touchArea).OnDragDelegate = (go, eventData) =>
            {
                // Right-multiplying turns the model about its local Y axis: a drag with delta.x of
                // 20 adds a yaw of -20 degrees.
                transform.localRotation = transform.localRotation * Quaternion.Euler(0f, -eventData.delta.x, 0f);
            };
        }

        public void DisableModelRotation()
        {
            if (_touchArea != null)
            {
                UIDragListener.Get(_touchArea).OnDragDelegate = null;
            }
        }

        private void SetTrigger(string trigger)
        {
            Animator animator = GetComponentInChildren<Animator>();
            if (animator != null)
            {
                animator.SetTrigger(trigger);
            }
        }
    }
}
