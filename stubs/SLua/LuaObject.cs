// Replacement for SLua's runtime (SLua.LuaObject, LuaDelegation, LuaSvr, LuaState, LuaFunction,
// LuaTable and LuaInterface's callback types), written on KeraLua's real Lua 5.4 from what the
// project's Lua_*.cs bindings call.
//
// A binding returns true and its results, or what error(l, e) pushes: false and the exception's
// message. A Lua wrapper turns that into plain results or a Lua error, so no error ever unwinds
// through a managed frame. A C# object goes to Lua as a userdata holding a handle; its metatable
// is the one of the nearest type that a binding registered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr l);

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }
}

namespace SLua
{
    using LuaInterface;

    public class LuaObject
    {
        static readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        static readonly Dictionary<object, int> handles = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<Type, int> typeIds = new Dictionary<Type, int>();
        static readonly Dictionary<LuaCSFunction, KeraLua.LuaFunction> natives = new Dictionary<LuaCSFunction, KeraLua.LuaFunction>();
        static int nextHandle = 1;

        internal static Lua L(IntPtr l)
        {
            return Lua.FromIntPtr(l);
        }

        /// <summary>Keeps the native delegate alive as long as the program runs.</summary>
        internal static void pushFunction(IntPtr l, LuaCSFunction f)
        {
            KeraLua.LuaFunction native;
            lock (natives)
            {
                if (!natives.TryGetValue(f, out native))
                {
                    native = new KeraLua.LuaFunction(f);
                    natives[f] = native;
                }
            }
            L(l).PushCFunction(native);
        }

        /// <summary>Calls a function of the runtime's own Lua part, kept in the registry.</summary>
        static void callHelper(IntPtr l, string name, int nargs)
        {
            Lua lua = L(l);
            lua.GetField(LuaRegistry.Index, "slua_helpers");
            lua.GetField(-1, name);
            lua.Remove(-2);
            lua.Insert(-(nargs + 1));
            if (lua.PCall(nargs, 0, 0) != LuaStatus.OK)
            {
                string msg = lua.ToString(-1, false);
                lua.Pop(1);
                throw new Exception(msg);
            }
        }

        public static void getTypeTable(IntPtr l, string name)
        {
            L(l).PushString(name);
            callHelper(l, "begin", 1);
        }

        /// <summary>A function under its method name; a name ending in _s is static and loses the suffix.</summary>
        public static void addMember(IntPtr l, LuaCSFunction func)
        {
            string name = func.Method.Name;
            bool isStatic = name.EndsWith("_s");
            if (isStatic)
                name = name.Substring(0, name.Length - 2);
            Lua lua = L(l);
            lua.PushString(name);
            pushFunction(l, func);
            lua.PushBoolean(isStatic);
            callHelper(l, "func", 3);
        }

        public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
        {
            Lua lua = L(l);
            lua.PushString(name);
            if (get == null) lua.PushNil(); else pushFunction(l, get);
            if (set == null) lua.PushNil(); else pushFunction(l, set);
            lua.PushBoolean(instance);
            callHelper(l, "prop", 4);
        }

        static int typeId(Type t)
        {
            lock (typeIds)
            {
                if (!typeIds.TryGetValue(t, out int id))
                {
                    id = typeIds.Count + 1;
                    typeIds[t] = id;
                }
                return id;
            }
        }

        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
        {
            createTypeMetatable(l, con, self, null);
        }

        /// <summary>Makes the (dotted) global table with the static members, and the instance metatable.</summary>
        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
        {
            Lua lua = L(l);
            lua.PushInteger(typeId(self));
            if (parent == null) lua.PushNil(); else lua.PushInteger(typeId(parent));
            if (con == null) lua.PushNil(); else pushFunction(l, con);
            callHelper(l, "finish", 3);
        }

        static int handleOf(object o)
        {
            lock (objects)
            {
                if (!handles.TryGetValue(o, out int h))
                {
                    h = nextHandle++;
                    handles[o] = h;
                    objects[h] = o;
                }
                return h;
            }
        }

