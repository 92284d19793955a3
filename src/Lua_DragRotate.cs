/*
 * Registers DragRotate for Lua with no members of its own, naming MonoBehaviour as its base type.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_DragRotate : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "DragRotate");
        LuaObject.createTypeMetatable(l, null, typeof(DragRotate), typeof(MonoBehaviour));
    }


}
