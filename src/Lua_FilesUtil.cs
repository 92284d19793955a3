/*
 * Registers FilesUtil for Lua under that name, adding no members and passing no constructor
 * function.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_FilesUtil : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "FilesUtil");
        LuaObject.createTypeMetatable(l, null, typeof(FilesUtil));
    }


}
