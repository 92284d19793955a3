/*
 * Exposes CUtils's path and name helpers to Lua through SLua. reg puts nine static wrappers and a
 * read-only bundleIdentifier into the DorvoVik.Utils.CUtils type table. Each wrapper reads its
 * string arguments by position and calls the CUtils method. It then pushes true followed by the
 * result and returns 2; an exception instead goes to error.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_DorvoVik_Utils_CUtils : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "DorvoVik.Utils.CUtils");
        LuaObject.addMember(l, PathCombine_s);
        LuaObject.addMember(l, GetDataPath_s);
        LuaObject.addMember(l, GetWWWPath_s);
        LuaObject.addMember(l, GetResPath_s);
        LuaObject.addMember(l, GetTemSavePath_s);
        LuaObject.addMember(l, GetRightFileName_s);
        LuaObject.addMember(l, GetRealABName_s);
        LuaObject.addMember(l, GetFullAssetBundlePath_s);
        LuaObject.addMember(l, GetFullAndroidAssetBundlePath_s);
        // Only a getter is given, so Lua can read bundleIdentifier but not set it.
        LuaObject.addMember(l, "bundleIdentifier", get_bundleIdentifier, null, false);
        LuaObject.createTypeMetatable(l, null, typeof(DorvoVik.Utils.CUtils));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int PathCombine_s(IntPtr l)
    {
        try
        {
            string a1;
            checkType(l, 1, out a1);
            string a2;
            checkType(l, 2, out a2);
            // Joins with a single slash, so "res/" and "/a.ab" give "res/a.ab". A null first
            // argument throws in TrimEnd, and that exception reaches error.
            string ret = DorvoVik.Utils.CUtils.PathCombine(a1, a2);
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
    static public int GetDataPath_s(IntPtr l)
    {
        try
        {
            string ret = DorvoVik.Utils.CUtils.GetDataPath();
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
    static public int GetWWWPath_s(IntPtr l)
    {
        try
        {
            string ret = DorvoVik.Utils.CUtils.GetWWWPath();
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
    static public int GetResPath_s(IntPtr l)
    {
        try
        {
            // The result is persistentDataPath with "/res" appended; this call does not create the
            // folder.
            string ret = DorvoVik.Utils.CUtils.GetResPath();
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
    static public int GetTemSavePath_s(IntPtr l)
    {
        try
        {
            string ret = DorvoVik.Utils.CUtils.GetTemSavePath();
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
    static public int GetRightFileName_s(IntPtr l)
    {
        try
        {
            string a1;
            checkType(l, 1, out a1);
            // A null or empty name gives an empty string. Otherwise the name without its extension
            // is replaced by its MD5 hex, and the extension is kept.
            string ret = DorvoVik.Utils.CUtils.GetRightFileName(a1);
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
    static public int GetRealABName_s(IntPtr l)
    {
        try
        {
            string a1;
            checkType(l, 1, out a1);
            // Lower-cases the name, turning "LanchComRes" into "lanchcomres"; null gives an empty
            // string.
            string ret = DorvoVik.Utils.CUtils.GetRealABName(a1);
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
    static public int GetFullAssetBundlePath_s(IntPtr l)
    {
        try
        {
            string a1;
            checkType(l, 1, out a1);
            string ret = DorvoVik.Utils.CUtils.GetFullAssetBundlePath(a1);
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
    static public int GetFullAndroidAssetBundlePath_s(IntPtr l)
    {
        try
        {
            string a1;
            checkType(l, 1, out a1);
            // Makes the same choice but returns a plain path with no scheme.
            string ret = DorvoVik.Utils.CUtils.GetFullAndroidAssetBundlePath(a1);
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
    static public int get_bundleIdentifier(IntPtr l)
    {
        try
        {
            pushValue(l, true);
            // Application.identifier is read at the time of each call.
            pushValue(l, DorvoVik.Utils.CUtils.bundleIdentifier);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

}
