/*
 * Exposes the Unity loader component to Lua scripts through SLua, with one static wrapper per
 * method and a getter for the static mIns member. Lua calls reach each wrapper with the Lua state
 * pointer. The wrapper reads self from stack slot 1 and the arguments from slot 2 onward, calls
 * the real loader method, and pushes a success flag followed by any return value. The registration
 * method must run before Lua can see any of these entries. Any exception is caught and turned into
 * a Lua error, so it never crosses into native code.
 */
using UnityEngine;
using SLua;
using System;
[UnityEngine.Scripting.Preserve]
public class Lua_DorvoVik_Loader_ResourcesLoader : LuaObject {
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		// Opens or creates the Lua table for this dotted type name; the addMember calls that
		// follow fill it, and createTypeMetatable closes it.
		getTypeTable(l,"DorvoVik.Loader.ResourcesLoader");
		addMember(l,AddCommonAssetBundles);
		addMember(l,SetEntryAssetBundle);
		addMember(l,LoadWWWAssetBundle);
		addMember(l,LoadAssetBundles);
		addMember(l,LoadAsyncAssetBundles);
		addMember(l,UnLoadAssetBundles);
		addMember(l,UnLoadAllAssetBundles);
		addMember(l,LoadAsset);
		addMember(l,LoadAssetAsync);
		addMember(l,CopyAsset);
		// Read-only static entry: the setter is null and the final false marks it as a class
		// member, not an instance member.
		addMember(l,"mIns",get_mIns,null,false);
		// Giving MonoBehaviour as the base type lets Lua look up inherited members on the parent's
		// metatable.
		createTypeMetatable(l,null, typeof(DorvoVik.Loader.ResourcesLoader),typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddCommonAssetBundles(IntPtr l) {
		try {
			// Slot 1 holds the receiver for colon-style calls, which is why the real arguments
			// start at slot 2.
			DorvoVik.Loader.ResourcesLoader self=(DorvoVik.Loader.ResourcesLoader)checkSelf(l);
			System.String[] a;
			// Collects every remaining Lua argument from slot 2 into the array, so
			// loader:AddCommonAssetBundles("a","b") yields {"a","b"}.
			checkParams(l,2,out a);
			self.AddCommonAssetBundles(a);
			// The leading true is the status flag the binding layer checks; the returned 1 counts
			// only that flag because the method returns nothing.
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			// Converts the exception into a Lua error, so Lua sees a failed call rather than a
			// crash.
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int SetEntryAssetBundle(IntPtr l) {
		try {
			DorvoVik.Loader.ResourcesLoader self=(DorvoVik.Loader.ResourcesLoader)checkSelf(l);
			System.String[] a;
			checkParams(l,2,out a);
			self.SetEntryAssetBundle(a);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadWWWAssetBundle(IntPtr l) {
		try {
			DorvoVik.Loader.ResourcesLoader self=(DorvoVik.Loader.ResourcesLoader)checkSelf(l);
			System.Action a;
			// The Lua function in slot 2 is wrapped as a System.Action; the variadic names start
			// at slot 3.
			checkDelegate(l,2,out a);
			System.String[] b;
			checkParams(l,3,out b);
			self.LoadWWWAssetBundle(a,b);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadAssetBundles(IntPtr l) {
		try {
			DorvoVik.Loader.ResourcesLoader self=(DorvoVik.Loader.ResourcesLoader)checkSelf(l);
			System.String[] a;
			checkParams(l,2,out a);
			self.LoadAssetBundles(a);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadAsyncAssetBundles(IntPtr l) {
		try {
			DorvoVik.Loader.ResourcesLoader self=(DorvoVik.Loader.ResourcesLoader)checkSelf(l);
			System.Action a;
			checkDelegate(l,2,out a);
			System.String[] b;
			checkParams(l,3,out b);
			self.LoadAsyncAssetBundles(a,b);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int UnLoadAssetBundles(IntPtr l) {
		try {
			DorvoVik.Loader.ResourcesLoader self=(DorvoVik.Loader.ResourcesLoader)checkSelf(l);
			System.Boolean a;
			// The boolean must come first in slot 2; the bundle names follow as varargs from slot
			// 3.
			checkType(l,2,out a);
			System.String[] b;
			checkParams(l,3,out b);
			self.UnLoadAssetBundles(a,b);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int UnLoadAllAssetBundles(IntPtr l) {
		try {
			DorvoVik.Loader.ResourcesLoader self=(DorvoVik.Loader.ResourcesLoader)checkSelf(l);
			self.UnLoadAllAssetBundles();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadAsset(IntPtr l) {
		try {
			DorvoVik.Loader.ResourcesLoader self=(DorvoVik.Loader.ResourcesLoader)checkSelf(l);
			System.String a;
			checkType(l,2,out a);
			System.String b;
			checkType(l,3,out b);
			// The result is pushed after the status flag, so the returned count of 2 covers both
			// values.
			UnityEngine.Object o=self.LoadAsset(a,b);
			pushValue(l,true);
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int LoadAssetAsync(IntPtr l) {
		try {
			DorvoVik.Loader.ResourcesLoader self=(DorvoVik.Loader.ResourcesLoader)checkSelf(l);
			System.Action<UnityEngine.Object> a;
			// The callback receives the loaded UnityEngine.Object; the two strings follow in slots
			// 3 and 4.
			checkDelegate(l,2,out a);
			System.String b;
			checkType(l,3,out b);
			System.String c;
			checkType(l,4,out c);
			self.LoadAssetAsync(a,b,c);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int CopyAsset(IntPtr l) {
		try {
			DorvoVik.Loader.ResourcesLoader self=(DorvoVik.Loader.ResourcesLoader)checkSelf(l);
			System.String a;
			checkType(l,2,out a);
			System.String b;
			checkType(l,3,out b);
			System.Action c;
			checkDelegate(l,4,out c);
			System.String[] d;
			// Argument order is two strings, a callback, then any number of trailing strings from
			// slot 5.
			checkParams(l,5,out d);
			self.CopyAsset(a,b,c,d);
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
			// No checkSelf here, because mIns is static and needs no receiver.
			pushValue(l,true);
			pushValue(l,DorvoVik.Loader.ResourcesLoader.mIns);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
}
