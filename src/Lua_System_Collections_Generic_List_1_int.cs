/*
 * Registers List<int> for Lua with no members; its Lua name writes the arity and type argument
 * joined by underscores.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_System_Collections_Generic_List_1_int : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "System.Collections.Generic.List_1_int");
        LuaObject.createTypeMetatable(l, null, typeof(System.Collections.Generic.List<int>));
    }


}
