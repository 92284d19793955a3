/*
 * Exposes two static manifest calls to Lua. One loads the manifest and takes no arguments. The
 * other takes a name string and returns its dependencies after the success flag.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DorvoVik_Loader_ManifestManager : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadFileManifest_s(IntPtr l) {
		try {
			DorvoVik.Loader.ManifestManager.LoadFileManifest();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetDependencies_s(IntPtr l) {
		try {
			System.String a1;
			// No self occupies the stack in a static call, so the name is read from slot 1.
			checkType(l,1,out a1);
			var ret=DorvoVik.Loader.ManifestManager.GetDependencies(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"DorvoVik.Loader.ManifestManager");
		addMember(l,LoadFileManifest_s);
		addMember(l,GetDependencies_s);
		createTypeMetatable(l,null, typeof(DorvoVik.Loader.ManifestManager));
	}
}
