/// <summary>
/// Binds the BezierMoveTwo MonoBehaviour component to Lua through SLua, member for member like the
/// BezierMove binding. The one difference is in ResetData, which takes four Vector3 points instead
/// of three before its two Single values. Each wrapper takes the component from stack slot 1 and
/// reads arguments from slot 2 onward. It then calls the component and pushes true ahead of any
/// result. reg registers the methods, three read-write fields and a write-only OnComplete delegate,
/// with null in place of a constructor function.
/// </summary>
public class Lua_BezierMoveTwo : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ResetData(System.IntPtr l) {
		try {
			BezierMoveTwo self=(BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			UnityEngine.Vector3 a1;
			// Four Vector3 values fill slots 2 to 5 and two Single values fill slots 6 and 7; a
			// Lua call passing only three points would leave slot 5 holding a number where a
			// Vector3 is expected.
			SLua.LuaObject.checkType(l,2,out a1);
			UnityEngine.Vector3 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			UnityEngine.Vector3 a3;
			SLua.LuaObject.checkType(l,4,out a3);
			UnityEngine.Vector3 a4;
			SLua.LuaObject.checkType(l,5,out a4);
			System.Single a5;
			SLua.LuaObject.checkType(l,6,out a5);
			System.Single a6;
			SLua.LuaObject.checkType(l,7,out a6);
			self.ResetData(a1,a2,a3,a4,a5,a6);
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
			BezierMoveTwo self=(BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// Same order as in BezierMove: the Int32 comes from slot 2 and the String from slot 3.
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
			BezierMoveTwo self=(BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			// StartMove and PauseMove read nothing past self and return only the success flag.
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
			BezierMoveTwo self=(BezierMoveTwo)SLua.LuaObject.checkSelf(l);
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
			BezierMoveTwo self=(BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l,true);
			// Pushes true and then isWord, returning 2 so that the Lua caller gets both values.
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
			BezierMoveTwo self=(BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			System.Boolean v;
			// The value in slot 2 must convert to Boolean; if the conversion throws, control goes
			// to the catch and isWord keeps its previous value.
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
			BezierMoveTwo self=(BezierMoveTwo)SLua.LuaObject.checkSelf(l);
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
			BezierMoveTwo self=(BezierMoveTwo)SLua.LuaObject.checkSelf(l);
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
			BezierMoveTwo self=(BezierMoveTwo)SLua.LuaObject.checkSelf(l);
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
			BezierMoveTwo self=(BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			System.Single v;
			// A Lua number is narrowed to Single here, so values beyond float precision are
			// rounded when they are stored.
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
			BezierMoveTwo self=(BezierMoveTwo)SLua.LuaObject.checkSelf(l);
			BezierMoveTwo.MoveOverCallback v;
			// 0 replaces the handler list, 1 appends v and 2 removes v; other codes change nothing
			// yet still report success.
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
		SLua.LuaObject.getTypeTable(l,"BezierMoveTwo");
		addMember(l,ResetData);
		addMember(l,SetComplete);
		addMember(l,StartMove);
		addMember(l,PauseMove);
		addMember(l,"isWord",get_isWord,set_isWord,true);
		addMember(l,"isRotate",get_isRotate,set_isRotate,true);
		addMember(l,"defaultAngle",get_defaultAngle,set_defaultAngle,true);
		// With a null getter, OnComplete can be set from Lua but not read.
		addMember(l,"OnComplete",null,set_OnComplete,true);
		// BezierMoveTwo is given MonoBehaviour as its parent type, and no constructor function is
		// supplied.
		SLua.LuaObject.createTypeMetatable(l,null, typeof(BezierMoveTwo),typeof(UnityEngine.MonoBehaviour));
	}
}
