/*
 * Lets Lua scripts drive a DragEvent component through SLua. Each static function takes the
 * DragEvent from stack slot 1 and its argument, if any, from slot 2, then calls the method or sets
 * the member. It pushes true as a status flag, followed by a value for getters. Any exception is
 * handed to error instead of escaping into native code. reg builds the "DragEvent" type table,
 * binds these functions under their member names and creates the metatable with MonoBehaviour as
 * the parent type.
 */
using System;
using SLua;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;
public class Lua_DragEvent : LuaObject {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int OnBeginDrag(IntPtr l) {
		try {
			// checkSelf reads slot 1, and the cast throws if that object is not a DragEvent; the
			// catch below then reports the failure to Lua.
			DragEvent self=(DragEvent)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType<UnityEngine.EventSystems.PointerEventData>(l,2,out a1);
			self.OnBeginDrag(a1);
			// The returned count of 1 covers only this status flag, since the drag handlers return
			// nothing.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int OnDrag(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType<UnityEngine.EventSystems.PointerEventData>(l,2,out a1);
			self.OnDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int OnEndDrag(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType<UnityEngine.EventSystems.PointerEventData>(l,2,out a1);
			self.OnEndDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_cellShow(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
			// The status flag goes on the stack before the value, so Lua receives two results, and
			// the return count of 2 must match both pushes.
			pushValue(l,true);
			pushValue(l,self.cellShow);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_cellShow(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
			UnityEngine.GameObject v;
			checkType<UnityEngine.GameObject>(l,2,out v);
			self.cellShow=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int get_setAlpha(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.setAlpha);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_setAlpha(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
			float v;
			// setAlpha is a plain float, so the non-generic checkType overload reads slot 2
			// directly.
			checkType(l,2,out v);
			self.setAlpha=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_onBeginDrag(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
			DragEvent.OnDragStartDelegate v;
			// op sets how the Lua function combines with the existing delegate: 0 replaces it, 1
			// adds to it and 2 removes from it. Any other value leaves the delegate unchanged but
			// still reports success.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onBeginDrag=v;
			}
			else if(op==1) {
				self.onBeginDrag+=v;
			}
			else if(op==2) {
				self.onBeginDrag-=v;
			}
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_onDrag(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
			DragEvent.OnDragDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onDrag=v;
			}
			else if(op==1) {
				self.onDrag+=v;
			}
			else if(op==2) {
				self.onDrag-=v;
			}
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	public static int set_onEndDrag(IntPtr l) {
		try {
			DragEvent self=(DragEvent)checkSelf(l);
			DragEvent.OnDragEndDelegate v;
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) {
				self.onEndDrag=v;
			}
			else if(op==1) {
				self.onEndDrag+=v;
			}
			else if(op==2) {
				self.onEndDrag-=v;
			}
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"DragEvent");
		addMember(l,OnBeginDrag);
		addMember(l,OnDrag);
		addMember(l,OnEndDrag);
		// Plain fields get both a getter and a setter, so Lua can read and assign them.
		addMember(l,"cellShow",get_cellShow,set_cellShow,true);
		addMember(l,"setAlpha",get_setAlpha,set_setAlpha,true);
		// The getter is null for the three delegate members, so Lua can assign them or add and
		// remove handlers but cannot read them back.
		addMember(l,"onBeginDrag",null,set_onBeginDrag,true);
		addMember(l,"onDrag",null,set_onDrag,true);
		addMember(l,"onEndDrag",null,set_onEndDrag,true);
		createTypeMetatable(l,null, typeof(DragEvent),typeof(UnityEngine.MonoBehaviour));
	}
}
