/// <summary>
/// Lets Lua scripts call TypeWriteEffect's StartShow and CompeleteShow. reg builds the type table,
/// adds both wrappers and links its metatable to MonoBehaviour's. Each wrapper takes the component
/// from stack slot 1, calls it and returns true as its one result.
/// </summary>
[UnityEngine.Scripting.PreserveAttribute()]
public class Lua_TypeWriteEffect : SLua.LuaObject
{
    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int StartShow(System.IntPtr l)
    {
        try
        {
            TypeWriteEffect self = (TypeWriteEffect)checkSelf(l);
            System.String a1;
            // Arguments start at slot 2 because slot 1 holds self: a string, then an integer, then
            // a callback in slot 4.
            checkType(l, 2, out a1);
            System.Int32 a2;
            checkType(l, 3, out a2);
            System.Action a3;
            checkDelegate(l, 4, out a3);
            self.StartShow(a1, a2, a3);
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            // Errors from reading arguments or from the call go back to Lua through error, rather
            // than leaving the callback.
            return error(l, e);
        }
    }

    [SLua.MonoPInvokeCallbackAttribute(typeof(SLua.LuaCSFunction))]
    [UnityEngine.Scripting.PreserveAttribute()]
    static public int CompeleteShow(System.IntPtr l)
    {
        try
        {
            TypeWriteEffect self = (TypeWriteEffect)checkSelf(l);
            self.CompeleteShow();
            pushValue(l, true);
            return 1;
        }
        catch (System.Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.PreserveAttribute()]
    static public void reg(System.IntPtr l)
    {
        getTypeTable(l, "TypeWriteEffect");
        addMember(l, StartShow);
        addMember(l, CompeleteShow);
        createTypeMetatable(l, null, typeof(TypeWriteEffect), typeof(UnityEngine.MonoBehaviour));
    }
}
