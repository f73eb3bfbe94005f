/*
 * Exposes a Monkey component to Lua through SLua as the Lua type "Monkey". There are wrappers for
 * three methods, read-write access to isGround, isGame and score, and write-only access to five
 * delegate fields. Every wrapper takes the Monkey from Lua slot 1 and converts any other arguments
 * before calling into C#. Each wrapper pushes true as a success flag, and getters also push the
 * value. reg collects the wrappers into the type table and links it to MonoBehaviour.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_Monkey : LuaObject {
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int OnDie(IntPtr l) {
        try {
            // The object in slot 1 must be a Monkey. Otherwise the cast throws and the error path
            // returns instead.
            Monkey self = (Monkey)checkSelf(l);
            self.OnDie();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int DieEffect(IntPtr l) {
        try {
            Monkey self = (Monkey)checkSelf(l);
            self.DieEffect();
            // DieEffect, like OnDie, takes no arguments, so only the success flag is pushed.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int AddForce(IntPtr l) {
        try {
            Monkey self = (Monkey)checkSelf(l);
            System.Single a1;
            // AddForce reads two floats from slots 2 and 3 in order. They are passed to the
            // component in the same order, so Lua obj:AddForce(3, 5) calls AddForce(3, 5).
            checkType(l, 2, out a1);
            System.Single a2;
            checkType(l, 3, out a2);
            self.AddForce(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_isGround(IntPtr l) {
        try {
            Monkey self = (Monkey)checkSelf(l);
            pushValue(l, true);
            // Getters return 2: first the true success flag, then the field value, here a bool.
            pushValue(l, self.isGround);
            return 2;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_isGround(IntPtr l) {
        try {
            Monkey self = (Monkey)checkSelf(l);
            System.Boolean v;
            // The new isGround value is converted from slot 2 as a Boolean. A value that fails
            // conversion throws and leaves the field unchanged.
            checkType(l, 2, out v);
            self.isGround = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_isGame(IntPtr l) {
        try {
            Monkey self = (Monkey)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.isGame);
            return 2;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_isGame(IntPtr l) {
        try {
            Monkey self = (Monkey)checkSelf(l);
            System.Boolean v;
            checkType(l, 2, out v);
            self.isGame = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int get_score(IntPtr l) {
        try {
            Monkey self = (Monkey)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.score);
            return 2;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_score(IntPtr l) {
        try {
            Monkey self = (Monkey)checkSelf(l);
            System.Int32 v;
            // score is an Int32, so slot 2 must hold a value that checkType accepts as an int.
            checkType(l, 2, out v);
            self.score = v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_planeEvent(IntPtr l) {
        try {
            Monkey self = (Monkey)checkSelf(l);
            Monkey.PlaneFunc v;
            // The op code from checkDelegate chooses the update. With 0 the Lua function replaces
            // planeEvent, with 1 it is added, and with 2 it is removed. Any other code changes
            // nothing but still returns true.
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
                self.planeEvent = v;
            else if (op == 1)
                self.planeEvent += v;
            else if (op == 2)
                self.planeEvent -= v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_gameOverEvent(IntPtr l) {
        try {
            Monkey self = (Monkey)checkSelf(l);
            Monkey.GameOverFunc v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
                self.gameOverEvent = v;
            else if (op == 1)
                self.gameOverEvent += v;
            else if (op == 2)
                self.gameOverEvent -= v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_scoreEvent(IntPtr l) {
        try {
            Monkey self = (Monkey)checkSelf(l);
            Monkey.ScoreFunc v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
                self.scoreEvent = v;
            else if (op == 1)
                self.scoreEvent += v;
            else if (op == 2)
                self.scoreEvent -= v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_airEvent(IntPtr l) {
        try {
            Monkey self = (Monkey)checkSelf(l);
            // airEvent uses the same Monkey.ScoreFunc delegate type as scoreEvent and groundEvent.
            // A Lua function must fit that signature for every one of these three fields.
            Monkey.ScoreFunc v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
                self.airEvent = v;
            else if (op == 1)
                self.airEvent += v;
            else if (op == 2)
                self.airEvent -= v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int set_groundEvent(IntPtr l) {
        try {
            Monkey self = (Monkey)checkSelf(l);
            Monkey.ScoreFunc v;
            int op = LuaDelegation.checkDelegate(l, 2, out v);
            if (op == 0)
                self.groundEvent = v;
            else if (op == 1)
                self.groundEvent += v;
            else if (op == 2)
                self.groundEvent -= v;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e) {
            return LuaObject.error(l, e);
        }
    }
    public static void reg(IntPtr l) {
        // Opens the type table named "Monkey", which the addMember calls below fill.
        getTypeTable(l, "Monkey");
        addMember(l, new LuaCSFunction(OnDie));
        addMember(l, new LuaCSFunction(DieEffect));
        addMember(l, new LuaCSFunction(AddForce));
        addMember(l, "isGround", new LuaCSFunction(get_isGround), new LuaCSFunction(set_isGround), true);
        addMember(l, "isGame", new LuaCSFunction(get_isGame), new LuaCSFunction(set_isGame), true);
        addMember(l, "score", new LuaCSFunction(get_score), new LuaCSFunction(set_score), true);
        // The getter is null for every event field, so Lua can set, add or remove handlers but
        // cannot read the current delegate.
        addMember(l, "planeEvent", null, new LuaCSFunction(set_planeEvent), true);
        addMember(l, "gameOverEvent", null, new LuaCSFunction(set_gameOverEvent), true);
        addMember(l, "scoreEvent", null, new LuaCSFunction(set_scoreEvent), true);
        addMember(l, "airEvent", null, new LuaCSFunction(set_airEvent), true);
        addMember(l, "groundEvent", null, new LuaCSFunction(set_groundEvent), true);
        // Finishes the type with MonoBehaviour as its base. Members registered for that type can
        // then be looked up on Monkey objects.
        createTypeMetatable(l, null, typeof(Monkey), typeof(UnityEngine.MonoBehaviour));
    }
}
