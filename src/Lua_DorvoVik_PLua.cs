/*
 * Lets Lua scripts drive a Unity component and its static helpers through SLua. Lua can call
 * methods, read and write static fields, and attach its own functions to the component's delegate
 * fields. Wrappers ending in _s call static members and read their arguments from slot 1. Instance
 * wrappers first take the component from slot 1 through checkSelf. Each wrapper pushes a success
 * flag before any result and returns how many values it pushed. Delegate fields are write-only
 * from Lua: their setter takes an operation code that picks between assigning, adding or removing
 * a handler. Exceptions become Lua errors.
 */
using UnityEngine;
using SLua;
using System;
[UnityEngine.Scripting.Preserve]
public class Lua_DorvoVik_PLua : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"DorvoVik.PLua");
		addMember(l,RemoveAllEvents);
		addMember(l,PreInitLua);
		// The _s suffix marks static methods; their wrappers never call checkSelf.
		addMember(l,ReStart_s);
		addMember(l,Delay_s);
		addMember(l,StopDelay_s);
		addMember(l,StopAllDelay_s);
		// The final false registers firstEnter and enterLua as static fields on the type table.
		addMember(l,"firstEnter",get_firstEnter,set_firstEnter,false);
		addMember(l,"enterLua",get_enterLua,set_enterLua,false);
		// A null getter makes these delegate members write-only from Lua, and the true flag makes
		// them per-instance.
		addMember(l,"onDestroyFn",null,set_onDestroyFn,true);
		addMember(l,"onAppPauseFn",null,set_onAppPauseFn,true);
		addMember(l,"onAppQuitFn",null,set_onAppQuitFn,true);
		addMember(l,"onAppFocusFn",null,set_onAppFocusFn,true);
		addMember(l,"mIns",get_mIns,null,false);
		addMember(l,"updateFn",null,set_updateFn,true);
		// The only instance field here that Lua can both read and write.
		addMember(l,"operatelock",get_operatelock,set_operatelock,true);
		addMember(l,"mCoroutine",get_mCoroutine,null,false);
		createTypeMetatable(l,null, typeof(DorvoVik.PLua),typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int RemoveAllEvents(IntPtr l) {
		try {
			DorvoVik.PLua self=(DorvoVik.PLua)checkSelf(l);
			self.RemoveAllEvents();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int PreInitLua(IntPtr l) {
		try {
			DorvoVik.PLua self=(DorvoVik.PLua)checkSelf(l);
			self.PreInitLua();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ReStart_s(IntPtr l) {
		try {
			DorvoVik.PLua.ReStart();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Delay_s(IntPtr l) {
		try {
			SLua.LuaFunction a;
			// Static call, so the Lua function sits in slot 1, the float in slot 2, and any extra
			// values from slot 3 go into the object array.
			checkType(l,1,out a);
			System.Single b;
			checkType(l,2,out b);
			System.Object[] c;
			checkParams(l,3,out c);
			System.Object o=DorvoVik.PLua.Delay(a,b,c);
			pushValue(l,true);
			// The object returned by Delay is pushed back to Lua unchanged, after the status flag.
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int StopDelay_s(IntPtr l) {
		try {
			System.Object a;
			// Any Lua value is accepted as a plain object and passed straight to StopDelay.
			checkType(l,1,out a);
			DorvoVik.PLua.StopDelay(a);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int StopAllDelay_s(IntPtr l) {
		try {
			DorvoVik.PLua.StopAllDelay();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_firstEnter(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DorvoVik.PLua.firstEnter);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_firstEnter(IntPtr l) {
		try {
			System.Boolean v;
			// The new value is read from slot 2 even though the field is static.
			checkType(l,2,out v);
			DorvoVik.PLua.firstEnter=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_enterLua(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DorvoVik.PLua.enterLua);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_enterLua(IntPtr l) {
		try {
			System.String v;
			checkType(l,2,out v);
			DorvoVik.PLua.enterLua=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_onDestroyFn(IntPtr l) {
		try {
			DorvoVik.PLua self=(DorvoVik.PLua)checkSelf(l);
			System.Action v;
			// checkDelegate returns an operation code: 0 replaces the handler, 1 adds it and 2
			// removes it; any other code leaves the field unchanged but still reports success.
			int op=checkDelegate(l,2,out v);
			if(op==0)
				self.onDestroyFn=v;
			else if(op==1)
				self.onDestroyFn+=v;
			else if(op==2)
				self.onDestroyFn-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_onAppPauseFn(IntPtr l) {
		try {
			DorvoVik.PLua self=(DorvoVik.PLua)checkSelf(l);
			System.Action<DorvoVik.PLua,System.Boolean> v;
			// The handler takes the component and a boolean, so the Lua function is called with
			// both.
			int op=checkDelegate(l,2,out v);
			if(op==0)
				self.onAppPauseFn=v;
			else if(op==1)
				self.onAppPauseFn+=v;
			else if(op==2)
				self.onAppPauseFn-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_onAppQuitFn(IntPtr l) {
		try {
			DorvoVik.PLua self=(DorvoVik.PLua)checkSelf(l);
			System.Action v;
			int op=checkDelegate(l,2,out v);
			if(op==0)
				self.onAppQuitFn=v;
			else if(op==1)
				self.onAppQuitFn+=v;
			else if(op==2)
				self.onAppQuitFn-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_onAppFocusFn(IntPtr l) {
		try {
			DorvoVik.PLua self=(DorvoVik.PLua)checkSelf(l);
			System.Action<DorvoVik.PLua,System.Boolean> v;
			// Same operation-code handling as the pause handler, using the same two-parameter
			// delegate type.
			int op=checkDelegate(l,2,out v);
			if(op==0)
				self.onAppFocusFn=v;
			else if(op==1)
				self.onAppFocusFn+=v;
			else if(op==2)
				self.onAppFocusFn-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_mIns(IntPtr l) {
		try {
			pushValue(l,true);
			pushValue(l,DorvoVik.PLua.mIns);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_updateFn(IntPtr l) {
		try {
			DorvoVik.PLua self=(DorvoVik.PLua)checkSelf(l);
			System.Action<System.Int32,System.Int32> v;
			// The handler takes two integers; the same 0, 1 and 2 codes decide whether to assign,
			// add or remove it.
			int op=checkDelegate(l,2,out v);
			if(op==0)
				self.updateFn=v;
			else if(op==1)
				self.updateFn+=v;
			else if(op==2)
				self.updateFn-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_operatelock(IntPtr l) {
		try {
			// Unlike the static getters, this one needs the receiver from slot 1, because
			// operatelock belongs to each instance.
			DorvoVik.PLua self=(DorvoVik.PLua)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.operatelock);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_operatelock(IntPtr l) {
		try {
			DorvoVik.PLua self=(DorvoVik.PLua)checkSelf(l);
			System.Boolean v;
			// The value must be a boolean in slot 2; a mismatched type goes to the catch block
			// instead of changing the field.
			checkType(l,2,out v);
			self.operatelock=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_mCoroutine(IntPtr l) {
		try {
			pushValue(l,true);
			// mCoroutine is exposed read-only and static; Lua receives whatever object the field
			// holds.
			pushValue(l,DorvoVik.PLua.mCoroutine);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
}
