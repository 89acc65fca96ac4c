using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    /// <summary>
    /// The tutorial mask: a click on it passes to the highlighted button, if the step has one,
    /// and then runs the step's callback.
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
            ExecuteEvents.Execute(_target, eventData, ExecuteEvents.pointerClickHandler);
            if (_onPass != null)
            {
                _onPass();
            }
        }
    }
}
