/*
 * Registers ContentImmediate in Lua under its own name, with MonoBehaviour as its parent type and
 * no members of its own.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_ContentImmediate : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "ContentImmediate");
        LuaObject.createTypeMetatable(l, null, typeof(ContentImmediate), typeof(MonoBehaviour));
    }


}
