/*
 * Binds the HeroheadItem component to Lua through SLua: reg builds its type table with three drag
 * methods, two read-write properties and three callback fields that Lua may only set. Every
 * wrapper takes the item from the first stack slot with checkSelf, reads any argument from slot 2,
 * acts on the item, pushes true and then any result, and returns the number of values pushed. An
 * exception from a bad argument or from the item itself goes to error, whose return value is
 * returned instead.
 */
using System;


using UnityEngine;

using UnityEngine.Scripting;

using SLua;

[PreserveAttribute]
public class Lua_HeroheadItem : LuaObject
{
    [PreserveAttribute]
    static public void reg(IntPtr l)
    {
        LuaObject.getTypeTable(l, "HeroheadItem");
        LuaObject.addMember(l, OnBeginDrag);
        LuaObject.addMember(l, OnDrag);
        LuaObject.addMember(l, OnEndDrag);
        // The final true registers these as instance members; scrollRect and pLua get both a
        // getter and a setter.
        LuaObject.addMember(l, "scrollRect", get_scrollRect, set_scrollRect, true);
        LuaObject.addMember(l, "pLua", get_pLua, set_pLua, true);
        // No getter is given, so Lua can assign, add or remove these callbacks but cannot read
        // them back.
        LuaObject.addMember(l, "starttouch", null, set_starttouch, true);
        LuaObject.addMember(l, "movetouch", null, set_movetouch, true);
        LuaObject.addMember(l, "endtouch", null, set_endtouch, true);
        LuaObject.createTypeMetatable(l, null, typeof(HeroheadItem), typeof(MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int OnBeginDrag(IntPtr l)
    {
        try
        {
            // checkSelf reads the HeroheadItem at slot 1, which is why the PointerEventData comes
            // from slot 2.
            HeroheadItem self = (HeroheadItem)checkSelf(l);
            UnityEngine.EventSystems.PointerEventData a1;
            checkType(l, 2, out a1);
            self.OnBeginDrag(a1);
            // Only the success flag is pushed, so the count returned is 1.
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
    static public int OnDrag(IntPtr l)
    {
        try
        {
            // Same steps as OnBeginDrag, ending in the item's OnDrag.
            HeroheadItem self = (HeroheadItem)checkSelf(l);
            UnityEngine.EventSystems.PointerEventData a1;
            checkType(l, 2, out a1);
            self.OnDrag(a1);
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
    static public int OnEndDrag(IntPtr l)
    {
        try
        {
            // Same steps again, ending in OnEndDrag.
            HeroheadItem self = (HeroheadItem)checkSelf(l);
            UnityEngine.EventSystems.PointerEventData a1;
            checkType(l, 2, out a1);
            self.OnEndDrag(a1);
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
    static public int get_scrollRect(IntPtr l)
    {
        try
        {
            HeroheadItem self = (HeroheadItem)checkSelf(l);

            pushValue(l, true);
            // Returns 2: the true flag, then the ScrollRect held by the item.
            pushValue(l, self.scrollRect);

            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set_scrollRect(IntPtr l)
    {
        try
        {
            HeroheadItem self = (HeroheadItem)checkSelf(l);

            UnityEngine.UI.ScrollRect v;
            // The new value is argument 2; a value of another type throws before the field is
            // touched.
            checkType(l, 2, out v);
            self.scrollRect = v;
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
    static public int get_pLua(IntPtr l)
    {
        try
        {
            HeroheadItem self = (HeroheadItem)checkSelf(l);

            pushValue(l, true);
            // Like get_scrollRect, this pushes true and then the item's pLua.
            pushValue(l, self.pLua);

            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [PreserveAttribute]
    static public int set_pLua(IntPtr l)
    {
        try
        {
            HeroheadItem self = (HeroheadItem)checkSelf(l);

            DorvoVik.PLua v;
            // As with scrollRect, the field is left unchanged if the check throws.
            checkType(l, 2, out v);
            self.pLua = v;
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
    static public int set_starttouch(IntPtr l)
    {
        try
        {
            HeroheadItem self = (HeroheadItem)checkSelf(l);

            Action v;
            // checkDelegate gives the operation: 0 replaces the field with v, 1 adds v to it and 2
            // removes v; any other value leaves the field as it was but still pushes true. For
            // example, op 0 with one function and then op 1 with a second leaves both in
            // starttouch, called in that order.
            int op = checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.starttouch = v;
            }
            else if (op == 1)
            {
                self.starttouch += v;
            }
            else if (op == 2)
            {
                self.starttouch -= v;
            }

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
    static public int set_movetouch(IntPtr l)
    {
        try
        {
            HeroheadItem self = (HeroheadItem)checkSelf(l);

            Action v;
            // Same three operations as set_starttouch, applied to movetouch.
            int op = checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.movetouch = v;
            }
            else if (op == 1)
            {
                self.movetouch += v;
            }
            else if (op == 2)
            {
                self.movetouch -= v;
            }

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
    static public int set_endtouch(IntPtr l)
    {
        try
        {
            HeroheadItem self = (HeroheadItem)checkSelf(l);

            Action v;
            // Same three operations, applied to endtouch.
            int op = checkDelegate(l, 2, out v);
            if (op == 0)
            {
                self.endtouch = v;
            }
            else if (op == 1)
            {
                self.endtouch += v;
            }
            else if (op == 2)
            {
                self.endtouch -= v;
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
