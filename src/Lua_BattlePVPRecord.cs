/// <summary>
/// Exposes BattlePVPRecord to Lua through SLua. Each static wrapper takes the object from stack
/// slot 1 and reads its arguments from slot 2 onward. It then calls the matching instance method
/// and pushes true, followed by any result. reg fills the type table with each method and a
/// write-only loadComplete delegate member, then builds the metatable with constructor as the
/// creation function. An exception inside any wrapper is caught and handed to error, so it is
/// reported to Lua instead of escaping into native code.
/// </summary>
public class Lua_BattlePVPRecord : SLua.LuaObject {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(System.IntPtr l) {
		try {
			BattlePVPRecord o;
			o=new BattlePVPRecord();
			// The success flag goes first and the new object second, which is why the count
			// returned is 2.
			SLua.LuaObject.pushValue(l,true);
			SLua.LuaObject.pushValue(l,o);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int CreateBattleRecord(System.IntPtr l) {
		try {
			BattlePVPRecord self=(BattlePVPRecord)SLua.LuaObject.checkSelf(l);
			self.CreateBattleRecord();
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int selectTarget(System.IntPtr l) {
		try {
			BattlePVPRecord self=(BattlePVPRecord)SLua.LuaObject.checkSelf(l);
			HeroBattleData a1;
			// Slot 1 holds self, so the HeroBattleData argument is read from slot 2; a conversion
			// that throws ends in the catch below.
			SLua.LuaObject.checkType<HeroBattleData>(l,2,out a1);
			System.Int32 ret=self.selectTarget(a1);
			SLua.LuaObject.pushValue(l,true);
			// The Int32 result follows the success flag, so the Lua caller receives two values.
			SLua.LuaObject.pushValue(l,ret);
			return 2;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ClearHeroBattleData(System.IntPtr l) {
		try {
			BattlePVPRecord self=(BattlePVPRecord)SLua.LuaObject.checkSelf(l);
			self.ClearHeroBattleData();
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int InitHeroBattleData(System.IntPtr l) {
		try {
			BattlePVPRecord self=(BattlePVPRecord)SLua.LuaObject.checkSelf(l);
			System.Int32 a1;
			// Arguments sit in call order in slots 2 to 8, two Int32 values then five Single
			// values; for obj:InitHeroBattleData(3,7,0.5,1,1,1,1), 3 lands in a1 and 0.5 in a3.
			SLua.LuaObject.checkType(l,2,out a1);
			System.Int32 a2;
			SLua.LuaObject.checkType(l,3,out a2);
			System.Single a3;
			SLua.LuaObject.checkType(l,4,out a3);
			System.Single a4;
			SLua.LuaObject.checkType(l,5,out a4);
			System.Single a5;
			SLua.LuaObject.checkType(l,6,out a5);
			System.Single a6;
			SLua.LuaObject.checkType(l,7,out a6);
			System.Single a7;
			SLua.LuaObject.checkType(l,8,out a7);
			self.InitHeroBattleData(a1,a2,a3,a4,a5,a6,a7);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int CreateRecord_Update(System.IntPtr l) {
		try {
			BattlePVPRecord self=(BattlePVPRecord)SLua.LuaObject.checkSelf(l);
			System.Single a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.CreateRecord_Update(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int ReadFromFile(System.IntPtr l) {
		try {
			BattlePVPRecord self=(BattlePVPRecord)SLua.LuaObject.checkSelf(l);
			System.String a1;
			SLua.LuaObject.checkType(l,2,out a1);
			self.ReadFromFile(a1);
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_loadComplete(System.IntPtr l) {
		try {
			BattlePVPRecord self=(BattlePVPRecord)SLua.LuaObject.checkSelf(l);
			BattlePVPRecord.LoadCompleteDelegate v;
			// checkDelegate reports the requested operation: 0 replaces the invocation list, 1
			// appends v and 2 removes v; any other code leaves loadComplete unchanged but still
			// pushes success.
			int op=SLua.LuaDelegation.checkDelegate(l,2,out v);
			if(op==0) self.loadComplete=v;
			else if(op==1) self.loadComplete+=v;
			else if(op==2) self.loadComplete-=v;
			SLua.LuaObject.pushValue(l,true);
			return 1;
		}
		catch(System.Exception e) {
			return SLua.LuaObject.error(l,e);
		}
	}
	static public void reg(System.IntPtr l) {
		SLua.LuaObject.getTypeTable(l,"BattlePVPRecord");
		addMember(l,CreateBattleRecord);
		addMember(l,selectTarget);
		addMember(l,ClearHeroBattleData);
		addMember(l,InitHeroBattleData);
		addMember(l,CreateRecord_Update);
		addMember(l,ReadFromFile);
		// The null getter makes loadComplete writable but not readable from Lua.
		addMember(l,"loadComplete",null,set_loadComplete,true);
		// Passing constructor here is what lets Lua scripts create BattlePVPRecord instances
		// directly.
		SLua.LuaObject.createTypeMetatable(l,constructor, typeof(BattlePVPRecord));
	}
}
