/*
 * Exposes LitJson's JsonData to Lua scripts through SLua callbacks. Each static method reads its
 * arguments from the Lua stack behind l. It then calls the matching JsonData member or MiniLitJson
 * conversion and pushes true, followed by any result. The returned int is the number of values
 * pushed. Failures go through LuaObject.error, or, where an overload has no match, the method
 * pushes false and a message. reg fills the type table with every callback and read-only property,
 * then builds the metatable around constructor, so it must run before Lua code can use the type.
 */
using LitJson;
using SLua;
using System;
using UnityEngine.Scripting;

/// <summary>
/// Preserve keeps Unity's managed code stripping from removing this class and its members. Nothing
/// in C# calls them directly; they are reached only through the Lua registration in reg.
/// </summary>
[Preserve]
public class Lua_LitJson_JsonData : LuaObject
{
	/// <summary>
	/// MonoPInvokeCallback lets native Lua code call this static method on AOT platforms. Every
	/// callback in the class carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int constructor(IntPtr l)
	{
		try
		{
			// Slot 1 is never treated as a constructor argument, so argc == 1 means Lua passed
			// none and the first real argument sits in slot 2.
			int argc = LuaDLL.lua_gettop(l);
			// The branches are tried in order, and the first type that matches slot 2 decides
			// which JsonData constructor runs. Reordering them changes which overload a given Lua
			// value reaches, for example whether a number becomes a double or an int.
			JsonData o;
			if (argc == 1)
			{
				o = new JsonData();
				LuaObject.pushValue(l, true);
				LuaObject.pushValue(l, o);
				return 2;
			}
			else if (LuaObject.matchType(l, argc, 2, typeof(bool)))
			{
				bool result;
				LuaObject.checkType(l, 2, out result);
				o = new JsonData(result);
				LuaObject.pushValue(l, true);
				LuaObject.pushValue(l, o);
				return 2;
			}
			else if (LuaObject.matchType(l, argc, 2, typeof(double)))
			{
				double result;
				LuaObject.checkType(l, 2, out result);
				o = new JsonData(result);
				LuaObject.pushValue(l, true);
				LuaObject.pushValue(l, o);
				return 2;
			}
			else if (LuaObject.matchType(l, argc, 2, typeof(int)))
			{
				int result;
				LuaObject.checkType(l, 2, out result);
				o = new JsonData(result);
				LuaObject.pushValue(l, true);
				LuaObject.pushValue(l, o);
				return 2;
			}
			else if (LuaObject.matchType(l, argc, 2, typeof(long)))
			{
				long result;
				LuaObject.checkType(l, 2, out result);
				o = new JsonData(result);
				LuaObject.pushValue(l, true);
				LuaObject.pushValue(l, o);
				return 2;
			}
			else if (LuaObject.matchType(l, argc, 2, typeof(object)))
			{
				object a1;
				LuaObject.checkType<object>(l, 2, out a1);
				o = new JsonData(a1);
				LuaObject.pushValue(l, true);
				LuaObject.pushValue(l, o);
				return 2;
			}
			else if (LuaObject.matchType(l, argc, 2, typeof(string)))
			{
				string result;
				LuaObject.checkType(l, 2, out result);
				o = new JsonData(result);
				LuaObject.pushValue(l, true);
				LuaObject.pushValue(l, o);
				return 2;
			}
			// Reached when no branch matched slot 2. Unlike Add or ToJson, this raises a Lua error
			// instead of pushing false and a message.
			return LuaObject.error(l, "New object failed.");
		}
		catch (Exception e)
		{
			// Catching here stops managed exceptions, such as a failed conversion inside a
			// JsonData constructor, from unwinding into the native Lua caller. They become a Lua
			// error instead.
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
	static public int Add(IntPtr l)
	{
		try
		{
			#region argc == 2
			// The argument count picks the overload. Two slots (self plus a value) call the
			// list-style Add, whose int result is pushed back. Three slots (self, key, value) call
			// the keyed Add, which pushes only true.
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 2)
			{
				JsonData self = (JsonData)LuaObject.checkSelf(l);
				object a1;
				LuaObject.checkType<object>(l, 2, out a1);
				int ret = self.Add(a1);
				LuaObject.pushValue(l, true);
				LuaObject.pushValue(l, ret);
				return 2;
			}
			#endregion
			#region argc == 3
			else if (argc == 3)
			{
				JsonData self = (JsonData)LuaObject.checkSelf(l);
				string a1;
				LuaObject.checkType(l, 2, out a1);
				object a2;
				LuaObject.checkType<object>(l, 3, out a2);
				self.Add(a1, a2);
				LuaObject.pushValue(l, true);
				return 1;
			}
			#endregion

			// Any other count falls through here. The caller gets false and a message as two
			// values rather than a raised error.
			LuaObject.pushValue(l, false);
			LuaDLL.lua_pushstring(l, "No matched override function Add to call");
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int Clear(IntPtr l)
	{
		try
		{
			// The cast throws if slot 1 holds an object of another type. The catch block turns
			// that into a Lua error, and every instance method below follows the same pattern.
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			self.Clear();
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int GetJsonType(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			JsonType ret = self.GetJsonType();
			LuaObject.pushValue(l, true);
			// pushEnum sends the JsonType as its integer value, so Lua receives a number, not a
			// name.
			LuaObject.pushEnum(l, (int)ret);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int SetJsonType(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			JsonType a1;
			// checkEnum reads slot 2 back into a JsonType, so Lua passes the same integer form
			// that GetJsonType returns.
			LuaObject.checkEnum<JsonType>(l, 2, out a1);
			self.SetJsonType(a1);
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int ToJsonFile(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			string ret = self.ToJsonFile();
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int ToJson(IntPtr l)
	{
		try
		{
			#region argc == 1
			// With only self on the stack, the serialised text is returned. With a JsonWriter in
			// slot 2, the output goes into that writer and only true comes back.
			int argc = LuaDLL.lua_gettop(l);
			if (argc == 1)
			{
				JsonData self = (JsonData)LuaObject.checkSelf(l);
				string ret = self.ToJson();
				LuaObject.pushValue(l, true);
				LuaObject.pushValue(l, ret);
				return 2;
			}
			#endregion
			#region argc == 2
			else if (argc == 2)
			{
				JsonData self = (JsonData)LuaObject.checkSelf(l);
				JsonWriter a1;
				LuaObject.checkType<JsonWriter>(l, 2, out a1);
				self.ToJson(a1);
				LuaObject.pushValue(l, true);
				return 1;
			}
			#endregion

			LuaObject.pushValue(l, false);
			// Same fallback as in Add: a wrong argument count yields false plus a message.
			LuaDLL.lua_pushstring(l, "No matched override function ToJson to call");
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int LuaAddList(IntPtr l)
	{
		try
		{
			// Unlike Add, no argument count is checked. Slot 2 is always read as the value to
			// append.
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			object a1;
			LuaObject.checkType<object>(l, 2, out a1);
			self.LuaAddList(a1);
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int LuaAddElement(IntPtr l)
	{
		try
		{
			// Slot 2 is read as the string key and slot 3 as the value, in that order. Swapping
			// them from Lua would pass the value as the key.
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			string a1;
			LuaObject.checkType(l, 2, out a1);
			object a2;
			LuaObject.checkType<object>(l, 3, out a2);
			self.LuaAddElement(a1, a2);
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int LuaGetIndex(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			int a1;
			// The index from slot 2 is passed to LuaGetIndex unchanged. No conversion between
			// Lua's 1-based and C#'s 0-based counting happens in this method.
			LuaObject.checkType(l, 2, out a1);
			JsonData ret = self.LuaGetIndex(a1);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int LuaGetJson(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			string a1;
			LuaObject.checkType(l, 2, out a1);
			// The JsonData found for the string key is pushed as an object, so Lua keeps working
			// with the wrapped node rather than a plain value.
			JsonData ret = self.LuaGetJson(a1);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int LuaSetJson(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			string a1;
			LuaObject.checkType(l, 2, out a1);
			string a2;
			// Both key and value are read as strings. A Lua number or table in slot 3 goes through
			// checkType's string conversion or fails into the catch block.
			LuaObject.checkType(l, 3, out a2);
			self.LuaSetJson(a1, a2);
			LuaObject.pushValue(l, true);
			return 1;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int ToInt32(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			// The conversion is done by the static MiniLitJson helper with the instance as its
			// argument, not by a JsonData member. Any exception it throws becomes a Lua error.
			int ret = MiniLitJson.ToInt32(self);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int ToInt64(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			// Works like ToInt32 but yields a long, so values beyond the int range come back
			// without going through ToInt32.
			long ret = MiniLitJson.ToInt64(self);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int ToBoolean(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			// Works like the other conversions: MiniLitJson does the work, and the result is
			// pushed after true.
			bool ret = MiniLitJson.ToBoolean(self);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int ToDouble(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			// The double result is pushed directly, since Lua numbers can hold it without any
			// further conversion.
			double ret = MiniLitJson.ToDouble(self);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int ToSingle(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			// The float from MiniLitJson is pushed through pushValue's float overload.
			float ret = MiniLitJson.ToSingle(self);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int ToDate(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			// The DateTime from MiniLitJson is pushed as a DateTime value through pushValue, not
			// converted to a string or number here.
			DateTime ret = MiniLitJson.ToDate(self);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int New_s(IntPtr l)
	{
		try
		{
			// Reads no stack slots and needs no instance, since it only calls the static
			// JsonData.New.
			JsonData ret = JsonData.New();
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, ret);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_Count(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			// Count is read from the instance and pushed after true, the same way as each property
			// getter below.
			LuaObject.pushValue(l, self.Count);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_IsArray(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, self.IsArray);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_IsBoolean(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, self.IsBoolean);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_IsDouble(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, self.IsDouble);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_IsInt(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, self.IsInt);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_IsLong(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, self.IsLong);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_IsObject(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, self.IsObject);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int get_IsString(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, self.IsString);
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int getItem(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			// t2 holds the Lua type of slot 2. The string test comes first, so a Lua string goes
			// to the string indexer and a number to the int indexer. Any other key type gets false
			// plus a message.
			var t2 = LuaDLL.lua_type(l, 2);

			if (LuaObject.matchType(l, 2, t2, typeof(string)))
			{
				string a1;
				LuaObject.checkType(l, 2, out a1);
				var ret = self[a1];
				LuaObject.pushValue(l, true);
				LuaObject.pushValue(l, ret);
				return 2;
			}
			else if (LuaObject.matchType(l, 2, t2, typeof(int)))
			{
				int a1;
				LuaObject.checkType(l, 2, out a1);
				var ret = self[a1];
				LuaObject.pushValue(l, true);
				LuaObject.pushValue(l, ret);
				return 2;
			}
			LuaObject.pushValue(l, false);
			LuaDLL.lua_pushstring(l, "No matched override function getItem to call");
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	[Preserve]
	static public int setItem(IntPtr l)
	{
		try
		{
			JsonData self = (JsonData)LuaObject.checkSelf(l);
			var t2 = LuaDLL.lua_type(l, 2);

			if (LuaObject.matchType(l, 2, t2, typeof(string)))
			{
				string a1;
				LuaObject.checkType(l, 2, out a1);
				JsonData a2;
				// The value in slot 3 must be read as a JsonData. A plain Lua value is only
				// accepted if checkType<JsonData> can turn it into one, otherwise the catch
				// reports the failure.
				LuaObject.checkType<JsonData>(l, 3, out a2);
				self[a1] = a2;
				LuaObject.pushValue(l, true);
				return 1;
			}
			else if (LuaObject.matchType(l, 2, t2, typeof(int)))
			{
				int a1;
				LuaObject.checkType(l, 2, out a1);
				JsonData a2;
				LuaObject.checkType<JsonData>(l, 3, out a2);
				self[a1] = a2;
				LuaObject.pushValue(l, true);
				return 1;
			}
			// Keys that are neither string nor int give false plus a message, with nothing
			// assigned.
			LuaObject.pushValue(l, false);
			LuaDLL.lua_pushstring(l, "No matched override function setItem to call");
			return 2;
		}
		catch (Exception e)
		{
			return LuaObject.error(l, e);
		}
	}

	[Preserve]
	static public void reg(IntPtr l)
	{
		// getTypeTable opens the table that the following addMember calls fill.
		// createTypeMetatable comes last, after every member has been added.
		LuaObject.getTypeTable(l, "LitJson.JsonData");
		LuaObject.addMember(l, Add);
		LuaObject.addMember(l, Clear);
		LuaObject.addMember(l, GetJsonType);
		LuaObject.addMember(l, SetJsonType);
		LuaObject.addMember(l, ToJsonFile);
		LuaObject.addMember(l, ToJson);
		LuaObject.addMember(l, LuaAddList);
		LuaObject.addMember(l, LuaAddElement);
		LuaObject.addMember(l, LuaGetIndex);
		LuaObject.addMember(l, LuaGetJson);
		LuaObject.addMember(l, LuaSetJson);
		LuaObject.addMember(l, ToInt32);
		LuaObject.addMember(l, ToInt64);
		LuaObject.addMember(l, ToBoolean);
		LuaObject.addMember(l, ToDouble);
		LuaObject.addMember(l, ToSingle);
		LuaObject.addMember(l, ToDate);
		LuaObject.addMember(l, New_s);
		LuaObject.addMember(l, getItem);
		LuaObject.addMember(l, setItem);
		// Each property is registered with a getter and a null setter, so no setter function
		// exists for it from Lua.
		LuaObject.addMember(l, "Count", get_Count, null, true);
		LuaObject.addMember(l, "IsArray", get_IsArray, null, true);
		LuaObject.addMember(l, "IsBoolean", get_IsBoolean, null, true);
		LuaObject.addMember(l, "IsDouble", get_IsDouble, null, true);
		LuaObject.addMember(l, "IsInt", get_IsInt, null, true);
		LuaObject.addMember(l, "IsLong", get_IsLong, null, true);
		LuaObject.addMember(l, "IsObject", get_IsObject, null, true);
		LuaObject.addMember(l, "IsString", get_IsString, null, true);
		// constructor and typeof(JsonData) are handed to the metatable here. This ties the Lua
		// type table to the C# type whose instances the callbacks cast from slot 1.
		LuaObject.createTypeMetatable(l, constructor, typeof(JsonData));
	}
}
