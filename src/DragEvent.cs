/*
 * Gives a UI object drag feedback: on drag start a separate cellShow object is shown, made
 * translucent and placed at the pointer, it follows each drag step and is hidden at the end, while
 * the three delegates are told of each phase with this object, not the copy.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using SLua;

/// <summary>
/// Drags a copy: cellShow follows the pointer while the object is dragged, at alpha setAlpha.
/// </summary>
[CustomLuaClass]
public class DragEvent : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public delegate void OnDragStartDelegate(GameObject go);
    public delegate void OnDragDelegate(GameObject go);
    public delegate void OnDragEndDelegate(GameObject go);

    public OnDragStartDelegate onBeginDrag;
    public OnDragDelegate onDrag;
    public OnDragEndDelegate onEndDrag;

    public GameObject cellShow;
    public float setAlpha = 0.6f;

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (cellShow != null)
        {
            cellShow.SetActive(true);
            cellShow.transform.position = eventData.position;
            CanvasGroup group = cellShow.GetComponent<CanvasGroup>();
            // A CanvasGroup is added only the first time, so later drags reuse it.
            if (group == null)
                group = cellShow.AddComponent<CanvasGroup>();
            group.alpha = setAlpha;
        }
        if (onBeginDrag != null)
            onBeginDrag(gameObject);
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (cellShow != null)
            cellShow.transform.position = eventData.position;
        if (onDrag != null)
            onDrag(gameObject);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        // Only hidden; its alpha stays at setAlpha for the next drag.
        if (cellShow != null)
            cellShow.SetActive(false);
        if (onEndDrag != null)
            onEndDrag(gameObject);
    }
}
