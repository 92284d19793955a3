/*
 * Registers DorvoVik.Utils.Common with SLua under its dotted name, adding no members and passing
 * no constructor function.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_DorvoVik_Utils_Common : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "DorvoVik.Utils.Common");
        LuaObject.createTypeMetatable(l, null, typeof(DorvoVik.Utils.Common));
    }


}
