// Replacement for SLua's runtime: LuaObject, the base of the generated bindings. It registers type
// tables and converts values between C# and Lua.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using UnityEngine;
using static SLua.LuaDLL;

namespace SLua
{
    public class LuaObject
    {
        static readonly Dictionary<MethodInfo, IntPtr> pointers = new Dictionary<MethodInfo, IntPtr>();
        // Every function handed to Lua stays alive for the life of the process.
        static readonly List<LuaCSFunction> alive = new List<LuaCSFunction>();

        internal static void pushFunction(IntPtr l, LuaCSFunction f)
        {
            if (!pointers.TryGetValue(f.Method, out IntPtr p))
            {
                alive.Add(f);
                p = Marshal.GetFunctionPointerForDelegate(f);
                pointers[f.Method] = p;
            }
            lua_pushcclosure(l, p, 0);
        }

        static void pushFunctionOrNil(IntPtr l, LuaCSFunction f)
        {
            if (f == null) { lua_pushnil(l); }
            else { pushFunction(l, f); }
        }

        // Opens the type table reached from Lua as the global path t ("A.B.C").
        public static void getTypeTable(IntPtr l, string t)
        {
            LuaState s = LuaState.Get(l);
            s.PushHelper(l, "typetable");
            lua_pushstring(l, t);
            s.Call(1, 1);
        }

        // The member is named after the method; a "_s" suffix makes it static.
        public static void addMember(IntPtr l, LuaCSFunction func)
        {
            string name = func.Method.Name;
            if (name.EndsWith("_s")) { name = name.Substring(0, name.Length - 2); }
            LuaState s = LuaState.Get(l);
            s.PushHelper(l, "method");
            lua_pushvalue(l, -2);
            lua_pushstring(l, name);
            pushFunction(l, func);
            s.Call(3, 0);
        }

        public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool isInstance)
        {
            LuaState s = LuaState.Get(l);
            s.PushHelper(l, "prop");
            lua_pushvalue(l, -2);
            lua_pushstring(l, name);
            pushFunctionOrNil(l, get);
            pushFunctionOrNil(l, set);
            lua_pushboolean(l, isInstance ? 0 : 1);
            s.Call(5, 0);
        }

        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
        {
            createTypeMetatable(l, con, self, null);
        }

        // Closes the type table; instance members are then found on the object's type, then on
        // its registered base types.
        public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
        {
            // The parent argument is never read in this stub; SLua uses it to link the base type's
            // metatable for inheritance.
            LuaState s = LuaState.Get(l);
            s.PushHelper(l, "close");
            lua_pushvalue(l, -2);
            pushFunctionOrNil(l, con);
            s.Call(2, 0);
            s.typeRefs[self] = luaL_ref(l, LUA_REGISTRYINDEX);
        }

        public static int error(IntPtr l, Exception e)
        {
            return error(l, (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e).Message);
        }

        public static int error(IntPtr l, string err)
        {
            lua_pushboolean(l, 0);
            lua_pushstring(l, err);
            return 2;
        }

        static Exception Bad(IntPtr l, int p, string expected)
        {
            return new ArgumentException(string.Format("bad argument #{0}: {1} expected, got {2}", p, expected, lua_type(l, p).ToString().Substring(5).ToLower()));
        }

        static object userdata(IntPtr l, int p)
        {
            LuaState s = LuaState.Get(l);
            return s.objects.TryGetValue(s.IdAt(l, p), out object o) ? o : null;
        }

        // A left-out argument reads as nil.
        static bool isNil(IntPtr l, int p)
        {
            return lua_type(l, p) <= LuaTypes.LUA_TNIL;
        }

        public static object checkSelf(IntPtr l)
        {
            object o = userdata(l, 1);
            if (o == null) { throw Bad(l, 1, "self (call with ':')"); }
            return o;
        }

        static long checkInteger(IntPtr l, int p)
        {
            long v = lua_tointegerx(l, p, out int isnum);
            if (isnum == 0 || lua_type(l, p) != LuaTypes.LUA_TNUMBER) { throw Bad(l, p, "integer"); }
            return v;
        }

        static double checkNumber(IntPtr l, int p)
        {
            double v = lua_tonumberx(l, p, out int isnum);
            if (isnum == 0 || lua_type(l, p) != LuaTypes.LUA_TNUMBER) { throw Bad(l, p, "number"); }
            return v;
        }

        static float field(IntPtr l, int p, string k)
        {
            lua_pushstring(l, k);
            lua_rawget(l, p);
            double v = lua_tonumberx(l, -1, out _);
            lua_pop(l, 1);
            return (float)v;
        }

