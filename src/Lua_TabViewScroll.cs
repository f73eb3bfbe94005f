/*
 * Exposes a TabViewScroll component's methods, drag and page listeners, and fields to Lua scripts
 * through SLua. Each static wrapper receives the Lua state. It takes the target instance from
 * stack slot 1 with checkSelf and reads any argument from slot 2. It then forwards the call or
 * field access and reports back on the Lua stack. Every success result starts with a pushed true
 * flag, followed by any value, and the returned int counts both. Exceptions are routed to
 * error(l,e). reg must run on a state before Lua can reach any wrapper, because it builds the type
 * table and metatable that map member names to these functions.
 */
using System;
using LuaInterface;
using SLua;
/// <summary>
/// Holds only static entry points and keeps no state between calls, so each wrapper works solely
/// from the Lua stack of the state it is given.
/// </summary>
public class Lua_TabViewScroll : LuaObject {
	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a LuaCSFunction callback,
	/// which ahead-of-time compiled platforms require for such callbacks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IL_Start(IntPtr l) {
		try {
			// Slot 1 must hold the TabViewScroll being called; a wrong or missing self ends in the
			// catch below instead of reaching IL_Start.
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			self.IL_Start();
			// IL_Start returns nothing, so only the success flag is pushed and the count is 1.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// Any exception from the self check or the forwarded call becomes a Lua-side error
			// here instead of unwinding into native code.
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int IL_Update(IntPtr l) {
		try {
			// Same shape as IL_Start: resolve self, forward, push the flag.
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			self.IL_Update();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetInspector(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			self.SetInspector();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int SetButtonsPosition(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			// No arguments are read, so any extra values Lua passes after self are ignored.
			self.SetButtonsPosition();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnDisable(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			self.OnDisable();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int LerpToPage(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			System.Int32 a1;
			// Slot 2 carries the page index as an Int32; a value of the wrong kind fails here,
			// before LerpToPage runs.
			checkType(l,2,out a1);
			// The index is forwarded without a range check in this wrapper, so out-of-range pages
			// are left to LerpToPage itself.
			self.LerpToPage(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnBeginDrag(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			// The pointer event arrives from Lua as slot 2; OnBeginDrag, OnEndDrag and OnDrag
			// share this exact shape and differ only in the handler they call.
			checkType(l,2,out a1);
			self.OnBeginDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnEndDrag(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnEndDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int OnDrag(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			UnityEngine.EventSystems.PointerEventData a1;
			checkType(l,2,out a1);
			self.OnDrag(a1);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnPageChangeListener(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
            TabViewScroll.VoidDelegate v;
			// checkDelegate reports how Lua wants the listener changed: 0 replaces it outright, 1
			// appends with +=, 2 removes with -=. Any other code leaves the listener untouched yet
			// still reports success below.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			// Replacing with op 0 drops every handler added earlier, including ones added from C#.
			if(op==0) self.OnPageChangeListener=v;
			else if(op==1) self.OnPageChangeListener+=v;
			else if(op==2) self.OnPageChangeListener-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_OnBeginDragListener(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
            TabViewScroll.VoidDelegate v;
			// Uses the same 0/1/2 operation codes as the page-change listener above.
			int op=LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnBeginDragListener=v;
			else if(op==1) self.OnBeginDragListener+=v;
			else if(op==2) self.OnBeginDragListener-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_startingPage(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			// The flag goes first and the field value second, so a getter returns 2 values.
			pushValue(l,true);
			pushValue(l,self.startingPage);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_startingPage(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			// The new starting page is stored as given, with no range check here, so a negative or
			// too-large index is kept as is.
			self.startingPage=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fastSwipeThresholdTime(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fastSwipeThresholdTime);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fastSwipeThresholdTime(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			System.Single v;
			// Lua numbers are read as Single for this field, so fractional seconds are kept.
			checkType(l,2,out v);
			self.fastSwipeThresholdTime=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_fastSwipeThresholdDistance(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.fastSwipeThresholdDistance);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_fastSwipeThresholdDistance(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			System.Int32 v;
			// This distance is read as Int32, unlike the Single time threshold above.
			checkType(l,2,out v);
			self.fastSwipeThresholdDistance=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_decelerationRate(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.decelerationRate);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_decelerationRate(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			System.Single v;
			checkType(l,2,out v);
			// Stored directly with no clamping in this wrapper.
			self.decelerationRate=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_prevButton(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			pushValue(l,true);
			// The GameObject reference is pushed as-is for Lua to hold.
			pushValue(l,self.prevButton);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_prevButton(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.prevButton=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_nextButton(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.nextButton);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_nextButton(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			UnityEngine.GameObject v;
			checkType(l,2,out v);
			self.nextButton=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_unselectedPage(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.unselectedPage);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_unselectedPage(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			UnityEngine.Sprite v;
			// The prev/next button, sprite, icon-container and buttons-container setters all
			// follow one pattern: read slot 2 as the field's Unity type and assign it directly.
			checkType(l,2,out v);
			self.unselectedPage=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_selectedPage(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.selectedPage);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_selectedPage(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			UnityEngine.Sprite v;
			checkType(l,2,out v);
			self.selectedPage=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_pageSelectionIcons(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.pageSelectionIcons);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_pageSelectionIcons(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			UnityEngine.Transform v;
			checkType(l,2,out v);
			// Replacing this Transform only swaps the reference; nothing here rebuilds or
			// refreshes icons.
			self.pageSelectionIcons=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_buttonsContainer(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.buttonsContainer);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_buttonsContainer(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			UnityEngine.RectTransform v;
			checkType(l,2,out v);
			self.buttonsContainer=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_useButtons(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.useButtons);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_useButtons(IntPtr l) {
		try {
			TabViewScroll self=(TabViewScroll)checkSelf(l);
			System.Boolean v;
			checkType(l,2,out v);
			// Changing this flag does not call SetButtonsPosition or any other method; Lua must do
			// so if needed.
			self.useButtons=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	static public void reg(IntPtr l) {
		// Opens the table for the Lua-visible name "TabViewScroll"; each following addMember call
		// adds to that table.
		getTypeTable(l,"TabViewScroll");
		// Plain methods are added by their function alone, with no explicit name string.
		addMember(l,IL_Start);
		addMember(l,IL_Update);
		addMember(l,SetInspector);
		addMember(l,SetButtonsPosition);
		addMember(l,OnDisable);
		addMember(l,LerpToPage);
		addMember(l,OnBeginDrag);
		addMember(l,OnEndDrag);
		addMember(l,OnDrag);
		// The getter is null, so the two listener members can only be set from Lua; they cannot be
		// read back through this binding.
		addMember(l,"OnPageChangeListener",null,set_OnPageChangeListener,true);
		addMember(l,"OnBeginDragListener",null,set_OnBeginDragListener,true);
		// Each field entry pairs a Lua member name with the getter and setter above; the string is
		// the name Lua scripts must use.
		addMember(l,"startingPage",get_startingPage,set_startingPage,true);
		addMember(l,"fastSwipeThresholdTime",get_fastSwipeThresholdTime,set_fastSwipeThresholdTime,true);
		addMember(l,"fastSwipeThresholdDistance",get_fastSwipeThresholdDistance,set_fastSwipeThresholdDistance,true);
		addMember(l,"decelerationRate",get_decelerationRate,set_decelerationRate,true);
		addMember(l,"prevButton",get_prevButton,set_prevButton,true);
		addMember(l,"nextButton",get_nextButton,set_nextButton,true);
		addMember(l,"unselectedPage",get_unselectedPage,set_unselectedPage,true);
		addMember(l,"selectedPage",get_selectedPage,set_selectedPage,true);
		addMember(l,"pageSelectionIcons",get_pageSelectionIcons,set_pageSelectionIcons,true);
		addMember(l,"buttonsContainer",get_buttonsContainer,set_buttonsContainer,true);
		addMember(l,"useButtons",get_useButtons,set_useButtons,true);
		// Closes the table by binding it to typeof(TabViewScroll) with UnityEngine.MonoBehaviour
		// named as the base type. It runs last, after every addMember call has filled the table.
		createTypeMetatable(l,null, typeof(TabViewScroll),typeof(UnityEngine.MonoBehaviour));
	}
}
