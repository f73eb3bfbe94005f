// Replacement for SLua's state and references (SLua.LuaSvr, LuaState, LuaVar, LuaFunction,
// LuaTable, LuaDelegation) on KeraLua. See LuaObject.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using KeraLua;

namespace SLua
{
    public class LuaSvr
    {
        public static LuaState mainState;

        public LuaSvr()
        {
            mainState = new LuaState();
        }
    }

    public class LuaState : IDisposable
    {
        // The runtime's own Lua part: type tables for the bindings, the wrapper that turns
        // (true, results...) into results and (false, message) into a Lua error, and the caches.
        const string Boot = @"
local reg = ...
local types, cur = {}, nil
local function unwrap(ok, ...)
  if ok == true then return ... end
  error(..., 0)
end
local function wrap(f) return function(...) return unwrap(f(...)) end end
local function lookup(t, k, inst)
  while t do
    local f = inst and t.funcs[k]
    if f then return f end
    local p = (inst and t.props or t.sprops)[k]
    if p then return nil, p end
    t = t.parent and types[t.parent]
  end
end
local h = {}
function h.begin(name) cur = { name = name, funcs = {}, props = {}, sfuncs = {}, sprops = {} } end
function h.func(name, f, static) (static and cur.sfuncs or cur.funcs)[name] = wrap(f) end
function h.prop(name, get, set, inst) (inst and cur.props or cur.sprops)[name] = { get = get, set = set } end
function h.finish(id, parent, ctor)
  local t = cur
  t.parent = parent
  types[id] = t
  local cls, scope, last = {}, _G, nil
  for part in string.gmatch(t.name, '[^%.]+') do
    if last then
      scope[last] = rawget(scope, last) or {}
      scope = scope[last]
    end
    last = part
  end
  for k, f in pairs(t.sfuncs) do cls[k] = f end
  setmetatable(cls, {
    __index = function(c, k)
      local _, p = lookup(t, k, false)
      if not p then return nil end
      if not p.get then error(t.name .. '.' .. k .. ' is write-only', 2) end
      return unwrap(p.get(c))
    end,
    __newindex = function(c, k, v)
      local _, p = lookup(t, k, false)
      if not p then return rawset(c, k, v) end
      if not p.set then error(t.name .. '.' .. k .. ' is read-only', 2) end
      unwrap(p.set(c, v))
    end,
    __call = ctor and function(c, ...) return unwrap(ctor(c, ...)) end or nil,
  })
  scope[last] = cls
  reg.slua_mt[id] = {
    __name = t.name,
    __index = function(o, k)
      local f, p = lookup(t, k, true)
      if f then return f end
      if not p then return nil end
      if not p.get then error(t.name .. '.' .. k .. ' is write-only', 2) end
      return unwrap(p.get(o))
    end,
    __newindex = function(o, k, v)
      local _, p = lookup(t, k, true)
      if not p then error(t.name .. ' has no member ' .. k, 2) end
      if not p.set then error(t.name .. '.' .. k .. ' is read-only', 2) end
      unwrap(p.set(o, v))
    end,
    __tostring = reg.slua_tostring,
  }
end
reg.slua_helpers = h
reg.slua_mt = { [0] = { __tostring = reg.slua_tostring } }
reg.slua_ud = setmetatable({}, { __mode = 'v' })
reg.slua_fn = setmetatable({}, { __mode = 'k' })
";

        static readonly LuaInterface.LuaCSFunction tostring = ToString_;
        readonly Lua lua;

        public IntPtr L { get { return lua.Handle; } }

        public LuaState()
        {
            lua = new Lua();
            lua.PushCopy((int)LuaRegistry.Index);
            LuaObject.pushFunction(L, tostring);
            lua.SetField(-2, "slua_tostring");
            if (lua.LoadString(Boot, "slua") != LuaStatus.OK)
                throw new Exception(lua.ToString(-1, false));
            lua.Insert(-2);
            if (lua.PCall(1, 0, 0) != LuaStatus.OK)
                throw new Exception(lua.ToString(-1, false));
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int ToString_(IntPtr l)
        {
            object o = LuaObject.objectAt(l, 1);
            string s;
            try
            {
                s = o == null ? "userdata" : o.ToString();
            }
            catch (Exception e)
            {
                s = e.Message;
            }
            Lua.FromIntPtr(l).PushString(s);
            return 1;
        }

        /// <summary>Calls each reg of the bind list.</summary>
        public void bind(Action<IntPtr>[] list)
        {
            foreach (Action<IntPtr> reg in list)
                reg(L);
        }

        object run(string chunkName, LuaStatus loaded)
        {
            int top = lua.GetTop() - 1;
            if (loaded != LuaStatus.OK || lua.PCall(0, -1, 0) != LuaStatus.OK)
            {
                string msg = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new Exception(msg);
            }
            object result = lua.GetTop() > top ? LuaObject.toObject(L, top + 1) : null;
            lua.SetTop(top);
            return result;
        }

        /// <summary>Runs the code and gives its first result; a Lua error is thrown as an exception.</summary>
        public object doString(string str, string chunkName = "chunk")
        {
            // A load or run error is thrown here as an exception, while SLua's doString reports
            // the error and returns null.
            return run(chunkName, lua.LoadString(str, chunkName));
        }

        public object doFile(string path)
        {
            return run(path, lua.LoadString(File.ReadAllText(path), "@" + Path.GetFileName(path)));
        }

        /// <summary>A value by its global name or a dotted path.</summary>
        public object this[string path]
        {
            get
            {
                int top = lua.GetTop();
                lua.PushGlobalTable();
                foreach (string part in path.Split('.'))
                {
                    if (lua.Type(-1) != LuaType.Table)
                    {
                        lua.SetTop(top);
                        return null;
                    }
                    lua.GetField(-1, part);
                }
                object o = LuaObject.toObject(L, -1);
                lua.SetTop(top);
                return o;
            }
        }

        public LuaFunction getFunction(string name)
        {
            return this[name] as LuaFunction;
        }

        public void Dispose()
        {
            lua.Dispose();
        }
    }

