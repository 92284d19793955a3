/*
 * Exposes BaseMonster to Lua with one method, AniEvent, and a write-only _luaFunCallback field,
 * and links it to the MonoBehaviour binding for inherited members. Each callback takes the monster
 * from argument 1 and its value from slot 2, and pushes true before returning.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_BaseMonster : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "BaseMonster");
        LuaObject.addMember(l, AniEvent);
        LuaObject.addMember(l, "_luaFunCallback", null, set__luaFunCallback, true);
        LuaObject.createTypeMetatable(l, null, typeof(BaseMonster), typeof(MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int AniEvent(IntPtr l)
    {
        try
        {
            BaseMonster self = (BaseMonster)checkSelf(l);
            int a1;
            // A non-integer in slot 2 throws here, before AniEvent runs.
            checkType(l, 2, out a1);
            self.AniEvent(a1);
            pushValue(l, true);

            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set__luaFunCallback(IntPtr l)
    {
        try
        {
            BaseMonster self = (BaseMonster)checkSelf(l);

            Action<int> v;
            // op 0 replaces the handlers, 1 appends v and 2 removes it. Any other value changes
            // nothing but still reports success.
            int op = checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self._luaFunCallback = v;
            }
            else if (op == 1)
            {
                self._luaFunCallback += v;
            }
            else if (op == 2)
            {
                self._luaFunCallback -= v;
            }

            pushValue(l, true);

            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

}