        public static void checkType(IntPtr l, int p, out bool v)
        {
            if (lua_type(l, p) != LuaTypes.LUA_TBOOLEAN) { throw Bad(l, p, "boolean"); }
            v = lua_toboolean(l, p) != 0;
        }

        public static void checkType(IntPtr l, int p, out int v) { v = (int)checkInteger(l, p); }
        public static void checkType(IntPtr l, int p, out long v) { v = checkInteger(l, p); }
        public static void checkType(IntPtr l, int p, out float v) { v = (float)checkNumber(l, p); }
        public static void checkType(IntPtr l, int p, out double v) { v = checkNumber(l, p); }

        public static void checkType(IntPtr l, int p, out string v)
        {
            LuaTypes t = lua_type(l, p);
            if (!isNil(l, p) && t != LuaTypes.LUA_TSTRING && t != LuaTypes.LUA_TNUMBER) { throw Bad(l, p, "string"); }
            v = lua_tostring(l, p);
        }

        // A Vector travels as a table {x=, y=, z=}.
        public static void checkType(IntPtr l, int p, out Vector3 v)
        {
            if (lua_type(l, p) != LuaTypes.LUA_TTABLE) { throw Bad(l, p, "Vector3 {x=, y=, z=}"); }
            v = new Vector3(field(l, p, "x"), field(l, p, "y"), field(l, p, "z"));
        }

        public static void checkType(IntPtr l, int p, out Vector2 v)
        {
            checkType(l, p, out Vector3 v3);
            v = v3;
        }

        public static void checkType<T>(IntPtr l, int p, out T o)
        {
            o = (T)checkVar(l, p, typeof(T));
        }

        public static void checkEnum<T>(IntPtr l, int p, out T o) where T : struct
        {
            o = (T)Enum.ToObject(typeof(T), checkInteger(l, p));
        }

        // A Lua sequence becomes an array.
        public static void checkArray<T>(IntPtr l, int p, out T[] ta)
        {
            if (isNil(l, p)) { ta = null; return; }
            if (lua_type(l, p) != LuaTypes.LUA_TTABLE) { throw Bad(l, p, "table"); }
            ta = new T[lua_rawlen(l, p)];
            for (int i = 0; i < ta.Length; i++)
            {
                lua_rawgeti(l, p, i + 1);
                try
                {
                    ta[i] = (T)checkVar(l, lua_gettop(l), typeof(T));
                }
                finally
                {
                    lua_pop(l, 1);
                }
            }
        }

        // Every argument from p on.
        public static void checkParams<T>(IntPtr l, int p, out T[] pars)
        {
            pars = new T[Math.Max(0, lua_gettop(l) - p + 1)];
            for (int i = 0; i < pars.Length; i++) { pars[i] = (T)checkVar(l, p + i, typeof(T)); }
        }

        // A function gives op 0, {"+=", f} op 1 and {"-=", f} op 2; nil gives null.
        public static int checkDelegate<T>(IntPtr l, int p, out T ua) where T : class
        {
            int top = lua_gettop(l);
            int op = 0;
            try
            {
                if (lua_type(l, p) == LuaTypes.LUA_TTABLE)
                {
                    lua_rawgeti(l, p, 1);
                    string opName = lua_tostring(l, -1);
                    op = opName == "+=" ? 1 : opName == "-=" ? 2 : throw Bad(l, p, "{\"+=\" or \"-=\", function}");
                    lua_rawgeti(l, p, 2);
                    p = lua_gettop(l);
                }
                if (isNil(l, p)) { ua = null; return op; }
                if (lua_type(l, p) != LuaTypes.LUA_TFUNCTION) { throw Bad(l, p, "function"); }
                ua = (T)(object)LuaState.Get(l).GetDelegate(l, p, typeof(T));
                return op;
            }
            finally
            {
                lua_settop(l, top);
            }
        }

        internal static object checkVar(IntPtr l, int p)
        {
            switch (lua_type(l, p))
            {
                case LuaTypes.LUA_TBOOLEAN: return lua_toboolean(l, p) != 0;
                case LuaTypes.LUA_TNUMBER: return lua_isinteger(l, p) != 0 ? (object)lua_tointegerx(l, p, out _) : lua_tonumberx(l, p, out _);
                case LuaTypes.LUA_TSTRING: return lua_tostring(l, p);
                case LuaTypes.LUA_TUSERDATA: return userdata(l, p);
                case LuaTypes.LUA_TFUNCTION: return checkVar(l, p, typeof(LuaFunction));
                default: return null;
            }
        }