    /// <summary>A Lua value held by a registry reference.</summary>
    public class LuaVar
    {
        protected readonly IntPtr state;
        protected readonly int valueref;

        internal LuaVar(IntPtr l, int p)
        {
            Lua lua = Lua.FromIntPtr(l);
            state = lua.MainThread.Handle;
            lua.PushCopy(p);
            valueref = lua.Ref(LuaRegistry.Index);
        }

        internal void push(IntPtr l)
        {
            Lua.FromIntPtr(l).RawGetInteger(LuaRegistry.Index, valueref);
        }
    }

    public class LuaTable : LuaVar
    {
        internal LuaTable(IntPtr l, int p) : base(l, p) { }
    }

    public class LuaFunction : LuaVar
    {
        internal LuaFunction(IntPtr l, int p) : base(l, p) { }

        /// <summary>Calls with the arguments pushed by pushValue; gives the first result.</summary>
        public object call(params object[] args)
        {
            Lua lua = Lua.FromIntPtr(state);
            int top = lua.GetTop();
            push(state);
            foreach (object a in args ?? new object[] { null })
                LuaObject.pushValue(state, a);
            if (lua.PCall(args == null ? 1 : args.Length, 1, 0) != LuaStatus.OK)
            {
                string msg = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new Exception(msg);
            }
            object result = LuaObject.toObject(state, -1);
            lua.SetTop(top);
            return result;
        }
    }

    public class LuaDelegation
    {
        static readonly Dictionary<(IntPtr, long, Type), Delegate> delegates = new Dictionary<(IntPtr, long, Type), Delegate>();

        /// <summary>
        /// A Lua function as a delegate of type T; nil gives null. {"+=", f} gives op 1 and
        /// {"-=", f} op 2, plain assignment op 0. The same function gives the same delegate.
        /// </summary>
        public static int checkDelegate<T>(IntPtr l, int p, out T ua) where T : class
        {
            Lua lua = Lua.FromIntPtr(l);
            p = lua.AbsIndex(p);
            int op = 0;
            int f = p;
            if (lua.Type(p) == LuaType.Table)
            {
                lua.RawGetInteger(p, 1);
                string s = lua.ToString(-1, false);
                lua.Pop(1);
                op = s == "+=" ? 1 : s == "-=" ? 2 : throw new Exception("delegate op must be += or -=");
                lua.RawGetInteger(p, 2);
                f = lua.GetTop();
            }
            try
            {
                if (lua.IsNil(f))
                {
                    ua = null;
                    return op;
                }
                if (lua.Type(f) != LuaType.Function)
                    throw new Exception(string.Format("arg {0} expect function, but get {1}", p, lua.TypeName(f)));
                ua = (T)(object)get(l, f, typeof(T));
                return op;
            }
            finally
            {
                if (f != p)
                    lua.Pop(1);
            }
        }

        static Delegate get(IntPtr l, int f, Type type)
        {
            Lua lua = Lua.FromIntPtr(l);
            // Each function gets a number that stays the same while the function lives.
            lua.GetField(LuaRegistry.Index, "slua_fn");
            lua.PushCopy(f);
            lua.RawGet(-2);
            long id;
            if (lua.IsInteger(-1))
                id = lua.ToInteger(-1);
            else
            {
                id = delegates.Count + 1;
                lua.PushCopy(f);
                lua.PushInteger(id);
                lua.RawSet(-4);
            }
            lua.Pop(2);
            var key = (lua.MainThread.Handle, id, type);
            lock (delegates)
            {
                if (!delegates.TryGetValue(key, out Delegate d))
                {
                    d = make(new LuaFunction(l, f), type);
                    delegates[key] = d;
                }
                return d;
            }
        }

        static Delegate make(LuaFunction fn, Type type)
        {
            var invoke = type.GetMethod("Invoke");
            var ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression call = Expression.Call(Expression.Constant(fn), typeof(LuaFunction).GetMethod("call"),
                Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))));
            if (invoke.ReturnType == typeof(void))
                call = Expression.Block(typeof(void), call);
            else
                call = Expression.Call(typeof(LuaDelegation).GetMethod("convert", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                    .MakeGenericMethod(invoke.ReturnType), call);
            return Expression.Lambda(type, call, ps).Compile();
        }

        static R convert<R>(object o)
        {
            return o == null ? default(R) : o is R r ? r : (R)Convert.ChangeType(o, typeof(R));
        }
    }
}
