/*
 * Static helpers: the current Unix time in whole seconds, and logout through the global Lua
 * function Logout.
 */
using System;
using UI.Controller;

public class UtilTools
{
    /// <summary>
    /// Seconds since 1970 (UTC).
    /// </summary>
    public static int GetServerTime()
    {
        return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    public static void Logout()
    {
        UIManager.CallLuaFuncCall("Logout");
    }
}
