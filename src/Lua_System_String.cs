/*
 * Registers System.String for Lua under its full name, with no members and no constructor
 * function.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_System_String : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "System.String");
        LuaObject.createTypeMetatable(l, null, typeof(string));
    }


}
