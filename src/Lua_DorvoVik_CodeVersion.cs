/*
 * Lets Lua read and change the static version and resource settings of DorvoVik.CodeVersion, and
 * call its two static helpers. reg registers two static methods, eight static members with getters
 * and a constructor; six of those members also have setters. The static methods, marked _s, read
 * their arguments from slot 1 because there is no self. The member setters read their value from
 * slot 2. Every callback pushes true before any value and hands exceptions to error.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

/// <summary>
/// Binding for the version data in DorvoVik.CodeVersion. All fields here are static, so they are
/// registered with false and read or written through the type, not an instance.
/// </summary>
[PreserveAttribute]
public class Lua_DorvoVik_CodeVersion : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        // The dotted name places the table under DorvoVik in Lua, matching the C# namespace.
        LuaObject.getTypeTable(l, "DorvoVik.CodeVersion");
        LuaObject.addMember(l, SplitVersion_s);
        LuaObject.addMember(l, Subtract_s);
        LuaObject.addMember(l, "RELEASE", get_RELEASE, set_RELEASE, false);
        // No setter is given, so APP_VERSION and APP_NUMBER are read-only from Lua.
        LuaObject.addMember(l, "APP_VERSION", get_APP_VERSION, null, false);
        LuaObject.addMember(l, "APP_NUMBER", get_APP_NUMBER, null, false);
        LuaObject.addMember(l, "Is_Split", get_Is_Split, set_Is_Split, false);
        LuaObject.addMember(l, "StrPlat", get_StrPlat, set_StrPlat, false);
        LuaObject.addMember(l, "RES_UP", get_RES_UP, set_RES_UP, false);
        LuaObject.addMember(l, "RES_NUMBER", get_RES_NUMBER, set_RES_NUMBER, false);
        LuaObject.addMember(l, "RES_JSON", get_RES_JSON, set_RES_JSON, false);
        // Unlike the BaseHero and BaseMonster bindings, this one passes a constructor and no
        // parent type, so Lua can create a CodeVersion.
        LuaObject.createTypeMetatable(l, constructor, typeof(DorvoVik.CodeVersion));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int constructor(IntPtr l)
    {
        try
        {
            // Each call makes a new instance. The registered members are static, so every instance
            // shares them.
            DorvoVik.CodeVersion o = new DorvoVik.CodeVersion();
            pushValue(l, true);
            // The object cast selects the general pushValue(object) overload for the new instance.
            pushValue(l, (object)o);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int SplitVersion_s(IntPtr l)
    {
        try
        {
            string a1;
            // With no self, the version string is argument 1. A non-string fails here, before
            // SplitVersion runs.
            checkType(l, 1, out a1);
            int[] ret = DorvoVik.CodeVersion.SplitVersion(a1);
            pushValue(l, true);
            // The int array from SplitVersion is the single result after the success flag.
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int Subtract_s(IntPtr l)
    {
        try
        {
            string a1;
            checkType(l, 1, out a1);
            string a2;
            // The two strings come from slots 1 and 2 and reach Subtract in that order, so
            // swapping them in Lua swaps them in C#.
            checkType(l, 2, out a2);
            int ret = DorvoVik.CodeVersion.Subtract(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int get_RELEASE(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // The getter reads the static value on each call, so a change made from C# shows up at
            // the next read.
            pushValue(l, DorvoVik.CodeVersion.RELEASE);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set_RELEASE(IntPtr l)
    {
        try
        {
            bool v;
            // The value comes from slot 2 even though no instance is used. A non-boolean throws,
            // and RELEASE keeps its old value.
            checkType(l, 2, out v);
            DorvoVik.CodeVersion.RELEASE = v;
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
    static public int get_APP_VERSION(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, DorvoVik.CodeVersion.APP_VERSION);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int get_APP_NUMBER(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, DorvoVik.CodeVersion.APP_NUMBER);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int get_Is_Split(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, DorvoVik.CodeVersion.Is_Split);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set_Is_Split(IntPtr l)
    {
        try
        {
            bool v;
            // Is_Split is set only from a boolean, in the same way as RELEASE.
            checkType(l, 2, out v);
            DorvoVik.CodeVersion.Is_Split = v;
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
    static public int get_StrPlat(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, DorvoVik.CodeVersion.StrPlat);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set_StrPlat(IntPtr l)
    {
        try
        {
            string v;
            // StrPlat takes a string from slot 2. The check runs before the assignment, so a bad
            // value leaves StrPlat as it was.
            checkType(l, 2, out v);
            DorvoVik.CodeVersion.StrPlat = v;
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
    static public int get_RES_UP(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, DorvoVik.CodeVersion.RES_UP);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set_RES_UP(IntPtr l)
    {
        try
        {
            bool v;
            // RES_UP takes a boolean from slot 2, checked before it is stored.
            checkType(l, 2, out v);
            DorvoVik.CodeVersion.RES_UP = v;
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
    static public int get_RES_NUMBER(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, DorvoVik.CodeVersion.RES_NUMBER);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set_RES_NUMBER(IntPtr l)
    {
        try
        {
            int v;
            // RES_NUMBER requires an integer. Anything else throws before the static member
            // changes.
            checkType(l, 2, out v);
            DorvoVik.CodeVersion.RES_NUMBER = v;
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
    static public int get_RES_JSON(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // The object cast selects the general pushValue overload for the JsonData value.
            pushValue(l, (object)DorvoVik.CodeVersion.RES_JSON);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set_RES_JSON(IntPtr l)
    {
        try
        {
            LitJson.JsonData v;
            // checkType reads slot 2 as LitJson.JsonData. A value of any other type throws before
            // RES_JSON is replaced.
            checkType(l, 2, out v);
            DorvoVik.CodeVersion.RES_JSON = v;
            pushValue(l, true);

            return 1;
        }
        catch (Exception e)
        {
            // The error is reported to Lua in place of the success flag.
            return error(l, e);
        }
    }

}
