/*
 * Registers ShadeController with SLua, adding no members of its own and naming MonoBehaviour as
 * its base type.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_ShadeController : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "ShadeController");
        LuaObject.createTypeMetatable(l, null, typeof(ShadeController), typeof(MonoBehaviour));
    }


}
