/*
 * Registers SdkScript for Lua with no members of its own, naming MonoBehaviour as its base type.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_SdkScript : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "SdkScript");
        LuaObject.createTypeMetatable(l, null, typeof(SdkScript), typeof(MonoBehaviour));
    }


}
