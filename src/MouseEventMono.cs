/*
 * Relays Unity's collider mouse messages: each message first calls its C# delegate, if set, and
 * then the Lua function registered for its event code through UIManager.CallLuaFuncCall, with this
 * object as argument. A drag is known by bDragging, set by any OnMouseDrag after the press and
 * cleared at release.
 */
using System.Collections.Generic;
using UnityEngine;
using UI.Controller;
using SLua;

/// <summary>
/// Passes Unity's mouse messages on to the delegates, and to Lua functions registered by event
/// type: 0 down, 1 up, 2 hover, 3 click, 4 drag over, 5 drag end.
/// </summary>
[CustomLuaClass]
public class MouseEventMono : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void DragDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onMouseDown;
    public VoidDelegate onMouseUp;
    public VoidDelegate onHover;
    public VoidDelegate onClick;
    public DragDelegate onDragOver;
    public VoidDelegate onDragEnd;

    Dictionary<int, string> luaHandlers = new Dictionary<int, string>();
    Vector3 lastMousePosition;
    bool bDragging;

    public void RegisterLuaHandler(int eventType, string funcName)
    {
        // One function per event code; registering again replaces it.
        luaHandlers[eventType] = funcName;
    }

    void CallLua(int eventType)
    {
        string funcName;
        if (luaHandlers.TryGetValue(eventType, out funcName))
            UIManager.CallLuaFuncCall(funcName, gameObject);
    }

    void OnMouseDown()
    {
        lastMousePosition = Input.mousePosition;
        bDragging = false;
        if (onMouseDown != null)
            onMouseDown(gameObject);
        CallLua(0);
    }

    void OnMouseUp()
    {
        // Order on release: up handlers first, then the drag-end ones only if a drag happened
        // since the press.
        if (onMouseUp != null)
            onMouseUp(gameObject);
        CallLua(1);
        if (bDragging)
        {
            bDragging = false;
            if (onDragEnd != null)
                onDragEnd(gameObject);
            CallLua(5);
        }
    }

    void OnMouseOver()
    {
        if (onHover != null)
            onHover(gameObject);
        CallLua(2);
    }

    void OnMouseUpAsButton()
    {
        if (onClick != null)
            onClick(gameObject);
        CallLua(3);
    }

    void OnMouseDrag()
    {
        // Screen-pixel movement since the press or the previous drag message, so the deltas of one
        // drag add up to its whole movement.
        Vector2 delta = Input.mousePosition - lastMousePosition;
        lastMousePosition = Input.mousePosition;
        bDragging = true;
        if (onDragOver != null)
            onDragOver(gameObject, delta);
        CallLua(4);
    }
}