        internal static object checkVar(IntPtr l, int p, Type t)
        {
            if (t == typeof(object)) { return checkVar(l, p); }
            if (t == typeof(bool)) { checkType(l, p, out bool b); return b; }
            if (t == typeof(int)) { return (int)checkInteger(l, p); }
            if (t == typeof(long)) { return checkInteger(l, p); }
            if (t == typeof(float)) { return (float)checkNumber(l, p); }
            if (t == typeof(double)) { return checkNumber(l, p); }
            if (t == typeof(string)) { checkType(l, p, out string s); return s; }
            if (t.IsEnum) { return Enum.ToObject(t, checkInteger(l, p)); }
            if (t == typeof(Vector3)) { checkType(l, p, out Vector3 v); return v; }
            if (t == typeof(Vector2)) { checkType(l, p, out Vector2 v); return v; }
            LuaTypes lt = lua_type(l, p);
            if (isNil(l, p) && !t.IsValueType) { return null; }
            if (t == typeof(LuaFunction) && lt == LuaTypes.LUA_TFUNCTION)
            {
                lua_pushvalue(l, p);
                return new LuaFunction(LuaState.Get(l), luaL_ref(l, LUA_REGISTRYINDEX));
            }
            object o = userdata(l, p);
            if (o == null || !t.IsInstanceOfType(o)) { throw Bad(l, p, t.Name); }
            return o;
        }

        public static void pushValue(IntPtr l, bool b) { lua_pushboolean(l, b ? 1 : 0); }
        public static void pushValue(IntPtr l, int i) { lua_pushinteger(l, i); }
        public static void pushValue(IntPtr l, long i) { lua_pushinteger(l, i); }
        public static void pushValue(IntPtr l, float f) { lua_pushnumber(l, f); }
        public static void pushValue(IntPtr l, double d) { lua_pushnumber(l, d); }
        public static void pushValue(IntPtr l, string s) { lua_pushstring(l, s); }
        public static void pushValue(IntPtr l, object o) { pushVar(l, o); }
        public static void pushEnum(IntPtr l, int e) { lua_pushinteger(l, e); }

        // Arrays go as Lua sequences, vectors as tables, any other object as a userdata that is the
        // same value each time the same object is pushed.
        internal static void pushVar(IntPtr l, object o)
        {
            switch (o)
            {
                case null: lua_pushnil(l); break;
                case bool b: pushValue(l, b); break;
                case string s: lua_pushstring(l, s); break;
                case int _: case long _: case short _: case byte _: case uint _: case Enum _: lua_pushinteger(l, Convert.ToInt64(o)); break;
                case float _: case double _: lua_pushnumber(l, Convert.ToDouble(o)); break;
                case Vector2 v2: pushVar(l, (Vector3)v2); break;
                case Vector3 v:
                    lua_createtable(l, 0, 3);
                    foreach ((string k, float f) in new[] { ("x", v.x), ("y", v.y), ("z", v.z) })
                    {
                        lua_pushstring(l, k);
                        lua_pushnumber(l, f);
                        lua_rawset(l, -3);
                    }
                    break;
                case LuaFunction fn: fn.push(l); break;
                case Array a:
                    lua_createtable(l, a.Length, 0);
                    for (int i = 0; i < a.Length; i++)
                    {
                        pushVar(l, a.GetValue(i));
                        lua_rawseti(l, -2, i + 1);
                    }
                    break;
                case UnityEngine.Object uo when uo == null: lua_pushnil(l); break;
                default: LuaState.Get(l).PushObject(l, o); break;
            }
        }

        public static bool matchType(IntPtr l, int total, int from, Type t1)
        {
            return total - from + 1 == 1 && matchType(l, from, lua_type(l, from), t1);
        }

        // Lua integers match int and long, other numbers double and float.
        public static bool matchType(IntPtr l, int p, LuaTypes lt, Type t)
        {
            bool integer = lt == LuaTypes.LUA_TNUMBER && lua_isinteger(l, p) != 0;
            if (t == typeof(object)) { return lt != LuaTypes.LUA_TNONE; }
            if (t == typeof(string)) { return lt == LuaTypes.LUA_TSTRING; }
            if (t == typeof(bool)) { return lt == LuaTypes.LUA_TBOOLEAN; }
            if (t == typeof(int)) { return integer && lua_tointegerx(l, p, out _) == (int)lua_tointegerx(l, p, out _); }
            if (t == typeof(long)) { return integer; }
            if (t == typeof(double) || t == typeof(float)) { return lt == LuaTypes.LUA_TNUMBER && !integer; }
            if (t == typeof(Vector2) || t == typeof(Vector3)) { return lt == LuaTypes.LUA_TTABLE; }
            if (t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t)) { return lt == LuaTypes.LUA_TFUNCTION || lt == LuaTypes.LUA_TNIL; }
            return lt == LuaTypes.LUA_TNIL || t.IsInstanceOfType(userdata(l, p));
        }
    }
}
