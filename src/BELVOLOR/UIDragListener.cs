using UnityEngine;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    /// <summary>
    /// Drag events of one UI object, handed to the delegate set on it.
    /// </summary>
    public class UIDragListener : MonoBehaviour, IDragHandler
    {
        public UIEventListener.BasePointerDelegate OnDragDelegate;

        public static UIDragListener Get(GameObject go)
        {
            UIDragListener listener = go.GetComponent<UIDragListener>();
            if (listener == null)
            {
                listener = go.AddComponent<UIDragListener>();
            }
            return listener;
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (OnDragDelegate != null)
            {
                OnDragDelegate(gameObject, eventData);
            }
        }
    }
}
