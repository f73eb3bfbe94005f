// Stand-in for Unity's UI as plain state (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.EventSystems). Pointer events are not raised by any input system: the host calls a
// handler's method itself.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void RemoveListener(UnityAction call) { listeners.Remove(call); }
        public void RemoveAllListeners() { listeners.Clear(); }

        public void Invoke()
        {
            foreach (UnityAction a in listeners.ToList())
                a();
        }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> a in listeners.ToList())
                a(arg0);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }

    public class UIBehaviour : MonoBehaviour { }

    public class BaseEventData
    {
        /// <summary>
        /// The event system is dropped here; Unity keeps it on the event data.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        /// <summary>
        /// Only position and delta exist here, with no button, press position or click count as in
        /// Unity's PointerEventData.
        /// </summary>
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

    public enum EventTriggerType
    {
        PointerEnter = 0,
        PointerExit = 1,
        PointerDown = 2,
        PointerUp = 3,
        PointerClick = 4,
        Drag = 5,
        Drop = 6,
        Scroll = 7,
        UpdateSelected = 8,
        Select = 9,
        Deselect = 10,
        Move = 11,
        InitializePotentialDrag = 12,
        BeginDrag = 13,
        EndDrag = 14,
    }

    /// <summary>Invokes its entries of the matching type when the host calls a handler method.</summary>
    public class EventTrigger : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler,
        IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public class TriggerEvent : UnityEvent<BaseEventData> { }

        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }

        public List<Entry> triggers = new List<Entry>();

        void Execute(EventTriggerType id, BaseEventData eventData)
        {
            foreach (Entry e in triggers.ToList())
                if (e.eventID == id)
                    e.callback.Invoke(eventData);
        }

        public void OnPointerClick(PointerEventData eventData) { Execute(EventTriggerType.PointerClick, eventData); }
        public void OnPointerDown(PointerEventData eventData) { Execute(EventTriggerType.PointerDown, eventData); }
        public void OnPointerUp(PointerEventData eventData) { Execute(EventTriggerType.PointerUp, eventData); }
        public void OnBeginDrag(PointerEventData eventData) { Execute(EventTriggerType.BeginDrag, eventData); }
        public void OnDrag(PointerEventData eventData) { Execute(EventTriggerType.Drag, eventData); }
        public void OnEndDrag(PointerEventData eventData) { Execute(EventTriggerType.EndDrag, eventData); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public Font font = new Font();
        public int fontSize = 14;
        public FontStyle fontStyle;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    /// <summary>A neighbour is the nearest active selectable whose direction from this one lies that way.</summary>
    public class Selectable : UIBehaviour
    {
        static readonly List<Selectable> all = new List<Selectable>();

        void OnEnable() { all.Add(this); }
        void OnDisable() { all.Remove(this); }

        Selectable FindSelectable(Vector3 dir)
        {
            // Nearest by plain distance wins here, while Unity favours candidates lined up with
            // the direction; moving right from the origin, (1, 5) at about 5.1 beats (6, 0) at 6
            // here.
            return all.Where(s => s != this && s.isActiveAndEnabled
                    && Vector3.Dot(s.transform.position - transform.position, dir) > 0f)
                .OrderBy(s => Vector3.Distance(s.transform.position, transform.position))
                .FirstOrDefault();
        }

        public Selectable FindSelectableOnLeft() { return FindSelectable(-Vector3.right); }
        public Selectable FindSelectableOnRight() { return FindSelectable(Vector3.right); }
        public Selectable FindSelectableOnUp() { return FindSelectable(Vector3.up); }
        public Selectable FindSelectableOnDown() { return FindSelectable(-Vector3.up); }
    }

    public class Slider : Selectable
    {
        /// <summary>
        /// A plain field: no clamping to a range and no change event, unlike Unity's Slider.
        /// </summary>
        public float value;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }

        /// <summary>
        /// Clicks never reach onClick through any handler here, because Button implements no
        /// pointer handler; it fires only when invoked directly.
        /// </summary>
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    /// <summary>Moves its content by each drag's delta, along the axes it scrolls on.</summary>
    public class ScrollRect : UIBehaviour, IDragHandler
    {
        public RectTransform content;
        public bool horizontal = true;
        public bool vertical = true;

        public void OnDrag(PointerEventData eventData)
        {
            // Content moves by the raw delta with no clamping, elasticity or inertia, unlike
            // Unity's ScrollRect.
            content.anchoredPosition += new Vector2(horizontal ? eventData.delta.x : 0f, vertical ? eventData.delta.y : 0f);
        }
    }
}

namespace UnityEngine.AI
{
    /// <summary>Keeps the namespace visible; nothing in the project uses navigation.</summary>
    public class NavMeshAgent : Behaviour { }
}
