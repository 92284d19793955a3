// Replacement for SLua's runtime: the Lua 5.4 C API, called in the native lua54 library that the
// NuGet package KeraLua ships.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr luaState);

    public static class LuaDLL
    {
        const string LIB = "lua54";
        public const int LUA_REGISTRYINDEX = -1001000;

        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr luaL_newstate();
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_openlibs(IntPtr l);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_close(IntPtr l);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_gettop(IntPtr l);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_settop(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushvalue(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rotate(IntPtr l, int idx, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern LuaTypes lua_type(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_isinteger(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern long lua_tointegerx(IntPtr l, int idx, out int isnum);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern double lua_tonumberx(IntPtr l, int idx, out int isnum);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_toboolean(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr lua_tolstring(IntPtr l, int idx, out UIntPtr len);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_touserdata(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_tothread(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_rawequal(IntPtr l, int a, int b);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern ulong lua_rawlen(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnil(IntPtr l);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnumber(IntPtr l, double n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushinteger(IntPtr l, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr lua_pushlstring(IntPtr l, byte[] s, UIntPtr len);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushcclosure(IntPtr l, IntPtr fn, int n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushboolean(IntPtr l, int b);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_rawget(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_rawgeti(IntPtr l, int idx, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawset(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawseti(IntPtr l, int idx, long n);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_createtable(IntPtr l, int narr, int nrec);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_newuserdatauv(IntPtr l, UIntPtr size, int nuvalue);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_getmetatable(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_setmetatable(IntPtr l, int idx);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_getglobal(IntPtr l, [MarshalAs(UnmanagedType.LPUTF8Str)] string name);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_setglobal(IntPtr l, [MarshalAs(UnmanagedType.LPUTF8Str)] string name);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_pcallk(IntPtr l, int nargs, int nresults, int msgh, IntPtr ctx, IntPtr k);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_loadbufferx(IntPtr l, byte[] buff, UIntPtr size, [MarshalAs(UnmanagedType.LPUTF8Str)] string name, IntPtr mode);
        [DllImport(LIB, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_ref(IntPtr l, int t);

        public static void lua_pop(IntPtr l, int n)
        {
            lua_settop(l, -n - 1);
        }

        public static void lua_remove(IntPtr l, int idx)
        {
            lua_rotate(l, idx, -1);
            lua_pop(l, 1);
        }

        public static void lua_pushstring(IntPtr l, string s)
        {
            if (s == null) { lua_pushnil(l); return; }
            byte[] b = Encoding.UTF8.GetBytes(s);
            lua_pushlstring(l, b, (UIntPtr)b.Length);
        }

        public static string lua_tostring(IntPtr l, int idx)
        {
            byte[] b = lua_tobytes(l, idx);
            return b == null ? null : Encoding.UTF8.GetString(b);
        }

        public static byte[] lua_tobytes(IntPtr l, int idx)
        {
            IntPtr p = lua_tolstring(l, idx, out UIntPtr len);
            if (p == IntPtr.Zero) { return null; }
            byte[] b = new byte[(int)len];
            Marshal.Copy(p, b, 0, b.Length);
            return b;
        }

        public static void lua_pushbytes(IntPtr l, byte[] b)
        {
            lua_pushlstring(l, b, (UIntPtr)b.Length);
        }

        /// <summary>
        /// The error-handler index is always 0 here, so an error leaves only the bare message on
        /// the stack with no traceback; SLua's lua_pcall takes the handler as a fourth argument.
        /// </summary>
        public static int lua_pcall(IntPtr l, int nargs, int nresults)
        {
            return lua_pcallk(l, nargs, nresults, 0, IntPtr.Zero, IntPtr.Zero);
        }
    }
}
