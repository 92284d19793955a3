/*
 * Gives Lua four static calls into a startup helper, none of which takes arguments. Each wrapper
 * ignores the stack contents and invokes the helper. It then pushes only true, or turns an
 * exception into a Lua error.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DorvoVik_LoadFirstHelper : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadFileManifest_s(IntPtr l) {
		try {
			// These bindings are static, so no self is read from slot 1.
			DorvoVik.LoadFirstHelper.LoadFileManifest();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DisshowLogo_s(IntPtr l) {
		try {
			DorvoVik.LoadFirstHelper.DisshowLogo();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int DestroyLanch_s(IntPtr l) {
		try {
			DorvoVik.LoadFirstHelper.DestroyLanch();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ReOpen_s(IntPtr l) {
		try {
			DorvoVik.LoadFirstHelper.ReOpen();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"DorvoVik.LoadFirstHelper");
		addMember(l,LoadFileManifest_s);
		addMember(l,DisshowLogo_s);
		addMember(l,DestroyLanch_s);
		addMember(l,ReOpen_s);
		// No constructor is passed here, so Lua cannot create instances of this type through this
		// binding.
		createTypeMetatable(l,null, typeof(DorvoVik.LoadFirstHelper));
	}
}
