/*
 * Registers ImageAnimation with SLua, adding no members of its own and naming MonoBehaviour as its
 * base type.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_ImageAnimation : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "ImageAnimation");
        LuaObject.createTypeMetatable(l, null, typeof(ImageAnimation), typeof(MonoBehaviour));
    }


}
