/*
 * Forwards pointer click and drag events on this object to parameterless delegates that Lua can
 * assign; the event data is dropped, and unset delegates are skipped.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using SLua;

[CustomLuaClass]
[DisallowMultipleComponent]
public class ScrollDragHelp : MonoBehaviour, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler {

    public delegate void ScrollClick();
    public delegate void ScrollOnBeginDrag();
    public delegate void ScrollOnDrag();
    public delegate void ScrollOnEndDrag();

    public ScrollClick onClick;
    public ScrollOnDrag onDrag;
    public ScrollOnBeginDrag onBeginDrag;
    public ScrollOnEndDrag onEndDrag;

    public void OnPointerClick(PointerEventData eventData)
    {
        if(onClick != null)
        {
            onClick();
        }
    }

    /// <summary>
    /// Because this component handles drag events, the EventSystem delivers them here rather than
    /// to a matching handler on a parent.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
        if(onDrag != null)
        {
            onDrag();
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if(onBeginDrag != null)
        {
            onBeginDrag();
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if(onEndDrag != null)
        {
            onEndDrag();
        }
    }
}
