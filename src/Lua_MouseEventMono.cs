/*
 * Exposes a MouseEventMono component to Lua through SLua. Lua can call RegisterLuaHandler and can
 * set, add or remove handlers on six pointer and drag delegate fields. Every wrapper takes the
 * component from slot 1 and pushes true as a success flag. Conversion or call errors go to
 * LuaObject.error. reg registers the wrappers and links the type to MonoBehaviour.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_MouseEventMono : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int RegisterLuaHandler(IntPtr l) {
        try {
            MouseEventMono self = (MouseEventMono)checkSelf(l);
            System.Int32 a1;
            // RegisterLuaHandler takes an Int32 from slot 2 and a String from slot 3. Arguments in
            // the wrong order or of the wrong type throw before the call.
            checkType(l, 2, out a1);
            System.String a2;
            checkType(l, 3, out a2);
            self.RegisterLuaHandler(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_onMouseDown(IntPtr l) {
        try {
            MouseEventMono self = (MouseEventMono)checkSelf(l);
            MouseEventMono.VoidDelegate v;
            // checkDelegate returns an op code. 0 assigns the handler, 1 adds it, and 2 removes it
            // from onMouseDown. Any other value changes nothing.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
                self.onMouseDown = v;
            else if (op == 1)
                self.onMouseDown += v;
            else if (op == 2)
                self.onMouseDown -= v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_onMouseUp(IntPtr l) {
        try {
            MouseEventMono self = (MouseEventMono)checkSelf(l);
            MouseEventMono.VoidDelegate v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
                self.onMouseUp = v;
            else if (op == 1)
                self.onMouseUp += v;
            else if (op == 2)
                self.onMouseUp -= v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_onHover(IntPtr l) {
        try {
            MouseEventMono self = (MouseEventMono)checkSelf(l);
            MouseEventMono.VoidDelegate v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
                self.onHover = v;
            else if (op == 1)
                self.onHover += v;
            else if (op == 2)
                self.onHover -= v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_onClick(IntPtr l) {
        try {
            MouseEventMono self = (MouseEventMono)checkSelf(l);
            MouseEventMono.VoidDelegate v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
                self.onClick = v;
            else if (op == 1)
                self.onClick += v;
            else if (op == 2)
                self.onClick -= v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_onDragOver(IntPtr l) {
        try {
            MouseEventMono self = (MouseEventMono)checkSelf(l);
            // onDragOver is the only field here with the DragDelegate type. The others use
            // VoidDelegate, so a Lua handler for it must match a different signature.
            MouseEventMono.DragDelegate v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
                self.onDragOver = v;
            else if (op == 1)
                self.onDragOver += v;
            else if (op == 2)
                self.onDragOver -= v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_onDragEnd(IntPtr l) {
        try {
            MouseEventMono self = (MouseEventMono)checkSelf(l);
            MouseEventMono.VoidDelegate v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
                self.onDragEnd = v;
            else if (op == 1)
                self.onDragEnd += v;
            else if (op == 2)
                self.onDragEnd -= v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    public static void reg(IntPtr l) {
        getTypeTable(l, "MouseEventMono");
        // This is the only method registered; every other member is a delegate property.
        addMember(l, new LuaCSFunction(RegisterLuaHandler));
        // All six event members have a null getter, so Lua can only write them, following the
        // op-code rules in their setters.
        addMember(l, "onMouseDown", null, new LuaCSFunction(set_onMouseDown), true);
        addMember(l, "onMouseUp", null, new LuaCSFunction(set_onMouseUp), true);
        addMember(l, "onHover", null, new LuaCSFunction(set_onHover), true);
        addMember(l, "onClick", null, new LuaCSFunction(set_onClick), true);
        addMember(l, "onDragOver", null, new LuaCSFunction(set_onDragOver), true);
        addMember(l, "onDragEnd", null, new LuaCSFunction(set_onDragEnd), true);
        // Linking to MonoBehaviour lets members registered for that type also resolve on
        // MouseEventMono objects.
        createTypeMetatable(l, null, typeof(MouseEventMono), typeof(UnityEngine.MonoBehaviour));
    }
}
