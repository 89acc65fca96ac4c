using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    /// <summary>
    /// The tutorial mask: a click on it runs the step's callback and then passes to the
    /// highlighted button, if the step has one.
    /// </summary>
    public class UIPassEvent : MonoBehaviour, IPointerClickHandler
    {
        private GuiderType _type;
        private GameObject _target;
        private Action _onPass;

        public void SetPassType(GuiderType type, GameObject target = null, Action onPass = null)
        {
            _type = type;
            _target = target;
            _onPass = onPass;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (_target == null)
            {
                return;
            }
            // The callback runs before the click passes on: a window the click opens may show the next
            // step at once, which this step's callback must not hide.
            GameObject target = _target;
            if (_onPass != null)
            {
                _onPass();
            }
            ExecuteEvents.Execute(target, eventData, ExecuteEvents.pointerClickHandler);
        }
    }
}