        /// <summary>The same object always gives the same userdata.</summary>
        static void pushObject(IntPtr l, object o)
        {
            Lua lua = L(l);
            int h = handleOf(o);
            lua.GetField(LuaRegistry.Index, "slua_ud");
            if (lua.RawGetInteger(-1, h) == LuaType.UserData)
            {
                lua.Remove(-2);
                return;
            }
            lua.Pop(1);
            IntPtr mem = lua.NewUserData(sizeof(int));
            Marshal.WriteInt32(mem, h);
            lua.GetField(LuaRegistry.Index, "slua_mt");
            bool found = false;
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                int id;
                lock (typeIds)
                {
                    if (!typeIds.TryGetValue(t, out id))
                        continue;
                }
                if (found = lua.RawGetInteger(-1, id) == LuaType.Table)
                    break;
                lua.Pop(1);
            }
            if (!found)
                lua.RawGetInteger(-1, 0);
            lua.SetMetaTable(-3);
            lua.Pop(1);
            lua.PushCopy(-1);
            lua.RawSetInteger(-3, h);
            lua.Remove(-2);
        }

        internal static object objectAt(IntPtr l, int p)
        {
            Lua lua = L(l);
            if (lua.Type(p) != LuaType.UserData || lua.IsLightUserData(p))
                return null;
            int h = Marshal.ReadInt32(lua.ToUserData(p));
            lock (objects)
                return objects.TryGetValue(h, out object o) ? o : null;
        }

        public static void pushValue(IntPtr l, object o)
        {
            Lua lua = L(l);
            switch (o)
            {
                case null: lua.PushNil(); break;
                case bool b: lua.PushBoolean(b); break;
                case string s: lua.PushString(s); break;
                case int i: lua.PushInteger(i); break;
                case uint u: lua.PushInteger(u); break;
                case long n: lua.PushInteger(n); break;
                case short n: lua.PushInteger(n); break;
                case byte n: lua.PushInteger(n); break;
                case float f: lua.PushNumber(f); break;
                case double d: lua.PushNumber(d); break;
                // Vector2 and Vector3 go to Lua as plain tables with x, y and z fields and no
                // metatable, so Lua code gets no vector methods or operators on them; SLua's own
                // push gives these tables the Vector metatable.
                case Vector2 v:
                    lua.NewTable();
                    lua.PushNumber(v.x); lua.SetField(-2, "x");
                    lua.PushNumber(v.y); lua.SetField(-2, "y");
                    break;
                case Vector3 v:
                    lua.NewTable();
                    lua.PushNumber(v.x); lua.SetField(-2, "x");
                    lua.PushNumber(v.y); lua.SetField(-2, "y");
                    lua.PushNumber(v.z); lua.SetField(-2, "z");
                    break;
                case LuaVar v: v.push(l); break;
                case LuaCSFunction f: pushFunction(l, f); break;
                default: pushObject(l, o); break;
            }
        }

        public static void pushEnum(IntPtr l, int e)
        {
            L(l).PushInteger(e);
        }

        public static int error(IntPtr l, Exception e)
        {
            Lua lua = L(l);
            lua.PushBoolean(false);
            lua.PushString(e.Message);
            return 2;
        }

        public static object checkSelf(IntPtr l)
        {
            object o = objectAt(l, 1);
            if (o == null)
                throw new Exception("arg 1 expect self, but get " + L(l).TypeName(1));
            return o;
        }

        static Exception wrongType(IntPtr l, int p, string expected)
        {
            return new Exception(string.Format("arg {0} expect {1}, but get {2}", p, expected, L(l).TypeName(p)));
        }

        static double number(IntPtr l, int p)
        {
            Lua lua = L(l);
            if (!lua.IsNumber(p))
                throw wrongType(l, p, "number");
            return lua.ToNumber(p);
        }

