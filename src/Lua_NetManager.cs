/// <summary>
/// Exposes NetManager to Lua through SLua: each static callback reads its arguments from the Lua
/// stack at l, calls into NetManager, and returns how many values it pushed. Every callback first
/// pushes true as a success flag and then any result, so the returned count is one more than the
/// number of results; on an exception, SLua.LuaObject.error reports it instead. reg builds the
/// "NetManager" type table that binds these callbacks as Lua methods and properties.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute()]
public class Lua_NetManager : SLua.LuaObject
{
	public Lua_NetManager()
	{
	}

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute()]
	static public int constructor(System.IntPtr l)
	{
		try
		{
			NetManager o = new NetManager();
			// The success flag comes before the new instance, so returning 2 counts both values.
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, o);
			return 2;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute()]
	static public int GetHttpData(System.IntPtr l)
	{
		try
		{
			NetManager self = (NetManager)SLua.LuaObject.checkSelf(l);
			string a1;
			// Index 1 holds self, so the arguments start at stack index 2; the five values at
			// indexes 2 to 6 map in order to a1 through a5.
			SLua.LuaObject.checkType(l, 2, out a1);
			LitJson.JsonData a2;
			SLua.LuaObject.checkType<LitJson.JsonData>(l, 3, out a2);
			System.Int32 a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			System.Action<System.String,System.Boolean> a4;
			// The fifth argument is taken from Lua as a delegate that receives a string and a
			// bool.
			SLua.LuaObject.checkDelegate<System.Action<System.String,System.Boolean>>(l, 5, out a4);
			System.Boolean a5;
			SLua.LuaObject.checkType(l, 6, out a5);
			self.GetHttpData(a1,a2,a3,a4,a5);
			// GetHttpData returns nothing, so only the success flag is pushed and the count is 1.
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute()]
	static public int UrlPutParam(System.IntPtr l)
	{
		try
		{
			NetManager self = (NetManager)SLua.LuaObject.checkSelf(l);
			string a1;
			SLua.LuaObject.checkType(l, 2, out a1);
			string a2;
			SLua.LuaObject.checkType(l, 3, out a2);
			string a3;
			SLua.LuaObject.checkType(l, 4, out a3);
			var ret = self.UrlPutParam(a1,a2,a3);
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, ret);
			return 2;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute()]
	static public int get__inst(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, NetManager._inst);
			return 2;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute()]
	static public int set__inst(System.IntPtr l)
	{
		try
		{
			NetManager v;
			SLua.LuaObject.checkType<NetManager>(l, 2, out v);
			// Replaces the static instance seen by every caller, using the value read from stack
			// index 2.
			NetManager._inst=v;
			SLua.LuaObject.pushValue(l, true);
			return 1;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
	[UnityEngine.Scripting.PreserveAttribute()]
	static public int get_mIns(System.IntPtr l)
	{
		try
		{
			SLua.LuaObject.pushValue(l, true);
			SLua.LuaObject.pushValue(l, NetManager.mIns);
			return 2;
		}
		catch(System.Exception e)
		{
			return SLua.LuaObject.error(l, e);
		}
	}

	[UnityEngine.Scripting.PreserveAttribute()]
	static public void reg(System.IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l, "NetManager");
		SLua.LuaObject.addMember(l, GetHttpData);
		SLua.LuaObject.addMember(l, UrlPutParam);
		SLua.LuaObject.addMember(l, "_inst",get__inst,set__inst,false);
		// Passing null as the setter registers no setter, so Lua gets only read access to mIns.
		SLua.LuaObject.addMember(l, "mIns",get_mIns,null,false);

		// Called after every member has been added, with constructor as the function Lua uses to
		// create a NetManager.
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(NetManager));
	}
}
