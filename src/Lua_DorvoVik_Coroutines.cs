using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

/// <summary>
/// Registers DorvoVik.Coroutines as a MonoBehaviour type with no members of its own, so Lua reaches
/// only what it inherits.
/// </summary>
[PreserveAttribute]
public class Lua_DorvoVik_Coroutines : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "DorvoVik.Coroutines");
        LuaObject.createTypeMetatable(l, null, typeof(DorvoVik.Coroutines), typeof(MonoBehaviour));
    }


}
