/*
 * Registers IgnoreCanvasBounds with SLua, with no members of its own and MonoBehaviour named as
 * its base type.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_IgnoreCanvasBounds : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "IgnoreCanvasBounds");
        LuaObject.createTypeMetatable(l, null, typeof(IgnoreCanvasBounds), typeof(MonoBehaviour));
    }


}
