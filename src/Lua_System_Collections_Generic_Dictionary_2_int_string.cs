/*
 * Registers Dictionary<int, string> for Lua with no members; its Lua name writes the arity and
 * type arguments joined by underscores.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_System_Collections_Generic_Dictionary_2_int_string : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "System.Collections.Generic.Dictionary_2_int_string");
        LuaObject.createTypeMetatable(l, null, typeof(System.Collections.Generic.Dictionary<int, string>));
    }


}
