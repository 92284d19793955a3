/*
 * Exposes a background-download component to Lua scripts. Each wrapper takes the component from
 * stack slot 1 and reads any further arguments from slot 2 onward. It then calls the matching
 * member and pushes true ahead of any result, so Lua always sees a success flag first. Exceptions
 * are caught and handed to error(l,e) rather than escaping across the native callback boundary.
 * reg must run on a Lua state before scripts can use any of these members.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DorvoVik_DownLoad_BackGroundDownload : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int AddList(IntPtr l) {
		try {
			// AddList reads its arguments in a fixed order from slots 2 to 4: string, string, then
			// a 64-bit integer. A type mismatch throws and ends up in the catch below.
			DorvoVik.DownLoad.BackGroundDownload self=(DorvoVik.DownLoad.BackGroundDownload)checkSelf(l);
			System.String a1;
			checkType(l,2,out a1);
			System.String a2;
			checkType(l,3,out a2);
			System.Int64 a3;
			checkType(l,4,out a3);
			self.AddList(a1,a2,a3);
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Begin(IntPtr l) {
		try {
			DorvoVik.DownLoad.BackGroundDownload self=(DorvoVik.DownLoad.BackGroundDownload)checkSelf(l);
			self.Begin();
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_DownLoadProgressCallback(IntPtr l) {
		try {
			DorvoVik.DownLoad.BackGroundDownload self=(DorvoVik.DownLoad.BackGroundDownload)checkSelf(l);
			System.Action<DorvoVik.DownLoad.DownLoadProgress> v;
			// checkDelegate reports how the Lua side assigned the value. A code of 0 replaces the
			// delegate, 1 appends with +=, and 2 removes with -=. Any other code leaves the
			// callback unchanged but still reports success.
			int op=checkDelegate(l,2,out v);
			if(op==0) self.DownLoadProgressCallback=v;
			else if(op==1) self.DownLoadProgressCallback+=v;
			else if(op==2) self.DownLoadProgressCallback-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_DownLoadCompleteCallback(IntPtr l) {
		try {
			DorvoVik.DownLoad.BackGroundDownload self=(DorvoVik.DownLoad.BackGroundDownload)checkSelf(l);
			System.Action<System.Boolean> v;
			int op=checkDelegate(l,2,out v);
			if(op==0) self.DownLoadCompleteCallback=v;
			else if(op==1) self.DownLoadCompleteCallback+=v;
			else if(op==2) self.DownLoadCompleteCallback-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_DownLoadStepCompleteCallback(IntPtr l) {
		try {
			DorvoVik.DownLoad.BackGroundDownload self=(DorvoVik.DownLoad.BackGroundDownload)checkSelf(l);
			System.Action<System.String> v;
			int op=checkDelegate(l,2,out v);
			if(op==0) self.DownLoadStepCompleteCallback=v;
			else if(op==1) self.DownLoadStepCompleteCallback+=v;
			else if(op==2) self.DownLoadStepCompleteCallback-=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_DownMethod(IntPtr l) {
		try {
			DorvoVik.DownLoad.BackGroundDownload self=(DorvoVik.DownLoad.BackGroundDownload)checkSelf(l);
			// A getter pushes the success flag and then the int, so it returns 2 values where
			// setters return 1.
			pushValue(l,true);
			pushValue(l,self.DownMethod);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_DownMethod(IntPtr l) {
		try {
			DorvoVik.DownLoad.BackGroundDownload self=(DorvoVik.DownLoad.BackGroundDownload)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.DownMethod=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"DorvoVik.DownLoad.BackGroundDownload");
		addMember(l,AddList);
		addMember(l,Begin);
		// The three callbacks are registered with a null getter, so Lua can set, add or remove
		// them but cannot read them back.
		addMember(l,"DownLoadProgressCallback",null,set_DownLoadProgressCallback,true);
		addMember(l,"DownLoadCompleteCallback",null,set_DownLoadCompleteCallback,true);
		addMember(l,"DownLoadStepCompleteCallback",null,set_DownLoadStepCompleteCallback,true);
		addMember(l,"DownMethod",get_DownMethod,set_DownMethod,true);
		// MonoBehaviour is named as the parent type, so lookups for members not listed here can
		// fall back to that base type's binding.
		createTypeMetatable(l,null, typeof(DorvoVik.DownLoad.BackGroundDownload),typeof(UnityEngine.MonoBehaviour));
	}
}
