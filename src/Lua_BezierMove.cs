/// <summary>
/// Binds the BezierMove MonoBehaviour component to Lua through SLua. Each wrapper takes the
/// component from stack slot 1 and reads arguments from slot 2 onward. It forwards them to the
/// component and pushes a true success flag ahead of any result. Besides four methods, it exposes
/// isWord, isRotate and defaultAngle as read-write members and OnComplete as a write-only delegate.
/// reg passes null where a constructor function would go, so this binding gives Lua scripts no way
/// to create BezierMove objects themselves.
/// </summary>
public class Lua_BezierMove : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ResetData(System.IntPtr l) {
		try {
			BezierMove self=(BezierMove)SLua.LuaObject.checkSelf(l);
			UnityEngine.Vector3 a1;
			// Three Vector3 values from slots 2 to 4 and two Single values from slots 5 and 6 are
			// passed to ResetData unchanged and in that order.
			SLua.LuaObject.checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			UnityEngine.Vector3 a3;
			SLua.LuaObject.checkType(l,4,out a3);
			System.Single a4;
			SLua.LuaObject.checkType(l,5,out a4);
			System.Single a5;
			SLua.LuaObject.checkType(l,6,out a5);
			self.ResetData(a1,a2,a3,a4,a5);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int SetComplete(System.IntPtr l) {
		try {
			BezierMove self=(BezierMove)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// The Int32 comes from slot 2 and the String from slot 3, so the Lua call must list
			// them in that order.
			SLua.LuaObject.checkType(l,2,out a1);
			System.String a2;
			SLua.LuaObject.checkType(l,3,out a2);
			self.SetComplete(a1,a2);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int StartMove(System.IntPtr l) {
		try {
			BezierMove self=(BezierMove)SLua.LuaObject.checkSelf(l);
			// Takes no arguments beyond self, so only the success flag is returned.
			self.StartMove();
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int PauseMove(System.IntPtr l) {
		try {
			BezierMove self=(BezierMove)SLua.LuaObject.checkSelf(l);
			self.PauseMove();
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isWord(System.IntPtr l) {
		try {
			BezierMove self=(BezierMove)SLua.LuaObject.checkSelf(l);
			// The getters push true and then the field value, returning 2 so that both reach the
			// Lua caller.
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.isWord);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isWord(System.IntPtr l) {
		try {
			BezierMove self=(BezierMove)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			// The Lua value in slot 2 is converted to Boolean before it is stored; the setter
			// returns only the success flag.
			SLua.LuaObject.checkType(l,2,out v);
			self.isWord=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isRotate(System.IntPtr l) {
		try {
			BezierMove self=(BezierMove)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.isRotate);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isRotate(System.IntPtr l) {
		try {
			BezierMove self=(BezierMove)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			SLua.LuaObject.checkType(l,2,out v);
			self.isRotate=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_defaultAngle(System.IntPtr l) {
		try {
			BezierMove self=(BezierMove)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,self.defaultAngle);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_defaultAngle(System.IntPtr l) {
		try {
			BezierMove self=(BezierMove)SLua.LuaObject.checkSelf(l);
			System.Single v;
			// defaultAngle is Single, so a Lua number is narrowed to float precision when it is
			// stored.
			SLua.LuaObject.checkType(l,2,out v);
			self.defaultAngle=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_OnComplete(System.IntPtr l) {
		try {
			BezierMove self=(BezierMove)SLua.LuaObject.checkSelf(l);
			BezierMove.MoveOverCallback v;
			// The op codes match the other delegate setters: 0 assigns, 1 adds and 2 removes; any
			// other value leaves OnComplete untouched.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.OnComplete=v;
			else if(op==1) self.OnComplete+=v;
			else if(op==2) self.OnComplete-=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"BezierMove");
		addMember(l,ResetData);
		addMember(l,SetComplete);
		addMember(l,StartMove);
		addMember(l,PauseMove);
		addMember(l,"isWord",get_isWord,set_isWord,true);
		addMember(l,"isRotate",get_isRotate,set_isRotate,true);
		addMember(l,"defaultAngle",get_defaultAngle,set_defaultAngle,true);
		// Only a setter is registered for OnComplete, so Lua can assign or combine handlers but
		// cannot read them back.
		addMember(l,"OnComplete",null,set_OnComplete,true);
		// MonoBehaviour is named as the parent type, and null stands where BattlePVPRecord's
		// binding passes its constructor.
		SLua.LuaObject.createTypeMetatable(l,null, typeof(BezierMove),typeof(UnityEngine.MonoBehaviour));
	}
}