        static long integer(IntPtr l, int p)
        {
            double d = number(l, p);
            if (d != Math.Floor(d))
                throw new Exception(string.Format("arg {0} number has no integer representation", p));
            return (long)d;
        }

        public static bool checkType(IntPtr l, int p, out int v) { v = (int)integer(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out uint v) { v = (uint)integer(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out long v) { v = integer(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out float v) { v = (float)number(l, p); return true; }
        public static bool checkType(IntPtr l, int p, out double v) { v = number(l, p); return true; }

        public static bool checkType(IntPtr l, int p, out bool v)
        {
            if (L(l).Type(p) != LuaType.Boolean)
                throw wrongType(l, p, "boolean");
            v = L(l).ToBoolean(p);
            return true;
        }

        public static bool checkType(IntPtr l, int p, out string v)
        {
            Lua lua = L(l);
            if (lua.IsNoneOrNil(p))
                v = null;
            else if (lua.IsStringOrNumber(p))
                v = lua.ToString(p, false);
            else
                throw wrongType(l, p, "string");
            return true;
        }

        static float field(Lua lua, int p, string name)
        {
            lua.GetField(p, name);
            float f = lua.IsNumber(-1) ? (float)lua.ToNumber(-1) : 0f;
            lua.Pop(1);
            return f;
        }

        public static bool checkType(IntPtr l, int p, out Vector3 v)
        {
            Lua lua = L(l);
            if (lua.Type(p) != LuaType.Table)
                throw wrongType(l, p, "Vector3");
            p = lua.AbsIndex(p);
            v = new Vector3(field(lua, p, "x"), field(lua, p, "y"), field(lua, p, "z"));
            return true;
        }

        public static bool checkType(IntPtr l, int p, out Vector2 v)
        {
            Lua lua = L(l);
            if (lua.Type(p) != LuaType.Table)
                throw wrongType(l, p, "Vector2");
            p = lua.AbsIndex(p);
            v = new Vector2(field(lua, p, "x"), field(lua, p, "y"));
            return true;
        }

        public static bool checkType(IntPtr l, int p, out Hashtable v)
        {
            Lua lua = L(l);
            if (lua.Type(p) != LuaType.Table)
                throw wrongType(l, p, "table");
            p = lua.AbsIndex(p);
            v = new Hashtable();
            lua.PushNil();
            while (lua.Next(p))
            {
                v[toObject(l, -2)] = toObject(l, -1);
                lua.Pop(1);
            }
            return true;
        }

        /// <summary>An object from its userdata, nil as null.</summary>
        public static bool checkType<T>(IntPtr l, int p, out T v)
        {
            if (L(l).IsNil(p) && default(T) == null)
            {
                v = default(T);
                return true;
            }
            if (objectAt(l, p) is T t)
            {
                v = t;
                return true;
            }
            throw wrongType(l, p, typeof(T).Name);
        }

        public static bool checkValueType<T>(IntPtr l, int p, out T v) where T : struct
        {
            if (objectAt(l, p) is T t)
            {
                v = t;
                return true;
            }
            throw wrongType(l, p, typeof(T).Name);
        }

        public static bool checkEnum<T>(IntPtr l, int p, out T v) where T : struct
        {
            v = (T)Enum.ToObject(typeof(T), integer(l, p));
            return true;
        }

        /// <summary>A Lua value as C#: integers as long, other numbers as double, tables and functions by reference.</summary>
        internal static object toObject(IntPtr l, int p)
        {
            Lua lua = L(l);
            switch (lua.Type(p))
            {
                case LuaType.Boolean: return lua.ToBoolean(p);
                case LuaType.Number: return lua.IsInteger(p) ? (object)lua.ToInteger(p) : lua.ToNumber(p);
                case LuaType.String: return lua.ToString(p, false);
                case LuaType.UserData: return objectAt(l, p);
                case LuaType.Function: return new LuaFunction(l, p);
                case LuaType.Table: return new LuaTable(l, p);
                default: return null;
            }
        }
    }
}
