/*
 * Exposes the BaseHero component to Lua through SLua. reg builds a type table named BaseHero,
 * attaches five instance methods and seven instance fields, and links the table's metatable to
 * MonoBehaviour so inherited members still resolve. Each callback takes the hero from the first
 * Lua argument, reads any further value from slot 2, then calls or assigns the matching BaseHero
 * member. It pushes true before any result. An exception inside a callback is caught and passed to
 * error, so it reaches Lua as an error and does not escape into native code.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_BaseHero : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        // Opens the BaseHero type table. Every addMember below fills it, and createTypeMetatable
        // turns it into the type's metatable, so that call stays last.
        LuaObject.getTypeTable(l, "BaseHero");
        LuaObject.addMember(l, GetAudioCom);
        LuaObject.addMember(l, SetAudio);
        LuaObject.addMember(l, AniEvent);
        LuaObject.addMember(l, ChangeModleShader);
        LuaObject.addMember(l, ChangeShader);
        // The final true registers each field as an instance member, read and written on a hero
        // object rather than on the type.
        LuaObject.addMember(l, "_skillPoints", get__skillPoints, set__skillPoints, true);
        LuaObject.addMember(l, "_effects", get__effects, set__effects, true);
        LuaObject.addMember(l, "_bullets", get__bullets, set__bullets, true);
        LuaObject.addMember(l, "_shotpoints", get__shotpoints, set__shotpoints, true);
        // A null getter makes _luaFunCallback write-only from Lua: scripts can set, add or remove
        // handlers, but cannot read the delegate back.
        LuaObject.addMember(l, "_luaFunCallback", null, set__luaFunCallback, true);
        LuaObject.addMember(l, "_mat", get__mat, set__mat, true);
        LuaObject.addMember(l, "_skin", get__skin, set__skin, true);
        // The MonoBehaviour parent lets lookups that miss here fall through to that binding; null
        // means no constructor is offered to Lua.
        LuaObject.createTypeMetatable(l, null, typeof(BaseHero), typeof(MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int GetAudioCom(IntPtr l)
    {
        try
        {
            // checkSelf takes argument 1, the hero the method was called on. A cast failure for
            // any other type is caught below and becomes a Lua error.
            BaseHero self = (BaseHero)checkSelf(l);
            int a1;
            // Slot 2 holds the first real argument, because slot 1 is the hero itself. A
            // non-integer fails here, before GetAudioCom runs.
            checkType(l, 2, out a1);
            AudioSource ret = self.GetAudioCom(a1);
            // The true pushed first is the success flag. The returned count includes it, so 2
            // means the flag plus one result.
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int SetAudio(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);
            self.SetAudio();
            pushValue(l, true);

            // SetAudio returns nothing, so only the success flag is pushed and the count is 1.
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int AniEvent(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);
            int a1;
            // The integer for AniEvent comes from slot 2 and is passed on unchanged.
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
    static public int ChangeModleShader(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);
            int a1;
            // ChangeModleShader takes an integer from slot 2, checked the same way as in AniEvent.
            checkType(l, 2, out a1);
            self.ChangeModleShader(a1);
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
    static public int ChangeShader(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);
            bool a1;
            // ChangeShader takes a boolean, so slot 2 is checked as bool rather than int.
            checkType(l, 2, out a1);
            self.ChangeShader(a1);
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
    static public int get__skillPoints(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);

            pushValue(l, true);
            // The getter reads the field on each call, so Lua sees whatever array the hero holds
            // at that moment.
            pushValue(l, self._skillPoints);

            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set__skillPoints(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);

            GameObject[] v;
            // checkArray reads slot 2 as a GameObject array. Because the assignment comes after
            // the check, a value of another shape throws and leaves _skillPoints unchanged.
            checkArray(l, 2, out v);
            self._skillPoints = v;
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
    static public int get__effects(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);

            pushValue(l, true);
            pushValue(l, self._effects);

            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set__effects(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);

            ParticleSystem[] v;
            // Same check-then-assign order, with ParticleSystem elements, for _effects.
            checkArray(l, 2, out v);
            self._effects = v;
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
    static public int get__bullets(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);

            pushValue(l, true);
            pushValue(l, self._bullets);

            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set__bullets(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);

            GameObject[] v;
            // _bullets takes a GameObject array in the same way as _skillPoints.
            checkArray(l, 2, out v);
            self._bullets = v;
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
    static public int get__shotpoints(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);

            pushValue(l, true);
            pushValue(l, self._shotpoints);

            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set__shotpoints(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);

            GameObject[] v;
            // _shotpoints takes a GameObject array in the same way as _skillPoints.
            checkArray(l, 2, out v);
            self._shotpoints = v;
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
            BaseHero self = (BaseHero)checkSelf(l);

            Action<int> v;
            // checkDelegate reports how to apply the Lua function: 0 replaces the field, 1 adds v,
            // 2 removes v. Example: with op 1 and a field already holding handler A, the field
            // becomes A followed by v, and both run in that order when invoked.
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
                // Removing a handler that is not in the list leaves the field as it was. Removing
                // the only handler sets it to null.
                self._luaFunCallback -= v;
            }

            // An op value other than 0, 1 or 2 leaves the field untouched but still reports
            // success.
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
    static public int get__mat(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);

            pushValue(l, true);
            pushValue(l, self._mat);

            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set__mat(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);

            Material[] v;
            // _mat takes a Material array from slot 2, checked before the field is replaced.
            checkArray(l, 2, out v);
            self._mat = v;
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
    static public int get__skin(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);

            pushValue(l, true);
            pushValue(l, self._skin);

            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set__skin(IntPtr l)
    {
        try
        {
            BaseHero self = (BaseHero)checkSelf(l);

            SkinnedMeshRenderer v;
            // _skin holds a single SkinnedMeshRenderer, so checkType is used instead of
            // checkArray.
            checkType(l, 2, out v);
            self._skin = v;
            pushValue(l, true);

            return 1;
        }
        catch (Exception e)
        {
            // As in every callback here, error turns the caught exception into a Lua error for the
            // caller.
            return error(l, e);
        }
    }

}
