using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Walks a model shown in a window from one point to another. A move ends at once at its target.
    /// </summary>
    public class UIModelMoveController : MonoBehaviour
    {
        private Animator _animator;

        public void Initialize()
        {
            _animator = GetComponentInChildren<Animator>();
        }

        public void Move(Vector3 from, Vector3 to, float turnSpeed, float moveSpeed)
        {
            transform.localPosition = to;
            SetTrigger("TIdle");
        }

        public void Reset()
        {
            SetTrigger("TIdle");
        }

        private void SetTrigger(string trigger)
        {
            if (_animator != null)
            {
                _animator.SetTrigger(trigger);
            }
        }
    }
}
