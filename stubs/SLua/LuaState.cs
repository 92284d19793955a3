// Replacement for SLua's runtime: the Lua state, Lua functions called from C#, the server that
// registers the binders, and SLua's attributes. It runs real Lua 5.4.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using static SLua.LuaDLL;

namespace SLua
{
    /// <summary>
    /// Hosts a Lua state for C#. The constructor runs a boot chunk that installs print, a helper
    /// table and a module searcher, then keeps the helper table, a weak userdata cache and the
    /// object metatable as registry references. A C# object enters Lua as a four-byte userdata
    /// holding an id, which maps back to the object through objects and ids. The cache reuses the
    /// same userdata while it lives, and the gc callback drops the mapping. Member lookup on an
    /// object walks the registered type tables of its class chain, which Classes builds once per
    /// type. Lua functions reach C# as LuaFunction references or as cached compiled delegates.
    /// Enter and Leave put off closing a disposed state until the outermost Lua call has returned.
    /// LuaSvr creates the state, runs the binder lists in order, then requires the entry module.
    /// </summary>
    public class CustomLuaClassAttribute : Attribute { }

    public class LuaBinderAttribute : Attribute
    {
        public int order;

        public LuaBinderAttribute(int order)
        {
            this.order = order;
        }
    }

    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    public class LuaState : IDisposable
    {
        // A bound function returns true and its results, or false and a message that the wrapper
        // raises as a Lua error, so no lua_error crosses a managed frame.
        const string Boot = @"
local classes, gc, loadmodule, log, text = ...
function print(...)
  local t = {}
  for i = 1, select('#', ...) do t[i] = tostring((select(i, ...))) end
  log(table.concat(t, '\t'))
end
local H = { cache = setmetatable({}, { __mode = 'v' }) }
local props, ids, nid = {}, {}, 0
local function check(ok, ...)
  if ok then return ... end
  error((...), 2)
end
function H.wrap(f) return function(...) return check(f(...)) end end
function H.method(T, name, f) rawset(T, name, H.wrap(f)) end
function H.prop(T, name, get, set, static)
  props[T] = props[T] or {}
  props[T][name] = { get = get and H.wrap(get), set = set and H.wrap(set), static = static }
end
local function find(T, k, static)
  local p = props[T] and props[T][k]
  if p and p.static == static then return p end
end
-- get is tail-called from __index, so level 2 is the code that indexed.
local function get(p, k, self)
  if not p.get then error(""member '"" .. tostring(k) .. ""' cannot be read"", 2) end
  return p.get(self)
end
local function set(p, k, self, v)
  if not p.set then error(""member '"" .. tostring(k) .. ""' cannot be written"", 3) end
  p.set(self, v)
end
function H.typetable(path)
  local t = _G
  for part in string.gmatch(path, '[^%.]+') do
    local n = rawget(t, part)
    if n == nil then n = {}; rawset(t, part, n) end
    t = n
  end
  return t
end
function H.close(T, ctor)
  ctor = ctor and H.wrap(ctor)
  setmetatable(T, {
    __index = function(t, k) local p = find(t, k, true); if p then return get(p, k, t) end end,
    __newindex = function(t, k, v)
      local p = find(t, k, true)
      if not p then error(""no static member '"" .. tostring(k) .. ""'"", 2) end
      set(p, k, t, v)
    end,
    __call = function(t, ...)
      if not ctor then error('type has no constructor', 2) end
      return ctor(t, ...)
    end,
  })
end
H.objmeta = {
  __index = function(ud, k)
    local cs = classes(ud)
    for i = 1, #cs do
      local p = find(cs[i], k, false)
      if p then return get(p, k, ud) end
      local m = rawget(cs[i], k)
      if m ~= nil then return m end
    end
  end,
  __newindex = function(ud, k, v)
    local cs = classes(ud)
    for i = 1, #cs do
      local p = find(cs[i], k, false)
      if p then set(p, k, ud, v) return end
    end
    error(""no member '"" .. tostring(k) .. ""' to set"", 2)
  end,
  __gc = gc,
  __tostring = text,
}
function H.fnid(f)
  if not ids[f] then nid = nid + 1; ids[f] = nid end
  return ids[f]
end
table.insert(package.searchers, 2, function(name)
  local src = loadmodule(name)
  if src == nil then return ""\n\tno module '"" .. name .. ""' in the loader"" end
  return assert(load(src, '@' .. name))
end)
return H
";
        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        static readonly LuaCSFunction classesFn = Classes, gcFn = Collect, loadFn = LoadModule, logFn = Log, textFn = Text;

        public static LuaState main;

        public IntPtr L;
        public Func<string, byte[]> loaderDelegate;

        internal readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        internal readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        internal readonly Dictionary<Type, int> typeRefs = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> classLists = new Dictionary<Type, int>();
        readonly Dictionary<(long, Type), Delegate> delegates = new Dictionary<(long, Type), Delegate>();
        int helpers, cacheRef, metaRef, nextId, depth;
        bool disposed;

        public LuaState()
        {
            L = luaL_newstate();
            luaL_openlibs(L);
            states[L] = this;
            main = this;
            LoadChunk(System.Text.Encoding.UTF8.GetBytes(Boot), "boot");
            LuaObject.pushFunction(L, classesFn);
            LuaObject.pushFunction(L, gcFn);
            LuaObject.pushFunction(L, loadFn);
            LuaObject.pushFunction(L, logFn);
            LuaObject.pushFunction(L, textFn);
            Call(5, 1);
            lua_pushvalue(L, -1);
            helpers = luaL_ref(L, LUA_REGISTRYINDEX);
            lua_pushstring(L, "cache");
            lua_rawget(L, -2);
            cacheRef = luaL_ref(L, LUA_REGISTRYINDEX);
            lua_pushstring(L, "objmeta");
            lua_rawget(L, -2);
            metaRef = luaL_ref(L, LUA_REGISTRYINDEX);
            lua_pop(L, 1);
        }

        public bool isDisposed { get { return disposed; } }

        internal static LuaState Get(IntPtr l)
        {
            if (states.TryGetValue(l, out LuaState s)) { return s; }
            lua_rawgeti(l, LUA_REGISTRYINDEX, 1);
            IntPtr mainThread = lua_tothread(l, -1);
            lua_pop(l, 1);
            return states[mainThread];
        }

        void LoadChunk(byte[] code, string chunkName)
        {
            if (luaL_loadbufferx(L, code, (UIntPtr)code.Length, chunkName, IntPtr.Zero) != 0)
            {
                string msg = lua_tostring(L, -1);
                lua_pop(L, 1);
                throw new LuaException(msg);
            }
        }

        // Runs the function under its arguments; a Lua error becomes a LuaException.
        internal void Call(int nargs, int nresults)
        {
            if (lua_pcall(L, nargs, nresults) != 0)
            {
                string msg = lua_tostring(L, -1);
                lua_pop(L, 1);
                throw new LuaException(msg);
            }
        }

        // Lua code runs between Enter and Leave; a state disposed meanwhile closes when the
        // outermost call has returned.
        internal bool Enter()
        {
            if (disposed) { return false; }
            depth++;
            return true;
        }

        internal void Leave()
        {
            if (--depth == 0 && disposed) { Close(); }
        }

        internal void PushHelper(IntPtr l, string name)
        {
            lua_rawgeti(l, LUA_REGISTRYINDEX, helpers);
            lua_pushstring(l, name);
            lua_rawget(l, -2);
            lua_remove(l, -2);
        }

        public object doString(string code)
        {
            return Run(() => LoadChunk(System.Text.Encoding.UTF8.GetBytes(code), "chunk"), 0);
        }

        // Calls the function that push leaves on the stack and gives its first result.
        internal object Run(Action push, int nargs)
        {
            if (!Enter()) { return null; }
            int top = lua_gettop(L);
            try
            {
                push();
                Call(nargs, 1);
                return LuaObject.checkVar(L, -1);
            }
            finally
            {
                lua_settop(L, top);
                Leave();
            }
        }

        public object this[string name]
        {
            get
            {
                lua_getglobal(L, name);
                object o = LuaObject.checkVar(L, -1);
                lua_pop(L, 1);
                return o;
            }
            set
            {
                LuaObject.pushVar(L, value);
                lua_setglobal(L, name);
            }
        }

        internal void PushObject(IntPtr l, object o)
        {
            if (ids.TryGetValue(o, out int id))
            {
                lua_rawgeti(l, LUA_REGISTRYINDEX, cacheRef);
                if (lua_rawgeti(l, -1, id) == (int)LuaTypes.LUA_TUSERDATA) { lua_remove(l, -2); return; }
                lua_pop(l, 2);
            }
            id = ++nextId;
            ids[o] = id;
            objects[id] = o;
            Marshal.WriteInt32(lua_newuserdatauv(l, (UIntPtr)4, 0), id);
            lua_rawgeti(l, LUA_REGISTRYINDEX, metaRef);
            lua_setmetatable(l, -2);
            lua_rawgeti(l, LUA_REGISTRYINDEX, cacheRef);
            lua_pushvalue(l, -2);
            lua_rawseti(l, -2, id);
            lua_pop(l, 1);
        }

        // The object of one of this state's userdata, else -1.
        internal int IdAt(IntPtr l, int p)
        {
            if (lua_type(l, p) != LuaTypes.LUA_TUSERDATA || lua_getmetatable(l, p) == 0) { return -1; }
            lua_rawgeti(l, LUA_REGISTRYINDEX, metaRef);
            bool ours = lua_rawequal(l, -1, -2) != 0;
            lua_pop(l, 2);
            return ours ? Marshal.ReadInt32(lua_touserdata(l, p)) : -1;
        }

        static int Classes(IntPtr l)
        {
            try
            {
                LuaState s = Get(l);
                Type type = s.objects[s.IdAt(l, 1)].GetType();
                if (!s.classLists.TryGetValue(type, out int r))
                {
                    lua_createtable(l, 0, 0);
                    int n = 0;
                    for (Type t = type; t != null; t = t.BaseType)
                    {
                        if (!s.typeRefs.TryGetValue(t, out int tr)) { continue; }
                        lua_rawgeti(l, LUA_REGISTRYINDEX, tr);
                        lua_rawseti(l, -2, ++n);
                    }
                    r = luaL_ref(l, LUA_REGISTRYINDEX);
                    s.classLists[type] = r;
                }
                lua_rawgeti(l, LUA_REGISTRYINDEX, r);
            }
            catch (Exception)
            {
                lua_createtable(l, 0, 0);
            }
            return 1;
        }

        static int Collect(IntPtr l)
        {
            LuaState s = Get(l);
            int id = s.IdAt(l, 1);
            if (s.objects.Remove(id, out object o) && s.ids.TryGetValue(o, out int current) && current == id) { s.ids.Remove(o); }
            return 0;
        }

        // Lua's print goes to the engine's log.
        static int Log(IntPtr l)
        {
            UnityEngine.Debug.Log(lua_tostring(l, 1));
            return 0;
        }

        // tostring of an object is its ToString().
        static int Text(IntPtr l)
        {
            LuaState s = Get(l);
            lua_pushstring(l, s.objects[s.IdAt(l, 1)].ToString());
            return 1;
        }

        static int LoadModule(IntPtr l)
        {
            try
            {
                byte[] code = Get(l).loaderDelegate?.Invoke(lua_tostring(l, 1));
                if (code == null) { lua_pushnil(l); }
                else { lua_pushbytes(l, code); }
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError(e.Message);
                lua_pushnil(l);
            }
            return 1;
        }

        // The same Lua function always gives the same delegate of a type.
        internal Delegate GetDelegate(IntPtr l, int p, Type type)
        {
            PushHelper(l, "fnid");
            lua_pushvalue(l, p);
            Call(1, 1);
            long id = lua_tointegerx(l, -1, out _);
            lua_pop(l, 1);
            if (delegates.TryGetValue((id, type), out Delegate d)) { return d; }
            lua_pushvalue(l, p);
            LuaFunction fn = new LuaFunction(this, luaL_ref(l, LUA_REGISTRYINDEX));
            MethodInfo invoke = type.GetMethod("Invoke");
            ParameterExpression[] ps = invoke.GetParameters().Select(x => Expression.Parameter(x.ParameterType, x.Name)).ToArray();
            Expression args = Expression.NewArrayInit(typeof(object), ps.Select(x => Expression.Convert(x, typeof(object))));
            Expression body = Expression.Call(Expression.Constant(fn), typeof(LuaFunction).GetMethod("call"), args);
            d = Expression.Lambda(type, body, ps).Compile();
            delegates[(id, type)] = d;
            return d;
        }

        void Close()
        {
            lua_close(L);
            states.Remove(L);
        }

        public void Dispose()
        {
            if (disposed) { return; }
            disposed = true;
            if (main == this) { main = null; }
            if (depth == 0) { Close(); }
        }
    }

