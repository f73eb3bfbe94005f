using System;
using SLua;
using Utils;

namespace UI.Controller
{
    /// <summary>
    /// Calls a global Lua function by name from C#. "Table:Func" calls the table's function with the
    /// table as self. A missing function or a Lua error is logged and gives null.
    /// </summary>
    public class UIManager
    {
        public static object CallLuaFuncCall(string funcName, params object[] args)
        {
            LuaState state = LuaSvr.mainState;
            if (state == null)
            {
                LogSys.LogError("CallLuaFunc " + funcName + ": no Lua state");
                return null;
            }
            int colon = funcName.IndexOf(':');
            LuaFunction func = state.getFunction(funcName.Replace(':', '.'));
            if (func == null)
            {
                LogSys.LogError("CallLuaFunc: no Lua function " + funcName);
                return null;
            }
            if (colon >= 0)
            {
                object[] withSelf = new object[args.Length + 1];
                withSelf[0] = state[funcName.Substring(0, colon)];
                Array.Copy(args, 0, withSelf, 1, args.Length);
                args = withSelf;
            }
            try
            {
                return func.call(args);
            }
            catch (Exception e)
            {
                LogSys.LogError("CallLuaFunc " + funcName + ": " + e.Message);
                return null;
            }
        }

        public static object CallLuaFuncParam(string funcName, string param, int iParam)
        {
            return CallLuaFuncCall(funcName, param, iParam);
        }
    }
}
