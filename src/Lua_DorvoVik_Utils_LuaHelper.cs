/*
 * Exposes DorvoVik.Utils.LuaHelper to Lua: reg adds two static functions and a read-only static
 * property to the type table. Each wrapper reads its arguments from the Lua stack, calls
 * LuaHelper, pushes true and then any result, and returns how many values it pushed; an exception
 * is passed to error, whose result is returned instead.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_DorvoVik_Utils_LuaHelper : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "DorvoVik.Utils.LuaHelper");
        LuaObject.addMember(l, SetSprite_s);
        LuaObject.addMember(l, RichText_s);
        // The null setter makes touchPosition read-only from Lua, and false registers it as
        // static.
        LuaObject.addMember(l, "touchPosition", get_touchPosition, null, false);
        LuaObject.createTypeMetatable(l, null, typeof(DorvoVik.Utils.LuaHelper));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int SetSprite_s(IntPtr l)
    {
        try
        {
            Transform a1;
            // Static calls carry no instance, so the arguments begin at slot 1.
            checkType(l, 1, out a1);
            Texture2D a2;
            checkType(l, 2, out a2);
            DorvoVik.Utils.LuaHelper.SetSprite(a1, a2);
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
    static public int RichText_s(IntPtr l)
    {
        try
        {
            string a1;
            checkType(l, 1, out a1);
            string a2;
            checkType(l, 2, out a2);
            string ret = DorvoVik.Utils.LuaHelper.RichText(a1, a2);
            pushValue(l, true);
            // The rich text string follows the true flag, so 2 is returned.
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
    static public int get_touchPosition(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            pushValue(l, DorvoVik.Utils.LuaHelper.touchPosition);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

}
