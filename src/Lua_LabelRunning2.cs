/*
 * Exposes a LabelRunning2 component to Lua through SLua as the Lua type "LabelRunning2". Each
 * static wrapper reads the component from Lua stack slot 1 and any arguments from the following
 * slots, then calls the matching method or property on the C# object and pushes results back. reg
 * builds the Lua type table from these wrappers and links it to MonoBehaviour as its base type.
 * Two methods take a number: OnValueUpdate takes a float and SetValue and ToValue take an int.
 * Delegate fields can only be written from Lua, so they have no getter.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_LabelRunning2 : LuaObject {
    /// <summary>
    /// The attribute marks this static method as a native callback so it can be handed to the Lua
    /// runtime on ahead-of-time compiled platforms; each wrapper in this class carries it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int OnValueUpdate(IntPtr l) {
        try {
            // checkSelf takes the object from Lua slot 1, the receiver in a colon call. The cast
            // throws if that object is not a LabelRunning2, and the catch block below handles it.
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            System.Single a1;
            // Slot 2 holds the first real argument. Here it is read as a float, so a non-numeric
            // value throws before OnValueUpdate runs.
            checkType(l, 2, out a1);
            self.OnValueUpdate(a1);
            // The leading true is a success flag. The method returns void, so only the flag is
            // returned and the count is 1.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            // Any exception from reading arguments or from the component call ends here. The
            // wrapper returns whatever LuaObject.error returns instead of a result count.
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int Reset(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            self.Reset();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int SetValue(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            System.Int32 a1;
            checkType(l, 2, out a1);
            // SetValue and ToValue both take an Int32 from slot 2, unlike OnValueUpdate, which
            // takes a float.
            self.SetValue(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int StopTween(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            self.StopTween();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ToValue(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            System.Int32 a1;
            checkType(l, 2, out a1);
            self.ToValue(a1);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_onFinished(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            LabelRunning2.onLuaFuncDelegate v;
            // checkDelegate turns the Lua value in slot 2 into an onLuaFuncDelegate and returns an
            // op code. Code 0 replaces the whole delegate, 1 adds a handler with +=, and 2 removes
            // one with -=. For any other code the field is left unchanged but success is still
            // reported.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
                self.onFinished = v;
            else if (op == 1)
                self.onFinished += v;
            else if (op == 2)
                self.onFinished -= v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_RunTime(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            // Getters push the success flag first and the value second, so they return 2. For
            // example, a RunTime of 1.5 reaches Lua as true, 1.5.
            pushValue(l, true);
            pushValue(l, self.RunTime);
            return 2;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_RunTime(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.RunTime = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_EaseType(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            pushValue(l, true);
            // EaseType is an iTween.EaseType enum. It is cast to int and pushed as a plain number.
            pushEnum(l, (int)self.EaseType);
            return 2;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_EaseType(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            iTween.EaseType v;
            // checkEnum reads slot 2 back into iTween.EaseType, the reverse of the int push in
            // get_EaseType.
            checkEnum(l, 2, out v);
            self.EaseType = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_RunningScale(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.RunningScale);
            return 2;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_RunningScale(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.RunningScale = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_ScaleTime(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.ScaleTime);
            return 2;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_ScaleTime(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.ScaleTime = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_TargetLabel(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.TargetLabel);
            return 2;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_TargetLabel(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            UnityEngine.UI.Text v;
            // TargetLabel takes a UnityEngine.UI.Text object from slot 2, not a string.
            checkType(l, 2, out v);
            self.TargetLabel = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_DefaultScale(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.DefaultScale);
            return 2;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_DefaultScale(IntPtr l) {
        try {
            LabelRunning2 self = (LabelRunning2)checkSelf(l);
            System.Single v;
            checkType(l, 2, out v);
            self.DefaultScale = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    public static void reg(IntPtr l) {
        // Opens the Lua type table named "LabelRunning2". The addMember calls that follow fill it,
        // and createTypeMetatable finishes it.
        getTypeTable(l, "LabelRunning2");
        // Methods are registered by delegate alone, so the Lua-visible name comes from the wrapped
        // method itself.
        addMember(l, new LuaCSFunction(OnValueUpdate));
        addMember(l, new LuaCSFunction(Reset));
        addMember(l, new LuaCSFunction(SetValue));
        addMember(l, new LuaCSFunction(StopTween));
        addMember(l, new LuaCSFunction(ToValue));
        // The getter is null, so onFinished can only be assigned from Lua, using the op codes
        // handled in set_onFinished. The final true marks each property as an instance member.
        addMember(l, "onFinished", null, new LuaCSFunction(set_onFinished), true);
        addMember(l, "RunTime", new LuaCSFunction(get_RunTime), new LuaCSFunction(set_RunTime), true);
        addMember(l, "EaseType", new LuaCSFunction(get_EaseType), new LuaCSFunction(set_EaseType), true);
        addMember(l, "RunningScale", new LuaCSFunction(get_RunningScale), new LuaCSFunction(set_RunningScale), true);
        addMember(l, "ScaleTime", new LuaCSFunction(get_ScaleTime), new LuaCSFunction(set_ScaleTime), true);
        addMember(l, "TargetLabel", new LuaCSFunction(get_TargetLabel), new LuaCSFunction(set_TargetLabel), true);
        addMember(l, "DefaultScale", new LuaCSFunction(get_DefaultScale), new LuaCSFunction(set_DefaultScale), true);
        // MonoBehaviour is named as the base type, so members registered for that type also
        // resolve on LabelRunning2 objects in Lua.
        createTypeMetatable(l, null, typeof(LabelRunning2), typeof(UnityEngine.MonoBehaviour));
    }
}
