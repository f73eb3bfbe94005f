/*
 * Exposes sdk.SDKManager to Lua through SLua. Each static function here has the LuaCSFunction
 * shape: it reads its arguments from the Lua stack at l, calls into SDKManager and pushes its
 * results back. Every function pushes true before any real value, and any exception is turned into
 * a Lua error through error(l, e), so Lua callers always see a success flag first. Pay,
 * LoadUrlXml, GetConfig, loadCallback and CommonSDKInterface act on the shared instance from
 * Utils.Singleton, while the other functions touch static members. reg must run against a Lua
 * state before Lua can reach any of these functions.
 */
using System;
using System.Collections;
using SLua;

/// <summary>
/// Holds no state of its own. Every function works only on the Lua stack it is handed and on
/// SDKManager, so all Lua states share one set of SDKManager statics and one singleton.
/// </summary>
public class Lua_sdk_SDKManager : LuaObject
{
    /// <summary>
    /// This attribute marks the method as a callback from native Lua code, which ahead-of-time
    /// compiled platforms need in order to let a static C# method be passed to native code. The
    /// same attribute is repeated on every function that reg registers.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int constructor(IntPtr l)
    {
        // Wrapping the whole body means a failing argument check or a throwing SDKManager call
        // never escapes into native Lua code. It comes back as a normal Lua error instead.
        try
        {
            // This builds a fresh SDKManager and does not return the singleton. An object that Lua
            // creates by calling the type is therefore not the instance that Pay, loadCallback and
            // CommonSDKInterface work on.
            sdk.SDKManager manager = new sdk.SDKManager();
            // The leading true is the success flag that the Lua side reads before the real
            // results. That is why every success path pushes it first.
            pushValue(l, true);
            pushValue(l, manager);
            // The 2 counts both the flag and the new object. The return value must always equal
            // the number of values pushed.
            return 2;
        }
        catch (Exception e)
        {
            // error(l, e) reports the exception to Lua and supplies the return count itself, so no
            // values from this path are pushed here.
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int Pay_s(IntPtr l)
    {
        try
        {
            // Pay goes through the singleton. Any state that Pay depends on must already be set on
            // that shared instance and not on an object made by the Lua constructor.
            sdk.SDKManager manager = Utils.Singleton<sdk.SDKManager>.getInstance();
            string productID;
            // Slot 1 is not read. The product id must sit in slot 2 and the table in slot 3, which
            // is the layout a colon call such as SDKManager:Pay(id, data) produces. If the value
            // is not convertible to a string, checkType throws and Pay is never reached.
            checkType(l, 2, out productID);
            Hashtable hashData;
            // The Lua value in slot 3 is converted to a Hashtable here. A value of the wrong type
            // throws before Pay runs, so a rejected call leaves no payment half started.
            checkType(l, 3, out hashData);
            // Pay hands nothing back to Lua. The true pushed next only means that no exception was
            // thrown on the C# side, not that the payment itself went through.
            manager.Pay(productID, hashData);
            pushValue(l, true);
            // This returns only the flag. Setters and void methods in this class all use this
            // one-value shape.
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int LoadUrlXml_s(IntPtr l)
    {
        try
        {
            // Like Pay, this acts on the singleton and reads no arguments, so Lua may pass
            // anything or nothing. Only the success flag goes back.
            Utils.Singleton<sdk.SDKManager>.getInstance().LoadUrlXml();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetConfig_s(IntPtr l)
    {
        try
        {
            // This also acts on the singleton. Nothing from the call reaches Lua except the flag,
            // so Lua has to read any effect of the call through the property getters registered in
            // reg.
            Utils.Singleton<sdk.SDKManager>.getInstance().GetConfig();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int isAppStoreVersion_s(IntPtr l)
    {
        try
        {
            // This is a static query and needs no instance. The bool is pushed after the flag, so
            // Lua gets two values: true and then the answer.
            bool result = sdk.SDKManager.isAppStoreVersion();
            pushValue(l, true);
            pushValue(l, result);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int ToCheckVersion_s(IntPtr l)
    {
        try
        {
            // This is a static call with no arguments. Lua can only tell whether it threw, because
            // nothing else is returned.
            sdk.SDKManager.ToCheckVersion();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int IsOfficialPay_s(IntPtr l)
    {
        try
        {
            // The same two-value shape as isAppStoreVersion_s: the flag first, then the bool
            // result.
            bool result = sdk.SDKManager.IsOfficialPay();
            pushValue(l, true);
            pushValue(l, result);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int IsTaiJiDunLoginServer_s(IntPtr l)
    {
        try
        {
            // This is static and reads nothing from the stack. The result follows the flag.
            bool result = sdk.SDKManager.IsTaiJiDunLoginServer();
            pushValue(l, true);
            pushValue(l, result);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int RequestTaiJiDunLoginIpPort_s(IntPtr l)
    {
        try
        {
            // This is static and void. Anything it produces has to be read back through other
            // members, because this wrapper returns only the flag.
            sdk.SDKManager.RequestTaiJiDunLoginIpPort();
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int GetSaveUrl_s(IntPtr l)
    {
        try
        {
            string path;
            // Unlike Pay, the path is read from slot 1, so this function expects dot syntax such
            // as SDKManager.GetSaveUrl(path). A colon call would place the type table in slot 1,
            // and checkType would reject it as a string.
            checkType(l, 1, out path);
            // The string result from the static call is pushed unchanged after the flag, so Lua
            // receives (true, result).
            string result = sdk.SDKManager.GetSaveUrl(path);
            pushValue(l, true);
            pushValue(l, result);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_bInited(IntPtr l)
    {
        try
        {
            // Getters push the flag and then the current value, reading the static field at the
            // moment of the call. Nothing is cached on the Lua side, so a later change in C# shows
            // up on the next read.
            pushValue(l, true);
            pushValue(l, sdk.SDKManager.bInited);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_bInited(IntPtr l)
    {
        try
        {
            bool value;
            // Property setters find the new value in slot 2. Slot 1 holds whatever the assignment
            // was made through, and it is ignored because the target is a static field.
            checkType(l, 2, out value);
            // Because bInited is static, the write is seen by C# code and by every Lua state at
            // once, not only by the caller.
            sdk.SDKManager.bInited = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_loadCallback(IntPtr l)
    {
        try
        {
            // The singleton is fetched before the delegate is read, so a failure in either step
            // lands in the same catch. The field is then changed only on that shared instance.
            sdk.SDKManager manager = Utils.Singleton<sdk.SDKManager>.getInstance();
            sdk.SDKManager.delegateLoadComplete callback;
            // checkDelegate converts the Lua value in slot 2 into a delegateLoadComplete and
            // returns an op code that says how it should be applied.
            int op = LuaDelegation.checkDelegate(l, 2, out callback);
            // Op 0 replaces every handler already attached, op 1 chains the new one, and op 2
            // detaches it. Any other code leaves loadCallback untouched while still reporting
            // success.
            if (op == 0)
                manager.loadCallback = callback;
            else if (op == 1)
                manager.loadCallback += callback;
            else if (op == 2)
                manager.loadCallback -= callback;
            // The flag is pushed whichever branch ran. True therefore does not prove that
            // loadCallback changed.
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_hasShareParam(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Lua receives (true, hasShareParam) and reads the static bool at the moment of the
            // call.
            pushValue(l, sdk.SDKManager.hasShareParam);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_hasShareParam(IntPtr l)
    {
        try
        {
            bool value;
            // The value must be a Lua boolean, or checkType throws and the field keeps its old
            // value.
            checkType(l, 2, out value);
            sdk.SDKManager.hasShareParam = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_bUpdateServreTimedOut(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // This is read straight from the static field. There is no instance involved, so every
            // Lua reference to the type sees the same flag.
            pushValue(l, sdk.SDKManager.bUpdateServreTimedOut);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_bUpdateServreTimedOut(IntPtr l)
    {
        try
        {
            bool value;
            // As with the other bool setters, a non-boolean argument fails here before the
            // assignment, so a bad write never clears the flag.
            checkType(l, 2, out value);
            sdk.SDKManager.bUpdateServreTimedOut = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_bLoadSDKManagerSuccess(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // A two-value return, the flag then bLoadSDKManagerSuccess, like every getter in this
            // class.
            pushValue(l, sdk.SDKManager.bLoadSDKManagerSuccess);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_bLoadSDKManagerSuccess(IntPtr l)
    {
        try
        {
            bool value;
            checkType(l, 2, out value);
            // The assignment comes only after checkType succeeds. A failed conversion leaves the
            // previous value in place.
            sdk.SDKManager.bLoadSDKManagerSuccess = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_bAppStore(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // The current static bAppStore goes back after the success flag.
            pushValue(l, sdk.SDKManager.bAppStore);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_bAppStore(IntPtr l)
    {
        try
        {
            bool value;
            // Lua writes to this field freely. Nothing here keeps it in step with what
            // isAppStoreVersion_s returns, because the two are read from separate members.
            checkType(l, 2, out value);
            sdk.SDKManager.bAppStore = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_Q_ID(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Q_ID is an int field pushed as a Lua number after the flag.
            pushValue(l, sdk.SDKManager.Q_ID);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_Q_ID(IntPtr l)
    {
        try
        {
            int value;
            // The value is read as an int. A Lua value that checkType cannot convert to an int
            // throws, and Q_ID stays as it was.
            checkType(l, 2, out value);
            sdk.SDKManager.Q_ID = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_S_QID(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // S_QID is pushed the same way as Q_ID, after the flag.
            pushValue(l, sdk.SDKManager.S_QID);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_S_QID(IntPtr l)
    {
        try
        {
            int value;
            // This is the int setter for S_QID. It needs slot 2 to hold a number, as Q_ID does.
            checkType(l, 2, out value);
            sdk.SDKManager.S_QID = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_CurSDK(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // CurSDK is a static string returned as it currently stands.
            pushValue(l, sdk.SDKManager.CurSDK);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_CurSDK(IntPtr l)
    {
        try
        {
            string value;
            // String setters all read slot 2 with checkType into a string before assigning. A
            // non-string value throws before the field is touched.
            checkType(l, 2, out value);
            sdk.SDKManager.CurSDK = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_APKName(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Lua receives (true, APKName).
            pushValue(l, sdk.SDKManager.APKName);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_APKName(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // The new name lands on the static field and is seen by every later reader in C# and
            // Lua.
            sdk.SDKManager.APKName = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_url_paths(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // url_paths is read at call time and pushed as a string.
            pushValue(l, sdk.SDKManager.url_paths);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_url_paths(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // Only this one field is replaced. Setting it does not reload or recompute the URL
            // properties that sit beside it here.
            sdk.SDKManager.url_paths = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_LuaHotScriptURL(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // LuaHotScriptURL is returned after the flag and read live from the static field.
            pushValue(l, sdk.SDKManager.LuaHotScriptURL);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_LuaHotScriptURL(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // Writes go straight to the static field, so C# code reading LuaHotScriptURL later
            // sees the value set from Lua.
            sdk.SDKManager.LuaHotScriptURL = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_VersionXMLUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // VersionXMLUrl is read live on each access.
            pushValue(l, sdk.SDKManager.VersionXMLUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_VersionXMLUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // The single string argument in slot 2 replaces the field. There is no validation here
            // beyond the type check.
            sdk.SDKManager.VersionXMLUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_VersionDownloadUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Lua receives (true, VersionDownloadUrl).
            pushValue(l, sdk.SDKManager.VersionDownloadUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_VersionDownloadUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // The same string setter pattern: convert slot 2, assign to the static field, then
            // return only the flag.
            sdk.SDKManager.VersionDownloadUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_CacheDownloadUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // CacheDownloadUrl is pushed after the flag.
            pushValue(l, sdk.SDKManager.CacheDownloadUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_CacheDownloadUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // The static field is replaced only when checkType accepts slot 2 as a string.
            sdk.SDKManager.CacheDownloadUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_PVPDownloadUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // PVPDownloadUrl is returned as stored.
            pushValue(l, sdk.SDKManager.PVPDownloadUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_PVPDownloadUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // This writes the static PVPDownloadUrl field. PVPUploadUrl is set through its own
            // setter below.
            sdk.SDKManager.PVPDownloadUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_PVPUploadUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Lua receives (true, PVPUploadUrl).
            pushValue(l, sdk.SDKManager.PVPUploadUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_PVPUploadUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // One-value return after assigning PVPUploadUrl.
            sdk.SDKManager.PVPUploadUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_PackageDownloadUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // PackageDownloadUrl is pushed after the flag.
            pushValue(l, sdk.SDKManager.PackageDownloadUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_PackageDownloadUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // The value from slot 2 becomes the new PackageDownloadUrl for every later caller.
            sdk.SDKManager.PackageDownloadUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_PackageDownloadWeb(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // PackageDownloadWeb is read from its own static field, next to but apart from
            // PackageDownloadUrl.
            pushValue(l, sdk.SDKManager.PackageDownloadWeb);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_PackageDownloadWeb(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // PackageDownloadWeb is assigned only after a successful string check.
            sdk.SDKManager.PackageDownloadWeb = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_VideoReportUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Lua receives (true, VideoReportUrl).
            pushValue(l, sdk.SDKManager.VideoReportUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_VideoReportUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // This is a static string write that returns the flag alone.
            sdk.SDKManager.VideoReportUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_LoginPort(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // LoginPort is an int, unlike the string URLs around it, so Lua gets a number here.
            pushValue(l, sdk.SDKManager.LoginPort);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_LoginPort(IntPtr l)
    {
        try
        {
            int value;
            // The port is read as an int. A value that checkType cannot convert to an int throws
            // instead of being assigned.
            checkType(l, 2, out value);
            sdk.SDKManager.LoginPort = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_LoginUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // LoginUrl is read live from the static field.
            pushValue(l, sdk.SDKManager.LoginUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_LoginUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // The new value replaces LoginUrl for all callers from this point on.
            sdk.SDKManager.LoginUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_AutoLoginUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // AutoLoginUrl is pushed after the flag.
            pushValue(l, sdk.SDKManager.AutoLoginUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_AutoLoginUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // This assigns AutoLoginUrl from slot 2 and returns one value.
            sdk.SDKManager.AutoLoginUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_FastLoginURL(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Lua receives (true, FastLoginURL).
            pushValue(l, sdk.SDKManager.FastLoginURL);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_FastLoginURL(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // FastLoginURL is written only after checkType accepts slot 2 as a string.
            sdk.SDKManager.FastLoginURL = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_SaveLastLoginServerURL(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // SaveLastLoginServerURL is read at call time.
            pushValue(l, sdk.SDKManager.SaveLastLoginServerURL);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_SaveLastLoginServerURL(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // A static write that is seen by every Lua state sharing this process.
            sdk.SDKManager.SaveLastLoginServerURL = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_AccountLoginURL(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // AccountLoginURL is pushed after the flag.
            pushValue(l, sdk.SDKManager.AccountLoginURL);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_AccountLoginURL(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // AccountLoginURL is replaced from slot 2.
            sdk.SDKManager.AccountLoginURL = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_AccountRegistURL(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Lua receives (true, AccountRegistURL).
            pushValue(l, sdk.SDKManager.AccountRegistURL);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_AccountRegistURL(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // This assigns AccountRegistURL and returns only the flag.
            sdk.SDKManager.AccountRegistURL = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_AccountBindURL(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // AccountBindURL is read live.
            pushValue(l, sdk.SDKManager.AccountBindURL);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_AccountBindURL(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // AccountBindURL is set after the string check.
            sdk.SDKManager.AccountBindURL = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ResetPasswordURL(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // ResetPasswordURL is pushed after the flag.
            pushValue(l, sdk.SDKManager.ResetPasswordURL);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ResetPasswordURL(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // ResetPasswordURL is replaced on the static field.
            sdk.SDKManager.ResetPasswordURL = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_VerificationCodeURL(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Lua receives (true, VerificationCodeURL).
            pushValue(l, sdk.SDKManager.VerificationCodeURL);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_VerificationCodeURL(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // VerificationCodeURL is written from slot 2.
            sdk.SDKManager.VerificationCodeURL = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ShareWebURL(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // ShareWebURL is read at call time. hasShareParam is a separate bool with its own
            // getter and setter above.
            pushValue(l, sdk.SDKManager.ShareWebURL);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ShareWebURL(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // This assigns ShareWebURL and returns one value.
            sdk.SDKManager.ShareWebURL = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_SharePicURL(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Lua receives (true, SharePicURL).
            pushValue(l, sdk.SDKManager.SharePicURL);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_SharePicURL(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // SharePicURL is replaced after the type check.
            sdk.SDKManager.SharePicURL = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ChongZhiUrlForLua(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // ChongZhiUrlForLua is read from its own static field, separate from the ChongZhiUrl
            // field exposed further down.
            pushValue(l, sdk.SDKManager.ChongZhiUrlForLua);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ChongZhiUrlForLua(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // Only ChongZhiUrlForLua is written here. ChongZhiUrl has its own setter.
            sdk.SDKManager.ChongZhiUrlForLua = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_FriendGroupInviteURL(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // FriendGroupInviteURL is pushed after the flag.
            pushValue(l, sdk.SDKManager.FriendGroupInviteURL);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_FriendGroupInviteURL(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // FriendGroupInviteURL is set from slot 2.
            sdk.SDKManager.FriendGroupInviteURL = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ChongZhiUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Lua receives (true, ChongZhiUrl).
            pushValue(l, sdk.SDKManager.ChongZhiUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ChongZhiUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // This assigns ChongZhiUrl. The ForLua variant and ChongZhiCallbackUrl are set through
            // their own setters.
            sdk.SDKManager.ChongZhiUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_NoticeUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // NoticeUrl is read live. NoticeStrUrl is a separate field.
            pushValue(l, sdk.SDKManager.NoticeUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_NoticeUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // NoticeUrl is replaced after the string check.
            sdk.SDKManager.NoticeUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_BaiduTokenUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // BaiduTokenUrl is pushed after the flag.
            pushValue(l, sdk.SDKManager.BaiduTokenUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_BaiduTokenUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // BaiduTokenUrl is written from slot 2.
            sdk.SDKManager.BaiduTokenUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ShangHuUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Lua receives (true, ShangHuUrl).
            pushValue(l, sdk.SDKManager.ShangHuUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ShangHuUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // ShangHuUrl is set and only the flag is returned.
            sdk.SDKManager.ShangHuUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_AudioUpUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // AudioUpUrl is read at call time.
            pushValue(l, sdk.SDKManager.AudioUpUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_AudioUpUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // AudioUpUrl is replaced. AudioSaveUrl is set separately below.
            sdk.SDKManager.AudioUpUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_AudioSaveUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // AudioSaveUrl is pushed after the flag.
            pushValue(l, sdk.SDKManager.AudioSaveUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_AudioSaveUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // AudioSaveUrl is written after checkType accepts slot 2.
            sdk.SDKManager.AudioSaveUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ServerListUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Lua receives (true, ServerListUrl).
            pushValue(l, sdk.SDKManager.ServerListUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ServerListUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // ServerListUrl is replaced for every later reader.
            sdk.SDKManager.ServerListUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ChongZhiCallbackUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // ChongZhiCallbackUrl is read live.
            pushValue(l, sdk.SDKManager.ChongZhiCallbackUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ChongZhiCallbackUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // ChongZhiCallbackUrl is set from slot 2.
            sdk.SDKManager.ChongZhiCallbackUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_NoticeStrUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // NoticeStrUrl is pushed after the flag.
            pushValue(l, sdk.SDKManager.NoticeStrUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_NoticeStrUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // NoticeStrUrl is assigned after the string check.
            sdk.SDKManager.NoticeStrUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ActivesListUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Lua receives (true, ActivesListUrl).
            pushValue(l, sdk.SDKManager.ActivesListUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ActivesListUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // ActivesListUrl is replaced on the static field.
            sdk.SDKManager.ActivesListUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get__toolSDKInited(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // _toolSDKInited is a static bool exposed under its own name, leading underscore
            // included, so Lua must use that exact key.
            pushValue(l, sdk.SDKManager._toolSDKInited);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set__toolSDKInited(IntPtr l)
    {
        try
        {
            bool value;
            // The value must be a Lua boolean. Assigning here does not run any initialisation; it
            // only changes the stored flag.
            checkType(l, 2, out value);
            sdk.SDKManager._toolSDKInited = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get__commonSDKInited(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // _commonSDKInited is read the same way as _toolSDKInited.
            pushValue(l, sdk.SDKManager._commonSDKInited);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set__commonSDKInited(IntPtr l)
    {
        try
        {
            bool value;
            // This only sets the flag. It has no effect on the instance that CommonSDKInterface
            // returns.
            checkType(l, 2, out value);
            sdk.SDKManager._commonSDKInited = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_ADUrl(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Lua receives (true, ADUrl).
            pushValue(l, sdk.SDKManager.ADUrl);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int set_ADUrl(IntPtr l)
    {
        try
        {
            string value;
            checkType(l, 2, out value);
            // ADUrl is set from slot 2 and only the flag is returned.
            sdk.SDKManager.ADUrl = value;
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    public static int get_CommonSDKInterface(IntPtr l)
    {
        try
        {
            // This is an instance member, so the getter reads it off the singleton. It does not
            // use anything passed in slot 1, which means objects made by the Lua constructor do
            // not affect it.
            sdk.SDKManager manager = Utils.Singleton<sdk.SDKManager>.getInstance();
            pushValue(l, true);
            // The cast to object selects the general pushValue overload, so the interface is
            // pushed according to its runtime type and not through a narrower overload.
            pushValue(l, (object)manager.CommonSDKInterface);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Builds the Lua-side type. Registration starts with getTypeTable and ends with
    /// createTypeMetatable, and every addMember call has to fall between the two because each one
    /// adds to the table that getTypeTable left on the stack.
    /// </summary>
    public static void reg(IntPtr l)
    {
        // The string given here is the name under which Lua finds this type.
        getTypeTable(l, "sdk.SDKManager");
        // In this form, addMember takes the Lua-side name from the C# method's name, with the _s
        // suffix following SLua's naming for type-level functions. Renaming one of these methods
        // therefore changes what Lua has to call.
        addMember(l, Pay_s);
        addMember(l, LoadUrlXml_s);
        addMember(l, GetConfig_s);
        addMember(l, isAppStoreVersion_s);
        addMember(l, ToCheckVersion_s);
        addMember(l, IsOfficialPay_s);
        addMember(l, IsTaiJiDunLoginServer_s);
        addMember(l, RequestTaiJiDunLoginIpPort_s);
        addMember(l, GetSaveUrl_s);
        // In named form, the getter comes first and the setter second, and either may be null.
        // Every property here is registered with the same false flag, which matches accessors that
        // ignore any instance and go to static fields or the singleton.
        addMember(l, "bInited", get_bInited, set_bInited, false);
        // The getter is null, so Lua can assign or combine loadCallback but cannot read it back.
        addMember(l, "loadCallback", null, set_loadCallback, false);
        addMember(l, "hasShareParam", get_hasShareParam, set_hasShareParam, false);
        addMember(l, "bUpdateServreTimedOut", get_bUpdateServreTimedOut, set_bUpdateServreTimedOut, false);
        addMember(l, "bLoadSDKManagerSuccess", get_bLoadSDKManagerSuccess, set_bLoadSDKManagerSuccess, false);
        addMember(l, "bAppStore", get_bAppStore, set_bAppStore, false);
        addMember(l, "Q_ID", get_Q_ID, set_Q_ID, false);
        addMember(l, "S_QID", get_S_QID, set_S_QID, false);
        addMember(l, "CurSDK", get_CurSDK, set_CurSDK, false);
        addMember(l, "APKName", get_APKName, set_APKName, false);
        addMember(l, "url_paths", get_url_paths, set_url_paths, false);
        addMember(l, "LuaHotScriptURL", get_LuaHotScriptURL, set_LuaHotScriptURL, false);
        addMember(l, "VersionXMLUrl", get_VersionXMLUrl, set_VersionXMLUrl, false);
        addMember(l, "VersionDownloadUrl", get_VersionDownloadUrl, set_VersionDownloadUrl, false);
        addMember(l, "CacheDownloadUrl", get_CacheDownloadUrl, set_CacheDownloadUrl, false);
        addMember(l, "PVPDownloadUrl", get_PVPDownloadUrl, set_PVPDownloadUrl, false);
        addMember(l, "PVPUploadUrl", get_PVPUploadUrl, set_PVPUploadUrl, false);
        addMember(l, "PackageDownloadUrl", get_PackageDownloadUrl, set_PackageDownloadUrl, false);
        addMember(l, "PackageDownloadWeb", get_PackageDownloadWeb, set_PackageDownloadWeb, false);
        addMember(l, "VideoReportUrl", get_VideoReportUrl, set_VideoReportUrl, false);
        // LoginPort is the only int in this block of URL strings. Its setter expects a number, not
        // a string.
        addMember(l, "LoginPort", get_LoginPort, set_LoginPort, false);
        addMember(l, "LoginUrl", get_LoginUrl, set_LoginUrl, false);
        addMember(l, "AutoLoginUrl", get_AutoLoginUrl, set_AutoLoginUrl, false);
        addMember(l, "FastLoginURL", get_FastLoginURL, set_FastLoginURL, false);
        addMember(l, "SaveLastLoginServerURL", get_SaveLastLoginServerURL, set_SaveLastLoginServerURL, false);
        addMember(l, "AccountLoginURL", get_AccountLoginURL, set_AccountLoginURL, false);
        addMember(l, "AccountRegistURL", get_AccountRegistURL, set_AccountRegistURL, false);
        addMember(l, "AccountBindURL", get_AccountBindURL, set_AccountBindURL, false);
        addMember(l, "ResetPasswordURL", get_ResetPasswordURL, set_ResetPasswordURL, false);
        addMember(l, "VerificationCodeURL", get_VerificationCodeURL, set_VerificationCodeURL, false);
        addMember(l, "ShareWebURL", get_ShareWebURL, set_ShareWebURL, false);
        addMember(l, "SharePicURL", get_SharePicURL, set_SharePicURL, false);
        addMember(l, "ChongZhiUrlForLua", get_ChongZhiUrlForLua, set_ChongZhiUrlForLua, false);
        addMember(l, "FriendGroupInviteURL", get_FriendGroupInviteURL, set_FriendGroupInviteURL, false);
        addMember(l, "ChongZhiUrl", get_ChongZhiUrl, set_ChongZhiUrl, false);
        addMember(l, "NoticeUrl", get_NoticeUrl, set_NoticeUrl, false);
        addMember(l, "BaiduTokenUrl", get_BaiduTokenUrl, set_BaiduTokenUrl, false);
        addMember(l, "ShangHuUrl", get_ShangHuUrl, set_ShangHuUrl, false);
        addMember(l, "AudioUpUrl", get_AudioUpUrl, set_AudioUpUrl, false);
        addMember(l, "AudioSaveUrl", get_AudioSaveUrl, set_AudioSaveUrl, false);
        addMember(l, "ServerListUrl", get_ServerListUrl, set_ServerListUrl, false);
        addMember(l, "ChongZhiCallbackUrl", get_ChongZhiCallbackUrl, set_ChongZhiCallbackUrl, false);
        addMember(l, "NoticeStrUrl", get_NoticeStrUrl, set_NoticeStrUrl, false);
        addMember(l, "ActivesListUrl", get_ActivesListUrl, set_ActivesListUrl, false);
        // The Lua key keeps the leading underscore of the C# field.
        addMember(l, "_toolSDKInited", get__toolSDKInited, set__toolSDKInited, false);
        addMember(l, "_commonSDKInited", get__commonSDKInited, set__commonSDKInited, false);
        addMember(l, "ADUrl", get_ADUrl, set_ADUrl, false);
        // The setter is null, so CommonSDKInterface is read-only from Lua and always reflects
        // whatever the singleton currently holds.
        addMember(l, "CommonSDKInterface", get_CommonSDKInterface, null, false);
        // This closes the registration. The constructor becomes what Lua runs when it calls the
        // type, and the Singleton type is given as the parent type for this one.
        createTypeMetatable(l, constructor, typeof(sdk.SDKManager), typeof(Utils.Singleton<sdk.SDKManager>));
    }
}