    public class LuaFunction
    {
        readonly LuaState state;
        readonly int reference;

        internal LuaFunction(LuaState state, int reference)
        {
            this.state = state;
            this.reference = reference;
        }

        internal void push(IntPtr l)
        {
            lua_rawgeti(l, LuaDLL.LUA_REGISTRYINDEX, reference);
        }

        // Gives the first result; a Lua error is logged and gives null.
        public object call(params object[] args)
        {
            try
            {
                return state.Run(() =>
                {
                    push(state.L);
                    foreach (object a in args) { LuaObject.pushVar(state.L, a); }
                }, args.Length);
            }
            catch (LuaException e)
            {
                UnityEngine.Debug.LogError(e.Message);
                return null;
            }
        }
    }

    public class LuaSvr
    {
        public static LuaState mainState { get { return LuaState.main; } }

        public LuaSvr()
        {
            new LuaState();
        }

        // Runs each reg of every [LuaBinder(n)] class's GetBindList, in order of n.
        public void init()
        {
            IEnumerable<Type> binders = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
                .Where(t => t.GetCustomAttribute<LuaBinderAttribute>() != null)
                .OrderBy(t => t.GetCustomAttribute<LuaBinderAttribute>().order);
            foreach (Type binder in binders)
            {
                Action<IntPtr>[] list = (Action<IntPtr>[])binder.GetMethod("GetBindList").Invoke(null, null);
                foreach (Action<IntPtr> reg in list) { reg(mainState.L); }
            }
        }

        // Requires the entry module, then calls its global main if it defines one.
        public object start(string name)
        {
            LuaState s = mainState;
            s.Run(() =>
            {
                lua_getglobal(s.L, "require");
                lua_pushstring(s.L, name);
            }, 1);
            LuaFunction main = s["main"] as LuaFunction;
            return main == null ? null : main.call();
        }
    }
}
