/*
 * Exposes SpriteRenderSlider to Lua scripts through SLua. reg opens a type table, adds three
 * callable methods and four properties, and builds a metatable that names MonoBehaviour as the
 * base type. Each callback takes the target instance from stack slot 1 through checkSelf and reads
 * any argument from slot 2. It then acts on the instance and pushes true as a status flag ahead of
 * any value it returns. Exceptions are caught and handed to error, whose result becomes the
 * callback's return count.
 */
using System;
using LuaInterface;
using UnityEngine;

public class Lua_SpriteRenderSlider : SLua.LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int StartTime(IntPtr l)
	{
		int result;
		try
		{
			SpriteRenderSlider spriteRenderSlider = (SpriteRenderSlider)SLua.LuaObject.checkSelf(l);
			bool b;
			// Slot 1 holds the instance, so the single bool argument for StartTime is read from
			// slot 2.
			SLua.LuaObject.checkType(l, 2, out b);
			spriteRenderSlider.StartTime(b);
			// Returning 1 hands Lua only the true status pushed here, since StartTime's own result
			// is not forwarded.
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			// The value from error is returned directly as the callback's result count, so a
			// failing call reports through error instead of returning the status flag.
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Stop(IntPtr l)
	{
		int result;
		try
		{
			SpriteRenderSlider spriteRenderSlider = (SpriteRenderSlider)SLua.LuaObject.checkSelf(l);
			spriteRenderSlider.Stop();
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Reset(IntPtr l)
	{
		int result;
		try
		{
			SpriteRenderSlider spriteRenderSlider = (SpriteRenderSlider)SLua.LuaObject.checkSelf(l);
			spriteRenderSlider.Reset();
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_onTimeEnd(IntPtr l)
	{
		int result;
		try
		{
			SpriteRenderSlider spriteRenderSlider = (SpriteRenderSlider)SLua.LuaObject.checkSelf(l);
			SpriteRenderSlider.OnTimeEnd onTimeEnd;
			// The code returned by checkDelegate picks the operation: 0 replaces onTimeEnd, 1 adds
			// the handler and 2 removes it. Any other code leaves the field unchanged but still
			// pushes true.
			int num = SLua.LuaDelegation.checkDelegate(l, 2, out onTimeEnd);
			if (num == 0)
			{
				spriteRenderSlider.onTimeEnd = onTimeEnd;
			}
			else if (num == 1)
			{
				spriteRenderSlider.onTimeEnd += onTimeEnd;
			}
			else if (num == 2)
			{
				spriteRenderSlider.onTimeEnd -= onTimeEnd;
			}
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_maxTime(IntPtr l)
	{
		int result;
		try
		{
			SpriteRenderSlider spriteRenderSlider = (SpriteRenderSlider)SLua.LuaObject.checkSelf(l);
			// Getters push two values, the status true and then the field. That is why they return
			// 2, while setters return 1.
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, spriteRenderSlider.maxTime);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_maxTime(IntPtr l)
	{
		int result;
		try
		{
			SpriteRenderSlider spriteRenderSlider = (SpriteRenderSlider)SLua.LuaObject.checkSelf(l);
			float maxTime;
			// The float comes from slot 2 and is stored into maxTime as given, with no range check
			// here.
			SLua.LuaObject.checkType(l, 2, out maxTime);
			spriteRenderSlider.maxTime = maxTime;
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_pause(IntPtr l)
	{
		int result;
		try
		{
			SpriteRenderSlider spriteRenderSlider = (SpriteRenderSlider)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, spriteRenderSlider.pause);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_pause(IntPtr l)
	{
		int result;
		try
		{
			SpriteRenderSlider spriteRenderSlider = (SpriteRenderSlider)SLua.LuaObject.checkSelf(l);
			bool pause;
			// Assigning pause only stores the flag; this wrapper calls nothing else on the slider.
			SLua.LuaObject.checkType(l, 2, out pause);
			spriteRenderSlider.pause = pause;
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_passTime(IntPtr l)
	{
		int result;
		try
		{
			SpriteRenderSlider spriteRenderSlider = (SpriteRenderSlider)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, spriteRenderSlider.passTime);
			result = 2;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_passTime(IntPtr l)
	{
		int result;
		try
		{
			SpriteRenderSlider spriteRenderSlider = (SpriteRenderSlider)SLua.LuaObject.checkSelf(l);
			float passTime;
			// passTime is written directly, so a script can move the elapsed time to any float
			// without calling Reset.
			SLua.LuaObject.checkType(l, 2, out passTime);
			spriteRenderSlider.passTime = passTime;
			SLua.LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception e)
		{
			result = SLua.LuaObject.error(l, e);
		}
		return result;
	}

	public static void reg(IntPtr l)
	{
		// The addMember calls below fill the table opened here, so they must run between this call
		// and createTypeMetatable.
		SLua.LuaObject.getTypeTable(l, "SpriteRenderSlider");
		SLua.LuaObject.addMember(l, new LuaCSFunction(Lua_SpriteRenderSlider.StartTime));
		SLua.LuaObject.addMember(l, new LuaCSFunction(Lua_SpriteRenderSlider.Stop));
		SLua.LuaObject.addMember(l, new LuaCSFunction(Lua_SpriteRenderSlider.Reset));
		// The getter is null, so scripts can assign or combine onTimeEnd but have no accessor to
		// read it back.
		SLua.LuaObject.addMember(l, "onTimeEnd", null, new LuaCSFunction(Lua_SpriteRenderSlider.set_onTimeEnd), true);
		SLua.LuaObject.addMember(l, "maxTime", new LuaCSFunction(Lua_SpriteRenderSlider.get_maxTime), new LuaCSFunction(Lua_SpriteRenderSlider.set_maxTime), true);
		SLua.LuaObject.addMember(l, "pause", new LuaCSFunction(Lua_SpriteRenderSlider.get_pause), new LuaCSFunction(Lua_SpriteRenderSlider.set_pause), true);
		SLua.LuaObject.addMember(l, "passTime", new LuaCSFunction(Lua_SpriteRenderSlider.get_passTime), new LuaCSFunction(Lua_SpriteRenderSlider.set_passTime), true);
		// The metatable is created last, after every member is added. Passing
		// typeof(MonoBehaviour) names it as the parent type of SpriteRenderSlider.
		SLua.LuaObject.createTypeMetatable(l, null, typeof(SpriteRenderSlider), typeof(MonoBehaviour));
	}
}
