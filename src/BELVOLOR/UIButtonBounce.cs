using UnityEngine;

namespace BELVOLOR
{
    /// <summary>
    /// Presses a button's cell down while held and lets it spring back on release.
    /// </summary>
    public class UIButtonBounce : MonoBehaviour
    {
        private Vector3 _scale;
        private bool _pressed;

        public void OnDown()
        {
            if (!_pressed)
            {
                _scale = transform.localScale;
                _pressed = true;
            }
            transform.localScale = _scale * 0.9f;
        }

        public void OnUp()
        {
            if (_pressed)
            {
                transform.localScale = _scale;
                _pressed = false;
            }
        }
    }
}
