/*
 * Exposes CLog's three static methods to Lua through SLua. reg fills the CLog type table with the
 * wrappers. Each wrapper reads its arguments by stack position, calls CLog and returns the count
 * of values it pushed; any exception goes to error instead.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_CLog : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "CLog");
        LuaObject.addMember(l, Log_s);
        LuaObject.addMember(l, LogError_s);
        LuaObject.addMember(l, LogFormat_s);
        LuaObject.createTypeMetatable(l, null, typeof(CLog));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int Log_s(IntPtr l)
    {
        try
        {
            string a1;
            checkType(l, 1, out a1);
            UnityEngine.Object a2;
            checkType(l, 2, out a2);
            CLog.Log(a1, a2);
            // The leading true marks success, and returning 1 means no other value follows it.
            pushValue(l, true);

            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int LogError_s(IntPtr l)
    {
        try
        {
            string a1;
            checkType(l, 1, out a1);
            CLog.LogError(a1);
            pushValue(l, true);

            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int LogFormat_s(IntPtr l)
    {
        try
        {
            string a1;
            checkType(l, 1, out a1);
            object[] a2;
            // Every argument from the second one on is collected into the array passed to
            // string.Format.
            checkParams(l, 2, out a2);
            CLog.LogFormat(a1, a2);
            pushValue(l, true);

            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

}
