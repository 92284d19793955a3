/*
 * Lets Lua create and edit download progress records that hold two 64-bit lengths and two 32-bit
 * counts. reg wires the constructor into the metatable, so calling the type from Lua builds an
 * instance. Each of the four fields has a getter and a setter. A getter pushes true plus the
 * value, and a setter reads the new value from slot 2 and pushes only true. Every wrapper catches
 * exceptions and reports them through error(l,e), so a wrong argument type shows up as a Lua
 * error.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_DorvoVik_DownLoad_DownLoadProgress : LuaObject {
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int constructor(IntPtr l) {
		try {
			DorvoVik.DownLoad.DownLoadProgress o;
			System.Int64 a1;
			// Constructor arguments start at slot 2 because slot 1 holds the type table that was
			// called.
			checkType(l,2,out a1);
			System.Int64 a2;
			checkType(l,3,out a2);
			System.Int32 a3;
			checkType(l,4,out a3);
			System.Int32 a4;
			checkType(l,5,out a4);
			// The four values are passed by position: two Int64 values, then two Int32 values. For
			// example, calling DownLoadProgress(500, 2000, 1, 4) gives a1=500, a2=2000, a3=1 and
			// a4=4.
			o=new DorvoVik.DownLoad.DownLoadProgress(a1,a2,a3,a4);
			pushValue(l,true);
			// The new object follows the success flag, which is why 2 values are returned.
			pushValue(l,o);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_FileLen(IntPtr l) {
		try {
			DorvoVik.DownLoad.DownLoadProgress self=(DorvoVik.DownLoad.DownLoadProgress)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.FileLen);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_FileLen(IntPtr l) {
		try {
			DorvoVik.DownLoad.DownLoadProgress self=(DorvoVik.DownLoad.DownLoadProgress)checkSelf(l);
			System.Int64 v;
			// The value is read as Int64, so the Lua number must convert to a 64-bit integer. A
			// failed conversion throws into the catch.
			checkType(l,2,out v);
			self.FileLen=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_TotalLen(IntPtr l) {
		try {
			DorvoVik.DownLoad.DownLoadProgress self=(DorvoVik.DownLoad.DownLoadProgress)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.TotalLen);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_TotalLen(IntPtr l) {
		try {
			DorvoVik.DownLoad.DownLoadProgress self=(DorvoVik.DownLoad.DownLoadProgress)checkSelf(l);
			System.Int64 v;
			checkType(l,2,out v);
			self.TotalLen=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_FileNum(IntPtr l) {
		try {
			DorvoVik.DownLoad.DownLoadProgress self=(DorvoVik.DownLoad.DownLoadProgress)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.FileNum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_FileNum(IntPtr l) {
		try {
			DorvoVik.DownLoad.DownLoadProgress self=(DorvoVik.DownLoad.DownLoadProgress)checkSelf(l);
			System.Int32 v;
			// FileNum and TotalNum are read as Int32, unlike the two Int64 length fields.
			checkType(l,2,out v);
			self.FileNum=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int get_TotalNum(IntPtr l) {
		try {
			DorvoVik.DownLoad.DownLoadProgress self=(DorvoVik.DownLoad.DownLoadProgress)checkSelf(l);
			pushValue(l,true);
			pushValue(l,self.TotalNum);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int set_TotalNum(IntPtr l) {
		try {
			DorvoVik.DownLoad.DownLoadProgress self=(DorvoVik.DownLoad.DownLoadProgress)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.TotalNum=v;
			pushValue(l,true);
			return 1;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"DorvoVik.DownLoad.DownLoadProgress");
		// All four fields are registered with both accessors, so each is readable and writable
		// from Lua.
		addMember(l,"FileLen",get_FileLen,set_FileLen,true);
		addMember(l,"TotalLen",get_TotalLen,set_TotalLen,true);
		addMember(l,"FileNum",get_FileNum,set_FileNum,true);
		addMember(l,"TotalNum",get_TotalNum,set_TotalNum,true);
		// This type passes a constructor to createTypeMetatable and names no base type.
		createTypeMetatable(l,constructor, typeof(DorvoVik.DownLoad.DownLoadProgress));
	}
}
