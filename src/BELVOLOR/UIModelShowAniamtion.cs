using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// A model shown in a window: its show animations, and turning it by dragging a touch area.
    /// </summary>
    public class UIModelShowAniamtion : MonoBehaviour
    {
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
            UIDragListener.Get(touchArea).OnDragDelegate = (go, eventData) =>
            {
                transform.localRotation = transform.localRotation * Quaternion.Euler(0f, -eventData.delta.x, 0f);
            };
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
