/*
 * Exposes ClientDefine's static members to Lua scripts through SLua. reg builds a Lua type table
 * named ClientDefine and attaches one native callback to each member name, so a Lua read or write
 * of that name runs the matching get_ or set_ method here. Every callback follows one pattern on
 * the Lua stack handle it receives: it pushes true as a success flag, then any result, and returns
 * how many values it pushed. An exception is caught and passed to SLua.LuaObject.error. The
 * callbacks hold no state; all state sits in ClientDefine's static fields, which Lua and C# code
 * share. reg must run against a live Lua state before any script can reach ClientDefine.
 */
using System;
using System.Collections.Generic;

using UnityEngine;



/// <summary>
/// Contains only static callbacks plus reg, and has no fields. Deriving from SLua.LuaObject places
/// it among SLua's binding classes. The code shown here never creates an instance of it.
/// </summary>
public class Lua_ClientDefine : SLua.LuaObject
{
	/// <summary>
	/// MonoPInvokeCallback marks this static method as one that native code calls through a
	/// function pointer, which ahead-of-time compiled builds need. Each callback below carries the
	/// attribute for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int InitFromIni_s(IntPtr l)
	{
		// An exception from ClientDefine's initializer ends up in the catch below, so it never
		// unwinds through the native Lua caller.
		try
		{
			// Runs ClientDefine's own initialization. What that reads or sets is decided inside
			// ClientDefine, not here.
			ClientDefine.InitFromIni();
			// Only the success flag is pushed, and the count of 1 tells Lua nothing follows it. A
			// Lua caller gets true back and no result from InitFromIni itself.
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			// error reports e to the Lua side, and its return value goes straight back as the
			// number of results. Every callback below ends the same way, so any change to error
			// reporting belongs in SLua rather than in each method.
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_bInited(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.bInited);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_bInited(IntPtr l)
	{
		try
		{
			System.Boolean v;
			// The field is assigned only after checkType has filled v. If the read fails, control
			// leaves before the assignment, so bInited keeps its old value.
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.bInited = v;
			// Only the flag goes back, so a Lua assignment returns no value, as in InitFromIni_s.
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_PLAT_FORM_TYPE(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.PLAT_FORM_TYPE);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_IOS_GREEN_TIME(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			// The DateTime is pushed the same way as the primitive fields. The getter needs
			// nothing type-specific, unlike the setter below.
			SLua.LuaObject.pushValue(l, ClientDefine.IOS_GREEN_TIME);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_IOS_GREEN_TIME(IntPtr l)
	{
		try
		{
			System.DateTime v;
			// DateTime is read through the generic checkValueType reader, not through one of the
			// checkType calls used for the bool, int, uint and string members. Any change to how
			// Lua passes this value must keep to that reader.
			SLua.LuaObject.checkValueType<System.DateTime>(l, 2, out v);
			ClientDefine.IOS_GREEN_TIME = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_PROJECT_NAME(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.PROJECT_NAME);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_APP_NAME(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.APP_NAME);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_APP_NAME(IntPtr l)
	{
		try
		{
			System.String v;
			// String setter. The value checkType yields from index 2 is stored as it stands, with
			// no trimming or format check. The same holds for the version strings, the server
			// address strings and the other string members below.
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.APP_NAME = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_LOCAL_PROGRAM_VERSION(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			// The version strings are returned exactly as stored, so Lua sees whatever InitFromIni
			// or an earlier set_ call last put there.
			SLua.LuaObject.pushValue(l, ClientDefine.LOCAL_PROGRAM_VERSION);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_LOCAL_PROGRAM_VERSION(IntPtr l)
	{
		try
		{
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			// Writing this from Lua changes the shared static field at once, so C# code that reads
			// LOCAL_PROGRAM_VERSION afterwards sees the Lua-written value.
			ClientDefine.LOCAL_PROGRAM_VERSION = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_LOCAL_SOURCE_VERSION(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.LOCAL_SOURCE_VERSION);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_LOCAL_SOURCE_VERSION(IntPtr l)
	{
		try
		{
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.LOCAL_SOURCE_VERSION = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_VERSION_CODE(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.VERSION_CODE);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_VERSION_CODE(IntPtr l)
	{
		try
		{
			System.Int32 v;
			// Stored as Int32 with no range check here. Any value checkType accepts as Int32 goes
			// straight into VERSION_CODE.
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.VERSION_CODE = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_VERSION_SERVER_IP(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.VERSION_SERVER_IP);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_VERSION_SERVER_IP(IntPtr l)
	{
		try
		{
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			// The address is kept as a plain string. Nothing here parses or resolves it, so a
			// malformed value is only noticed by whatever code later uses the field.
			ClientDefine.VERSION_SERVER_IP = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_LOGIN_SERVER_IP(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.LOGIN_SERVER_IP);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_LOGIN_SERVER_IP(IntPtr l)
	{
		try
		{
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.LOGIN_SERVER_IP = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_LOGIN_SERVER_PORT(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.LOGIN_SERVER_PORT);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_LOGIN_SERVER_PORT(IntPtr l)
	{
		try
		{
			System.Int32 v;
			// Stored as Int32 with no check against the 0 to 65535 port range, so a value such as
			// -1 or 70000 passes through unchanged to ClientDefine.LOGIN_SERVER_PORT.
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.LOGIN_SERVER_PORT = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_GAME_IN_DEVELOPING(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.GAME_IN_DEVELOPING);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_GAME_IN_DEVELOPING(IntPtr l)
	{
		try
		{
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			// GAME_IN_DEVELOPING is an Int32 on both sides, not a Boolean. A Lua script that sets
			// it writes a number, and comparisons against it in C# are numeric.
			ClientDefine.GAME_IN_DEVELOPING = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_THIRD_PARTY_SDK(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.THIRD_PARTY_SDK);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_THIRD_PARTY_SDK(IntPtr l)
	{
		try
		{
			System.Boolean v;
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.THIRD_PARTY_SDK = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_LUA_MODULE(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.LUA_MODULE);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_LUA_MODULE(IntPtr l)
	{
		try
		{
			System.Boolean v;
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.LUA_MODULE = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_heroSoundDic(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			// Pushes the dictionary currently held in the field. The set_ counterpart below
			// replaces that dictionary as a whole and never edits its entries.
			SLua.LuaObject.pushValue(l, ClientDefine.heroSoundDic);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_heroSoundDic(IntPtr l)
	{
		try
		{
			System.Collections.Generic.Dictionary<uint, uint> v;
			// The field is pointed at the dictionary object read from index 2. Entries are not
			// merged, so keys that exist only in the previous dictionary are no longer reachable
			// through heroSoundDic after this runs.
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.heroSoundDic = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_EditorAuthor(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.EditorAuthor);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_EditorAuthor(IntPtr l)
	{
		try
		{
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.EditorAuthor = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_PRE_NAME(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.PRE_NAME);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_PRE_NAME(IntPtr l)
	{
		try
		{
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.PRE_NAME = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_SUF_NAME(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.SUF_NAME);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_SUF_NAME(IntPtr l)
	{
		try
		{
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.SUF_NAME = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_PLATFORM_FLAG(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.PLATFORM_FLAG);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_PLATFORM_FLAG(IntPtr l)
	{
		try
		{
			System.UInt32 v;
			// PLATFORM_FLAG is read as UInt32, the only unsigned member here. Its setter is the
			// only one that uses that checkType form.
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.PLATFORM_FLAG = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isGreenPackage(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.isGreenPackage);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isGreenPackage(IntPtr l)
	{
		try
		{
			System.Boolean v;
			SLua.LuaObject.checkType(l, 2, out v);
			// Unlike the Int32 switches further down, isGreenPackage is a Boolean, so Lua writes
			// true or false to it.
			ClientDefine.isGreenPackage = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_sTestID(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.sTestID);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_sTestID(IntPtr l)
	{
		try
		{
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.sTestID = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_sTestPassword(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.sTestPassword);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_sTestPassword(IntPtr l)
	{
		try
		{
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.sTestPassword = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_bEnableLog(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.bEnableLog);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_bEnableLog(IntPtr l)
	{
		try
		{
			System.Boolean v;
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.bEnableLog = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get_iMessageType(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine.iMessageType);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set_iMessageType(IntPtr l)
	{
		try
		{
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine.iMessageType = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get__IsLoadResourcesFromCDN(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			// Members whose C# names begin with an underscore keep that spelling in reg, so Lua
			// scripts must use ClientDefine._IsLoadResourcesFromCDN, underscore included.
			SLua.LuaObject.pushValue(l, ClientDefine._IsLoadResourcesFromCDN);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set__IsLoadResourcesFromCDN(IntPtr l)
	{
		try
		{
			System.Boolean v;
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine._IsLoadResourcesFromCDN = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get__IsFirstUseStreamingAssets(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine._IsFirstUseStreamingAssets);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set__IsFirstUseStreamingAssets(IntPtr l)
	{
		try
		{
			System.Boolean v;
			SLua.LuaObject.checkType(l, 2, out v);
			// Another Boolean switch. It follows the same read-at-index-2-then-assign order as
			// every other setter.
			ClientDefine._IsFirstUseStreamingAssets = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get__OpenGuideFlag(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine._OpenGuideFlag);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set__OpenGuideFlag(IntPtr l)
	{
		try
		{
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			// _OpenGuideFlag, _ShowGuideSwitch, _OpenVipPay and _OpenNotice are all Int32 rather
			// than Boolean on both sides, so Lua writes numbers to them, not booleans.
			ClientDefine._OpenGuideFlag = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get__ShowGuideSwitch(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine._ShowGuideSwitch);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set__ShowGuideSwitch(IntPtr l)
	{
		try
		{
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine._ShowGuideSwitch = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get__OpenVipPay(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine._OpenVipPay);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set__OpenVipPay(IntPtr l)
	{
		try
		{
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine._OpenVipPay = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get__OpenNotice(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine._OpenNotice);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set__OpenNotice(IntPtr l)
	{
		try
		{
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			ClientDefine._OpenNotice = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get__DoNotCheckVersion(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine._DoNotCheckVersion);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set__DoNotCheckVersion(IntPtr l)
	{
		try
		{
			System.Boolean v;
			SLua.LuaObject.checkType(l, 2, out v);
			// _DoNotCheckVersion is a Boolean, unlike the Int32 switches just above it.
			ClientDefine._DoNotCheckVersion = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int get__LoginType(IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ClientDefine._LoginType);
			return 2;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static public int set__LoginType(IntPtr l)
	{
		try
		{
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			// _LoginType is read as Int32, the same as the other numeric switches, and it is the
			// last member before registration.
			ClientDefine._LoginType = v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	/// <summary>
	/// Builds the Lua-side ClientDefine table. The order matters: getTypeTable opens the table, the
	/// addMember calls fill it, and createTypeMetatable finishes it with the type information. A
	/// new member therefore has to be added between the first and last calls.
	/// </summary>
	static public void reg(IntPtr l)
	{
		// The string given here is the name Lua scripts use for the table. It has to match what
		// scripts index, whatever the C# class is called.
		SLua.LuaObject.getTypeTable(l, "ClientDefine");
		// The static method is registered from its delegate alone, with no name string, unlike
		// each property that follows.
		SLua.LuaObject.addMember(l, InitFromIni_s);
		// Each property entry pairs a name string with a getter and a setter. The string is what
		// Lua indexes, so renaming a C# field leaves the Lua name unchanged unless this string
		// changes too. The closing false is the same in every entry, and every accessor it names
		// works on a static ClientDefine field.
		SLua.LuaObject.addMember(l, "bInited", get_bInited, set_bInited, false);
		// The null setter leaves PLAT_FORM_TYPE without a write path from Lua. PROJECT_NAME two
		// lines below is the only other member registered this way.
		SLua.LuaObject.addMember(l, "PLAT_FORM_TYPE", get_PLAT_FORM_TYPE, null, false);
		SLua.LuaObject.addMember(l, "IOS_GREEN_TIME", get_IOS_GREEN_TIME, set_IOS_GREEN_TIME, false);
		SLua.LuaObject.addMember(l, "PROJECT_NAME", get_PROJECT_NAME, null, false);
		SLua.LuaObject.addMember(l, "APP_NAME", get_APP_NAME, set_APP_NAME, false);
		SLua.LuaObject.addMember(l, "LOCAL_PROGRAM_VERSION", get_LOCAL_PROGRAM_VERSION, set_LOCAL_PROGRAM_VERSION, false);
		SLua.LuaObject.addMember(l, "LOCAL_SOURCE_VERSION", get_LOCAL_SOURCE_VERSION, set_LOCAL_SOURCE_VERSION, false);
		SLua.LuaObject.addMember(l, "VERSION_CODE", get_VERSION_CODE, set_VERSION_CODE, false);
		SLua.LuaObject.addMember(l, "VERSION_SERVER_IP", get_VERSION_SERVER_IP, set_VERSION_SERVER_IP, false);
		SLua.LuaObject.addMember(l, "LOGIN_SERVER_IP", get_LOGIN_SERVER_IP, set_LOGIN_SERVER_IP, false);
		SLua.LuaObject.addMember(l, "LOGIN_SERVER_PORT", get_LOGIN_SERVER_PORT, set_LOGIN_SERVER_PORT, false);
		SLua.LuaObject.addMember(l, "GAME_IN_DEVELOPING", get_GAME_IN_DEVELOPING, set_GAME_IN_DEVELOPING, false);
		SLua.LuaObject.addMember(l, "THIRD_PARTY_SDK", get_THIRD_PARTY_SDK, set_THIRD_PARTY_SDK, false);
		SLua.LuaObject.addMember(l, "LUA_MODULE", get_LUA_MODULE, set_LUA_MODULE, false);
		// The dictionary member is registered like the scalar ones. Lua reassigning heroSoundDic
		// goes through set_heroSoundDic and replaces the whole dictionary.
		SLua.LuaObject.addMember(l, "heroSoundDic", get_heroSoundDic, set_heroSoundDic, false);
		SLua.LuaObject.addMember(l, "EditorAuthor", get_EditorAuthor, set_EditorAuthor, false);
		SLua.LuaObject.addMember(l, "PRE_NAME", get_PRE_NAME, set_PRE_NAME, false);
		SLua.LuaObject.addMember(l, "SUF_NAME", get_SUF_NAME, set_SUF_NAME, false);
		SLua.LuaObject.addMember(l, "PLATFORM_FLAG", get_PLATFORM_FLAG, set_PLATFORM_FLAG, false);
		SLua.LuaObject.addMember(l, "isGreenPackage", get_isGreenPackage, set_isGreenPackage, false);
		SLua.LuaObject.addMember(l, "sTestID", get_sTestID, set_sTestID, false);
		SLua.LuaObject.addMember(l, "sTestPassword", get_sTestPassword, set_sTestPassword, false);
		SLua.LuaObject.addMember(l, "bEnableLog", get_bEnableLog, set_bEnableLog, false);
		SLua.LuaObject.addMember(l, "iMessageType", get_iMessageType, set_iMessageType, false);
		// From here down the underscore-prefixed names are registered with the same spelling as
		// the C# fields, each pointing at its own get_ and set_ pair.
		SLua.LuaObject.addMember(l, "_IsLoadResourcesFromCDN", get__IsLoadResourcesFromCDN, set__IsLoadResourcesFromCDN, false);
		SLua.LuaObject.addMember(l, "_IsFirstUseStreamingAssets", get__IsFirstUseStreamingAssets, set__IsFirstUseStreamingAssets, false);
		SLua.LuaObject.addMember(l, "_OpenGuideFlag", get__OpenGuideFlag, set__OpenGuideFlag, false);
		SLua.LuaObject.addMember(l, "_ShowGuideSwitch", get__ShowGuideSwitch, set__ShowGuideSwitch, false);
		SLua.LuaObject.addMember(l, "_OpenVipPay", get__OpenVipPay, set__OpenVipPay, false);
		SLua.LuaObject.addMember(l, "_OpenNotice", get__OpenNotice, set__OpenNotice, false);
		SLua.LuaObject.addMember(l, "_DoNotCheckVersion", get__DoNotCheckVersion, set__DoNotCheckVersion, false);
		SLua.LuaObject.addMember(l, "_LoginType", get__LoginType, set__LoginType, false);
		// Passes null where a constructor function would go, so this table supplies none. It names
		// ClientDefine as the bound type and MonoBehaviour as its parent type. This call has to
		// stay last, after every addMember.
		SLua.LuaObject.createTypeMetatable(l, null, typeof(ClientDefine), typeof(UnityEngine.MonoBehaviour));
	}
}
