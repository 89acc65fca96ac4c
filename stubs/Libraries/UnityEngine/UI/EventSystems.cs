// Stand-in for UnityEngine.EventSystems (uGUI event system): event data, handler interfaces, ExecuteEvents, EventSystem.
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public abstract class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }

        public bool IsDestroyed()
        {
            return this == null;
        }
    }

    public abstract class AbstractEventData
    {
        protected bool m_Used;

        public virtual bool used { get { return m_Used; } }

        public virtual void Reset() { m_Used = false; }

        public virtual void Use() { m_Used = true; }
    }

    public class BaseEventData : AbstractEventData
    {
        private readonly EventSystem m_EventSystem;

        public BaseEventData(EventSystem eventSystem)
        {
            m_EventSystem = eventSystem;
        }

        public GameObject selectedObject
        {
            get { return m_EventSystem != null ? m_EventSystem.currentSelectedGameObject : null; }
            set { if (m_EventSystem != null) m_EventSystem.SetSelectedGameObject(value, this); }
        }
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }

        public enum FramePressState { Pressed, Released, PressedAndReleased, NotChanged }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
            eligibleForClick = false;
            pointerId = -1;
            position = Vector2.zero;
            delta = Vector2.zero;
            pressPosition = Vector2.zero;
            clickTime = 0f;
            clickCount = 0;
            scrollDelta = Vector2.zero;
            useDragThreshold = true;
            dragging = false;
            button = InputButton.Left;
        }

        public GameObject pointerEnter { get; set; }
        public GameObject lastPress { get; private set; }
        public GameObject rawPointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
        public RaycastResult pointerPressRaycast { get; set; }
        public List<GameObject> hovered = new List<GameObject>();
        public bool eligibleForClick { get; set; }
        public int pointerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public float clickTime { get; set; }
        public int clickCount { get; set; }
        public Vector2 scrollDelta { get; set; }
        public bool useDragThreshold { get; set; }
        public bool dragging { get; set; }
        public InputButton button { get; set; }

        private GameObject m_PointerPress;

        public GameObject pointerPress
        {
            get { return m_PointerPress; }
            set
            {
                if (m_PointerPress == value)
                    return;
                lastPress = m_PointerPress;
                m_PointerPress = value;
            }
        }

        public bool IsPointerMoving() { return delta.sqrMagnitude > 0f; }

        public bool IsScrolling() { return scrollDelta.sqrMagnitude > 0f; }
    }

    public struct RaycastResult
    {
        private GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } set { m_GameObject = value; } }
        public float distance;
        public float index;
        public int depth;
        public int sortingLayer;
        public int sortingOrder;
        public Vector3 worldPosition;
        public Vector3 worldNormal;
        public Vector2 screenPosition;

        public bool isValid { get { return m_GameObject != null; } }

        public void Clear()
        {
            this = default(RaycastResult);
        }

        public override string ToString()
        {
            // Names only the object in this stub; Unity's ToString also lists the module,
            // distance, depth, sorting values and positions.
            return "Name: " + (m_GameObject != null ? m_GameObject.name : "null");
        }
    }

    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IInitializePotentialDragHandler : IEventSystemHandler { void OnInitializePotentialDrag(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
    public interface IScrollHandler : IEventSystemHandler { void OnScroll(PointerEventData eventData); }
    public interface IUpdateSelectedHandler : IEventSystemHandler { void OnUpdateSelected(BaseEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }
    public interface ISubmitHandler : IEventSystemHandler { void OnSubmit(BaseEventData eventData); }
    public interface ICancelHandler : IEventSystemHandler { void OnCancel(BaseEventData eventData); }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static T ValidateEventData<T>(BaseEventData data) where T : class
        {
            T t = data as T;
            if (t == null)
                throw new System.ArgumentException("Invalid type: " + data.GetType() + " passed to event expecting " + typeof(T));
            return t;
        }

        public static readonly EventFunction<IPointerEnterHandler> pointerEnterHandler = (h, d) => h.OnPointerEnter(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IPointerExitHandler> pointerExitHandler = (h, d) => h.OnPointerExit(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IPointerDownHandler> pointerDownHandler = (h, d) => h.OnPointerDown(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IPointerUpHandler> pointerUpHandler = (h, d) => h.OnPointerUp(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IPointerClickHandler> pointerClickHandler = (h, d) => h.OnPointerClick(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IInitializePotentialDragHandler> initializePotentialDrag = (h, d) => h.OnInitializePotentialDrag(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IBeginDragHandler> beginDragHandler = (h, d) => h.OnBeginDrag(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IDragHandler> dragHandler = (h, d) => h.OnDrag(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IEndDragHandler> endDragHandler = (h, d) => h.OnEndDrag(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IDropHandler> dropHandler = (h, d) => h.OnDrop(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IScrollHandler> scrollHandler = (h, d) => h.OnScroll(ValidateEventData<PointerEventData>(d));
        public static readonly EventFunction<IUpdateSelectedHandler> updateSelectedHandler = (h, d) => h.OnUpdateSelected(d);
        public static readonly EventFunction<ISelectHandler> selectHandler = (h, d) => h.OnSelect(d);
        public static readonly EventFunction<IDeselectHandler> deselectHandler = (h, d) => h.OnDeselect(d);
        public static readonly EventFunction<ISubmitHandler> submitHandler = (h, d) => h.OnSubmit(d);
        public static readonly EventFunction<ICancelHandler> cancelHandler = (h, d) => h.OnCancel(d);

        // The components of go that implement T and may receive events: a Behaviour only while active and enabled.
        private static List<T> GetHandlers<T>(GameObject go) where T : class, IEventSystemHandler
        {
            List<T> result = new List<T>();
            if (go == null || !go.activeInHierarchy)
                return result;
            foreach (Component c in go.GetComponents<Component>())
            {
                T handler = c as T;
                if (handler == null)
                    continue;
                Behaviour b = c as Behaviour;
                if (b != null && !b.isActiveAndEnabled)
                    continue;
                result.Add(handler);
            }
            return result;
        }

        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            List<IEventSystemHandler> handlers = GetHandlers<IEventSystemHandler>(target);
            bool any = false;
            foreach (IEventSystemHandler h in handlers)
            {
                if (!(h is T))
                    continue;
                // A handler may deactivate or disable its neighbours; those no longer receive the event.
                Behaviour b = h as Behaviour;
                if ((object)b != null && (b == null || !b.isActiveAndEnabled))
                    continue;
                any = true;
                try
                {
                    functor((T)h, eventData);
                }
                catch (System.Exception e)
                {
                    Debug.LogException(e);
                }
            }
            // True only if some handler was actually called; Unity's Execute returns true whenever
            // its collected list of T handlers was not empty.
            return any;
        }

        public static bool CanHandleEvent<T>(GameObject go) where T : IEventSystemHandler
        {
            foreach (IEventSystemHandler h in GetHandlers<IEventSystemHandler>(go))
            {
                if (h is T)
                    return true;
            }
            return false;
        }

        public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
        {
            if (root == null)
                return null;
            Transform t = root.transform;
            while (t != null)
            {
                if (CanHandleEvent<T>(t.gameObject))
                    return t.gameObject;
                t = t.parent;
            }
            return null;
        }

        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
        {
            GameObject handler = GetEventHandler<T>(root);
            if (handler == null)
                return null;
            Execute(handler, eventData, callbackFunction);
            return handler;
        }
    }

    public class EventSystem : UIBehaviour
    {
        private static EventSystem s_Current;
        private GameObject m_CurrentSelected;
        private bool m_SelectionGuard;

        public bool sendNavigationEvents = true;
        public int pixelDragThreshold = 10;
        public GameObject firstSelectedGameObject;

        // Unity sets this from the enabled EventSystem of the scene; the stand-in makes one on first use
        // when the scene has none, so code that reads it never gets null.
        public static EventSystem current
        {
            get
            {
                if (s_Current == null)
                {
                    GameObject go = new GameObject("EventSystem");
                    Object.DontDestroyOnLoad(go);
                    s_Current = go.AddComponent<EventSystem>();
                }
                return s_Current;
            }
            set { s_Current = value; }
        }

        protected virtual void OnEnable()
        {
            if (s_Current == null)
                s_Current = this;
        }

        /// <summary>
        /// Only destroying this system clears current here; Unity stops using an EventSystem as
        /// current as soon as it is disabled.
        /// </summary>
        protected virtual void OnDestroy()
        {
            if (s_Current == this)
                s_Current = null;
        }

        public GameObject currentSelectedGameObject { get { return m_CurrentSelected; } }

        public bool alreadySelecting { get { return m_SelectionGuard; } }

        /// <summary>
        /// Always true in this stub; Unity's reflects whether the application has focus.
        /// </summary>
        public bool isFocused { get { return true; } }

        public void SetSelectedGameObject(GameObject selected)
        {
            SetSelectedGameObject(selected, new BaseEventData(this));
        }

        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            // A nested selection is dropped silently here; Unity logs an error before returning.
            if (m_SelectionGuard)
                return;
            if (selected == m_CurrentSelected)
                return;
            m_SelectionGuard = true;
            ExecuteEvents.Execute(m_CurrentSelected, pointer, ExecuteEvents.deselectHandler);
            m_CurrentSelected = selected;
            ExecuteEvents.Execute(m_CurrentSelected, pointer, ExecuteEvents.selectHandler);
            m_SelectionGuard = false;
        }

        // No pointer is over anything: the stand-in has no screen to raycast against.
        public bool IsPointerOverGameObject()
        {
            return false;
        }

        public bool IsPointerOverGameObject(int pointerId)
        {
            return false;
        }

        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            // Only empties the list in this stub; Unity fills it from every active raycaster,
            // sorted front to back.
            raycastResults.Clear();
        }

        // Stand-in hook, not Unity API: a tap on target as the host's `click PATH` command sends it.
        // If target is active in hierarchy (its graphic, if any, a raycast target, and no enclosing CanvasGroup has
        // blocksRaycasts off, which hides it from Unity's raycasts), pointer down, up and click each go to the nearest object on target or its
        // ancestors that handles that event (ExecuteEvents.ExecuteHierarchy), reaching only active and enabled
        // behaviours. Returns true if some object handled the click.
        public static bool SimulateClick(GameObject target)
        {
            if (target == null || !target.activeInHierarchy || !BlocksRaycasts(target))
                return false;
            EventSystem system = current;
            RaycastResult hit = new RaycastResult();
            hit.gameObject = target;
            PointerEventData data = new PointerEventData(system);
            data.pointerId = -1;
            data.button = PointerEventData.InputButton.Left;
            data.eligibleForClick = true;
            data.clickCount = 1;
            data.clickTime = Time.unscaledTime;
            data.pointerEnter = target;
            data.rawPointerPress = target;
            data.pointerCurrentRaycast = hit;
            data.pointerPressRaycast = hit;

            GameObject pressed = ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerDownHandler);
            if (pressed == null)
                pressed = ExecuteEvents.GetEventHandler<IPointerClickHandler>(target);
            data.pointerPress = pressed;

            ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerUpHandler);
            GameObject clicked = null;
            // Unlike Unity's standalone input module, the click goes out even when the object that
            // took pointer down is not the one that handles the click.
            if (target.activeInHierarchy)
                clicked = ExecuteEvents.ExecuteHierarchy(target, data, ExecuteEvents.pointerClickHandler);
            data.eligibleForClick = false;
            data.pointerPress = null;
            data.rawPointerPress = null;
            return clicked != null;
        }

        private static bool BlocksRaycasts(GameObject target)
        {
            // A graphic that is no raycast target is not hit: a tap on it reaches nothing.
            UnityEngine.UI.Graphic graphic = target.GetComponent<UnityEngine.UI.Graphic>();
            if (graphic != null && graphic.enabled && !graphic.raycastTarget)
                return false;
            Transform t = target.transform;
            while (t != null)
            {
                CanvasGroup group = t.GetComponent<CanvasGroup>();
                if (group != null && group.enabled)
                {
                    if (!group.blocksRaycasts)
                        return false;
                    if (group.ignoreParentGroups)
                        break;
                }
                t = t.parent;
            }
            return true;
        }

        // Stand-in hook, not Unity API: typing into the InputField on target (or on its nearest ancestor
        // that has one), as the host's `type PATH TEXT` command sends it. Sets the field's text (cut to
        // characterLimit), fires onValueChanged and then onEndEdit. Returns false if there is no active,
        // interactable InputField there.
        public static bool SimulateType(GameObject target, string text)
        {
            if (target == null || !target.activeInHierarchy)
                return false;
            InputField field = target.GetComponent<InputField>();
            if (field == null)
                field = target.GetComponentInParent<InputField>();
            if (field == null || !field.IsActive() || !field.IsInteractable())
                return false;
            current.SetSelectedGameObject(field.gameObject);
            field.TypeText(text ?? "");
            field.onEndEdit.Invoke(field.text);
            current.SetSelectedGameObject(null);
            return true;
        }
    }
}
