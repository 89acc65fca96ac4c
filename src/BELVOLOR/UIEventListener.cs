/*
 * Get returns the listener already on an object or adds one, so repeated calls share it. Assigning
 * OnClick there replaces whatever handler was set before. A click runs SharedClickSoundDelegate
 * first and then OnClick, but only when OnClick is set. Down and up events go only to their own
 * delegates.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace BELVOLOR
{
    /// <summary>
    /// Pointer events of one UI object, handed to the delegates set on it.
    /// </summary>
    public class UIEventListener : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler
    {
        public delegate void BasePointerDelegate(GameObject go, PointerEventData eventData);

        /// <summary>
        /// Runs before every click's own handler (the click sound).
        /// </summary>
        public static BasePointerDelegate SharedClickSoundDelegate;

        /// <summary>
        /// Callers here assign with =, so a later assignment replaces an earlier handler.
        /// </summary>
        public BasePointerDelegate OnClick;
        public BasePointerDelegate OnDown;
        public BasePointerDelegate OnUp;

        public static UIEventListener Get(GameObject go)
        {
            UIEventListener listener = go.GetComponent<UIEventListener>();
            if (listener == null)
            {
                listener = go.AddComponent<UIEventListener>();
            }
            return listener;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // An object with no click handler returns here, so it gets no click sound either.
            if (OnClick == null)
            {
                return;
            }
            // The shared delegate runs before the object's own handler.
            if (SharedClickSoundDelegate != null)
            {
                SharedClickSoundDelegate(gameObject, eventData);
            }
            OnClick(gameObject, eventData);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (OnDown != null)
            {
                OnDown(gameObject, eventData);
            }
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (OnUp != null)
            {
                OnUp(gameObject, eventData);
            }
        }
    }
}
