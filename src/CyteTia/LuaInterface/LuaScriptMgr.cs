// Stand-in for uLua's LuaScriptMgr: creates the Lua state, registers the wrappers (LuaBinder), runs the game's
// scripts from LuaHelper.GetLuaPath(), calls Lua functions, and moves values between the Lua stack and C#.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using CyteTia.LuaInterface;

namespace CyteTia
{
    public class LuaScriptMgr
    {
        public static LuaScriptMgr Instance { get; private set; }
        public static bool bCacheMode = false;

        public LuaState lua;

        // A C# object in Lua is a userdata holding its index in objects; a reference type keeps one userdata
        // (cached weakly in the registry table cacheRef) for as long as Lua holds it.
        static List<object> objects = new List<object>();
        /// <summary>
        /// Slots released by Collect, reused first by PushObject so objects does not keep growing.
        /// </summary>
        static Stack<int> freeSlots = new Stack<int>();
        /// <summary>
        /// Keys compare by reference, so distinct objects that are Equal still get separate
        /// userdata.
        /// </summary>
        static Dictionary<object, int> objectIndex = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        // The class table of each registered type, which is also the metatable of its objects.
        static Dictionary<Type, int> metaRefs = new Dictionary<Type, int>();
        /// <summary>
        /// classRef is the class maker from ClassMaker, cacheRef its weak-valued table,
        /// defaultMetaRef an empty class for types with no registered base.
        /// </summary>
        static int classRef, cacheRef, defaultMetaRef;

        Dictionary<string, LuaFunction> funcCache = new Dictionary<string, LuaFunction>();
        LuaFunction updateFunc;

        // Makes a class table: methods in it, then field getters/setters, then the base class.
        const string ClassMaker = "local gc, eq, ts = ...\n" +
            "return function(cls, gets, sets, base)\n" +
            " local function index(o, k)\n" +
            "  local v = rawget(cls, k)\n" +
            "  if v ~= nil then return v end\n" +
            "  local g = gets[k]\n" +
            "  if g then return g(o, k) end\n" +
            "  if base then return base.__index(o, k) end\n" +
            " end\n" +
            " local function newindex(o, k, v)\n" +
            "  local s = sets[k]\n" +
            "  if s then s(o, k, v)\n" +
            "  elseif base then base.__newindex(o, k, v)\n" +
            "  elseif type(o) == 'table' then rawset(o, k, v)\n" +
            "  else error('field or property ' .. tostring(k) .. ' does not exist', 2) end\n" +
            " end\n" +
            " cls.__index, cls.__newindex, cls.__gc, cls.__eq, cls.__tostring = index, newindex, gc, eq, ts\n" +
            " return setmetatable(cls, {__index = index, __newindex = newindex})\n" +
            "end, setmetatable({}, {__mode = 'v'})";

        LuaScriptMgr()
        {
            lua = new LuaState();
            IntPtr L = lua.L;
            LuaDLL.lua_getglobal(L, "package");
            // Replaces package.path, so require looks only in the script folder; the folder is
            // joined without a separator, as in DoFile.
            LuaDLL.lua_pushstring(L, LuaHelper.GetLuaPath() + "?.lua");
            LuaDLL.lua_setfield(L, -2, "path");
            LuaDLL.lua_pop(L, 1);
            byte[] chunk = System.Text.Encoding.UTF8.GetBytes(ClassMaker);
            LuaDLL.luaL_loadbuffer(L, chunk, chunk.Length, "=LuaScriptMgr");
            LuaDLL.lua_pushcfunction(L, Collect);
            LuaDLL.lua_pushcfunction(L, Equal);
            LuaDLL.lua_pushcfunction(L, ToStr);
            // Two results: the class maker, then the weak table on top.
            LuaDLL.lua_pcall(L, 3, 2, 0);
            // luaL_ref pops the top, so the weak table must be taken before the maker.
            cacheRef = LuaDLL.luaL_ref(L, (int)LuaIndexes.LUA_REGISTRYINDEX);
            classRef = LuaDLL.luaL_ref(L, (int)LuaIndexes.LUA_REGISTRYINDEX);
            LuaDLL.lua_getref(L, classRef);
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pcall(L, 3, 1, 0);
            defaultMetaRef = LuaDLL.luaL_ref(L, (int)LuaIndexes.LUA_REGISTRYINDEX);
        }

        /// <summary>
        /// Creates the state and registers every wrapper class (a global "XWrap" with Register) through LuaBinder.
        /// </summary>
        public static void Create()
        {
            // GetVarObject uses Instance.lua, so Instance must be set before anything is read from
            // Lua.
            Instance = new LuaScriptMgr();
            IntPtr L = Instance.lua.L;
            foreach (Type t in typeof(LuaBinder).Assembly.GetTypes())
            {
                // A wrapper is a global-namespace type named like "TextWrap" with a Register
                // method; it is bound as "Text".
                if (t.Namespace == null && t.Name.EndsWith("Wrap") && t.GetMethod("Register") != null)
                {
                    LuaBinder.Bind(L, t.Name.Substring(0, t.Name.Length - 4));
                }
            }
        }

        public static void Release()
        {
            if (Instance != null)
            {
                Instance.lua.Dispose();
                Instance = null;
            }
            objects.Clear();
            freeSlots.Clear();
            objectIndex.Clear();
            metaRefs.Clear();
            // metaRefs and wrapList are emptied so the next Create binds every wrapper again into
            // its new state.
            LuaBinder.wrapList.Clear();
        }

        public IntPtr GetL()
        {
            return lua.L;
        }

        /// <summary>
        /// Runs a script of the game's script folder, named without ".lua" (e.g. "core/EnterLua").
        /// </summary>
        public object[] DoFile(string fileName)
        {
            if (!fileName.EndsWith(".lua")) fileName += ".lua";
            string path = LuaHelper.GetLuaPath() + fileName;
            if (!File.Exists(path))
            {
                UnityEngine.Debug.LogError("Lua file not found: " + path);
                return null;
            }
            // The '@' prefix makes Lua show the chunk name as a file name in errors and
            // tracebacks.
            return lua.DoBuffer(File.ReadAllBytes(path), "@" + fileName);
        }

        public object[] DoString(string chunk)
        {
            return lua.DoString(chunk);
        }

        public LuaTable GetLuaTable(string name)
        {
            return lua.GetTable(name);
        }

        /// <summary>
        /// Picks up the script's global Update, which Update then calls each frame.
        /// </summary>
        public void Start()
        {
            updateFunc = lua.GetFunction("Update");
        }

        public void Update()
        {
            // References queued by finalizers are freed here, once a frame, before the script
            // runs.
            lua.FreeRefs();
            if (updateFunc != null)
            {
                updateFunc.call(UnityEngine.Time.deltaTime);
            }
        }

        public void LuaGC()
        {
            lua.FreeRefs();
            LuaDLL.lua_gc(lua.L, LuaGCOptions.LUA_GCCOLLECT, 0);
        }

        /// <summary>
        /// Calls the Lua function at a dotted path; cache keeps the function found for the next call.
        /// </summary>
        object Call(string name, bool cache, object[] args)
        {
            LuaFunction func;
            // A name cached once is used from the cache even by later calls with cache false;
            // without caching the lookup repeats on each call.
            if (!funcCache.TryGetValue(name, out func))
            {
                func = lua.GetFunction(name);
                if (func == null)
                {
                    UnityEngine.Debug.LogWarning("Lua function not found: " + name);
                    return null;
                }
                if (cache) funcCache[name] = func;
            }
            return func.call(args);
        }

        public object InvokeFunc(string name, bool cache, params object[] args) { return Call(name, cache, args); }

        public R InvokeFunc<R>(string name, bool cache) { return ChangeType<R>(Call(name, cache, new object[0])); }

        public R InvokeFunc<R, T1>(string name, bool cache, T1 a1) { return ChangeType<R>(Call(name, cache, new object[] { a1 })); }

        public R InvokeFunc<R, T1, T2>(string name, bool cache, T1 a1, T2 a2) { return ChangeType<R>(Call(name, cache, new object[] { a1, a2 })); }

        public R InvokeFunc<R, T1, T2, T3>(string name, bool cache, T1 a1, T2 a2, T3 a3) { return ChangeType<R>(Call(name, cache, new object[] { a1, a2, a3 })); }

        public R InvokeFunc<R, T1, T2, T3, T4>(string name, bool cache, T1 a1, T2 a2, T3 a3, T4 a4) { return ChangeType<R>(Call(name, cache, new object[] { a1, a2, a3, a4 })); }

        public R InvokeFunc<R, T1, T2, T3, T4, T5>(string name, bool cache, T1 a1, T2 a2, T3 a3, T4 a4, T5 a5) { return ChangeType<R>(Call(name, cache, new object[] { a1, a2, a3, a4, a5 })); }

        public void InvokeFuncEx(string name, bool cache) { Call(name, cache, new object[0]); }

        public void InvokeFuncEx<T1>(string name, bool cache, T1 a1) { Call(name, cache, new object[] { a1 }); }

        public void InvokeFuncEx<T1, T2>(string name, bool cache, T1 a1, T2 a2) { Call(name, cache, new object[] { a1, a2 }); }

        public void InvokeFuncEx<T1, T2, T3>(string name, bool cache, T1 a1, T2 a2, T3 a3) { Call(name, cache, new object[] { a1, a2, a3 }); }

        public void InvokeFuncEx<T1, T2, T3, T4>(string name, bool cache, T1 a1, T2 a2, T3 a3, T4 a4) { Call(name, cache, new object[] { a1, a2, a3, a4 }); }

        public void InvokeFuncEx<T1, T2, T3, T4, T5>(string name, bool cache, T1 a1, T2 a2, T3 a3, T4 a4, T5 a5) { Call(name, cache, new object[] { a1, a2, a3, a4, a5 }); }

        // ---- for the wrappers: registering, pushing and reading values ----

        public static void RegisterLib(IntPtr L, string libName, LuaMethod[] regs)
        {
            int top = LuaDLL.lua_gettop(L);
            PushLibTable(L, libName);
            SetFunctions(L, regs);
            LuaDLL.lua_settop(L, top);
        }

        public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs, LuaField[] fields, Type baseType)
        {
            int top = LuaDLL.lua_gettop(L);
            // The class maker goes below its four arguments: the lib table, getters, setters and
            // base.
            LuaDLL.lua_getref(L, classRef);
            PushLibTable(L, libName);
            SetFunctions(L, regs);
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_newtable(L);
            foreach (LuaField field in fields)
            {
                if (field.getter != null)
                {
                    LuaDLL.lua_pushcfunction(L, field.getter);
                    // With the function on top, getters sit at -3 and setters at -2.
                    LuaDLL.lua_setfield(L, -3, field.name);
                }
                if (field.setter != null)
                {
                    LuaDLL.lua_pushcfunction(L, field.setter);
                    LuaDLL.lua_setfield(L, -2, field.name);
                }
            }
            // A base with no wrapper falls back to its nearest registered base, or to the default
            // class.
            if (baseType != null) PushMeta(L, baseType);
            else LuaDLL.lua_pushnil(L);
            LuaDLL.lua_pcall(L, 4, 1, 0);
            // The maker returns the lib table itself, which is now also the metatable for objects
            // of t.
            metaRefs[t] = LuaDLL.luaL_ref(L, (int)LuaIndexes.LUA_REGISTRYINDEX);
            LuaDLL.lua_settop(L, top);
        }

        static void SetFunctions(IntPtr L, LuaMethod[] regs)
        {
            foreach (LuaMethod reg in regs)
            {
                LuaDLL.lua_pushcfunction(L, reg.func);
                LuaDLL.lua_setfield(L, -2, reg.name);
            }
        }

        // Pushes the global table at a dotted path ("net.CSOneFriendInfo"), making the missing ones.
        static void PushLibTable(IntPtr L, string libName)
        {
            string[] path = libName.Split('.');
            for (int i = 0; i < path.Length; i++)
            {
                if (i == 0) LuaDLL.lua_getglobal(L, path[0]);
                else LuaDLL.lua_getfield(L, -1, path[i]);
                if (LuaDLL.lua_type(L, -1) != LuaTypes.LUA_TTABLE)
                {
                    // A missing name, or a non-table value under it, is replaced by a new table.
                    LuaDLL.lua_pop(L, 1);
                    LuaDLL.lua_newtable(L);
                    // A copy stays on the stack because setting pops one; the parent is then at
                    // -3.
                    LuaDLL.lua_pushvalue(L, -1);
                    if (i == 0) LuaDLL.lua_setglobal(L, path[0]);
                    else LuaDLL.lua_setfield(L, -3, path[i]);
                }
                if (i > 0)
                {
                    // Only the innermost table stays, one slot above the caller's top.
                    LuaDLL.lua_insert(L, -2);
                    LuaDLL.lua_pop(L, 1);
                }
            }
        }

        // Pushes the class table of the type or its nearest registered base; a wrapper not yet bound is bound
        // by its LuaBinder name ("UnityEngine.UI.Text" -> "Text", "System.Object" -> "System_Object").
        static void PushMeta(IntPtr L, Type t)
        {
            for (Type b = t; b != null; b = b.BaseType)
            {
                int reference;
                if (!metaRefs.ContainsKey(b))
                {
                    string name = b.FullName.Replace("UnityEngine.UI.", "").Replace("UnityEngine.", "").Replace('.', '_');
                    LuaBinder.Bind(L, name);
                }
                if (metaRefs.TryGetValue(b, out reference))
                {
                    LuaDLL.lua_getref(L, reference);
                    return;
                }
            }
            LuaDLL.lua_getref(L, defaultMetaRef);
        }

        public static void PushObject(IntPtr L, object o)
        {
            // A destroyed UnityEngine.Object equals null through its == operator, and goes to Lua
            // as nil.
            if (o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null))
            {
                LuaDLL.lua_pushnil(L);
                return;
            }
            // Value types are never cached: each push takes a new slot and a new userdata.
            bool byRef = !o.GetType().IsValueType;
            int index;
            if (byRef && objectIndex.TryGetValue(o, out index))
            {
                LuaDLL.lua_getref(L, cacheRef);
                LuaDLL.lua_rawgeti(L, -1, index);
                LuaDLL.lua_insert(L, -2);
                LuaDLL.lua_pop(L, 1);
                // The weak cache can drop a userdata before its __gc has run; then a new userdata
                // and slot are made, and objectIndex moves to them.
                if (LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TUSERDATA) return;
                LuaDLL.lua_pop(L, 1);
            }
            if (freeSlots.Count > 0)
            {
                index = freeSlots.Pop();
                objects[index] = o;
            }
            else
            {
                index = objects.Count;
                objects.Add(o);
            }
            Marshal.WriteInt32(LuaDLL.lua_newuserdata(L, 4), index);
            PushMeta(L, o.GetType());
            LuaDLL.lua_setmetatable(L, -2);
            if (byRef)
            {
                objectIndex[o] = index;
                LuaDLL.lua_getref(L, cacheRef);
                LuaDLL.lua_pushvalue(L, -2);
                // Held weakly, so the cache alone keeps no userdata alive.
                LuaDLL.lua_rawseti(L, -2, index);
                LuaDLL.lua_pop(L, 1);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Collect(IntPtr L)
        {
            int index = Marshal.ReadInt32(LuaDLL.lua_touserdata(L, 1));
            object o = objects[index];
            int current;
            // Removed only while it still maps to this slot; a newer userdata for the same object
            // keeps its entry.
            if (o != null && objectIndex.TryGetValue(o, out current) && current == index) objectIndex.Remove(o);
            objects[index] = null;
            freeSlots.Push(index);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Equal(IntPtr L)
        {
            // Compares the C# values, so two userdata for Equal objects, such as two equal boxed
            // structs, are == in Lua.
            LuaDLL.lua_pushboolean(L, object.Equals(GetVarObject(L, 1), GetVarObject(L, 2)));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ToStr(IntPtr L)
        {
            object o = GetVarObject(L, 1);
            LuaDLL.lua_pushstring(L, o != null ? o.ToString() : "null");
            return 1;
        }

        public static void PushVarObject(IntPtr L, object o)
        {
            // Every integer kind, float, double, decimal and enum (by its underlying code) becomes
            // a double; longs beyond 2^53 lose digits, e.g. 2^53 + 1 arrives as 2^53.
            TypeCode code = o == null ? TypeCode.Empty : Type.GetTypeCode(o.GetType());
            if (o == null) LuaDLL.lua_pushnil(L);
            else if (o is string) LuaDLL.lua_pushstring(L, (string)o);
            else if (o is bool) LuaDLL.lua_pushboolean(L, (bool)o);
            else if (o is char) LuaDLL.lua_pushnumber(L, (char)o);
            else if (code >= TypeCode.SByte && code <= TypeCode.Decimal) LuaDLL.lua_pushnumber(L, Convert.ToDouble(o));
            else if (o is LuaBase) ((LuaBase)o).push(L);
            else if (o is LuaCSFunction) LuaDLL.lua_pushcfunction(L, (LuaCSFunction)o);
            else PushObject(L, o);
        }

        public static void Push(IntPtr L, bool b) { LuaDLL.lua_pushboolean(L, b); }

        public static void Push(IntPtr L, double d) { LuaDLL.lua_pushnumber(L, d); }

        public static void Push(IntPtr L, string str) { LuaDLL.lua_pushstring(L, str); }

        public static void Push(IntPtr L, object o) { PushVarObject(L, o); }

        /// <summary>
        /// An array goes to Lua as a table indexed from 1.
        /// </summary>
        public static void PushArray(IntPtr L, Array array)
        {
            if (array == null)
            {
                LuaDLL.lua_pushnil(L);
                return;
            }
            LuaDLL.lua_newtable(L);
            for (int i = 0; i < array.Length; i++)
            {
                PushVarObject(L, array.GetValue(i));
                // Lua tables start at 1; a null element pushes nil and leaves a hole.
                LuaDLL.lua_rawseti(L, -2, i + 1);
            }
        }

        public static object GetVarObject(IntPtr L, int stackPos)
        {
            switch (LuaDLL.lua_type(L, stackPos))
            {
                // Every number comes back as a double, whatever C# type it left as.
                case LuaTypes.LUA_TNUMBER: return LuaDLL.lua_tonumber(L, stackPos);
                case LuaTypes.LUA_TSTRING: return LuaDLL.lua_tostring(L, stackPos);
                case LuaTypes.LUA_TBOOLEAN: return LuaDLL.lua_toboolean(L, stackPos);
                case LuaTypes.LUA_TTABLE:
                    LuaDLL.lua_pushvalue(L, stackPos);
                    // Each read makes a new registry reference, freed by Dispose or by the
                    // finalizer.
                    return new LuaTable(LuaDLL.luaL_ref(L, (int)LuaIndexes.LUA_REGISTRYINDEX), Instance.lua);
                case LuaTypes.LUA_TFUNCTION:
                    LuaDLL.lua_pushvalue(L, stackPos);
                    return new LuaFunction(LuaDLL.luaL_ref(L, (int)LuaIndexes.LUA_REGISTRYINDEX), Instance.lua);
                case LuaTypes.LUA_TUSERDATA:
                    int index = Marshal.ReadInt32(LuaDLL.lua_touserdata(L, stackPos));
                    return index >= 0 && index < objects.Count ? objects[index] : null;
                default: return null;
            }
        }

        /// <summary>
        /// The values above baseIndex on the stack.
        /// </summary>
        internal static object[] GetResults(IntPtr L, int baseIndex)
        {
            object[] results = new object[LuaDLL.lua_gettop(L) - baseIndex];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = GetVarObject(L, baseIndex + 1 + i);
            }
            return results;
        }

        public static object GetLuaObject(IntPtr L, int stackPos) { return GetVarObject(L, stackPos); }

        public static object GetNetObject(IntPtr L, int stackPos, Type t) { return ChangeType(GetVarObject(L, stackPos), t); }

        public static UnityEngine.Object GetUnityObject(IntPtr L, int stackPos, Type t) { return GetNetObject(L, stackPos, t) as UnityEngine.Object; }

        /// <summary>
        /// The object a method is called on; a Lua error when there is none.
        /// </summary>
        public static object GetNetObjectSelf(IntPtr L, int stackPos, string type)
        {
            // Only userdata counts as self; a '.' call passes no object there.
            object o = LuaDLL.lua_type(L, stackPos) == LuaTypes.LUA_TUSERDATA ? GetVarObject(L, stackPos) : null;
            if (o == null) LuaDLL.luaL_error(L, "object " + type + " is nil: call a method with ':'");
            return o;
        }

        public static LuaTable GetLuaTable(IntPtr L, int stackPos) { return GetVarObject(L, stackPos) as LuaTable; }

        public static LuaFunction GetLuaFunction(IntPtr L, int stackPos) { return GetVarObject(L, stackPos) as LuaFunction; }

        public static string GetLuaString(IntPtr L, int stackPos)
        {
            object o = GetVarObject(L, stackPos);
            // A number is read back with lua_tostring to keep Lua's formatting (3 as "3"); this
            // turns the stack slot itself into a string.
            return o == null ? null : o is double ? LuaDLL.lua_tostring(L, stackPos) : o.ToString();
        }

        public static string GetString(IntPtr L, int stackPos) { return GetLuaString(L, stackPos); }

        public static double GetNumber(IntPtr L, int stackPos)
        {
            // lua_isnumber also accepts strings that convert, such as "12".
            if (!LuaDLL.lua_isnumber(L, stackPos))
            {
                LuaDLL.luaL_error(L, "bad argument #" + stackPos + " (number expected, got " + LuaDLL.lua_type(L, stackPos) + ")");
            }
            return LuaDLL.lua_tonumber(L, stackPos);
        }

        public static bool GetBoolean(IntPtr L, int stackPos) { return LuaDLL.lua_toboolean(L, stackPos); }

        /// <summary>
        /// A table indexed from 1 (or an array object) as a T[].
        /// </summary>
        public static T[] GetArrayNumber<T>(IntPtr L, int stackPos)
        {
            return (T[])ChangeType(GetVarObject(L, stackPos), typeof(T[]));
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count) LuaDLL.luaL_error(L, "expected " + count + " arguments, got " + n);
        }

        public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
        {
            for (int i = 0; i < types.Length; i++)
            {
                if (!CheckType(L, types[i], begin + i)) return false;
            }
            return true;
        }

        static bool CheckType(IntPtr L, Type t, int stackPos)
        {
            if (t == typeof(object)) return true;
            switch (LuaDLL.lua_type(L, stackPos))
            {
                // nil fits only reference types; a Nullable struct is a value type and is
                // rejected.
                case LuaTypes.LUA_TNIL: return !t.IsValueType;
                // Any number fits every primitive but bool, and any enum; range and fraction are
                // not checked.
                case LuaTypes.LUA_TNUMBER: return (t.IsPrimitive && t != typeof(bool)) || t.IsEnum;
                case LuaTypes.LUA_TSTRING: return t == typeof(string);
                case LuaTypes.LUA_TBOOLEAN: return t == typeof(bool);
                case LuaTypes.LUA_TTABLE: return t == typeof(LuaTable) || t.IsArray;
                case LuaTypes.LUA_TFUNCTION: return t == typeof(LuaFunction);
                case LuaTypes.LUA_TUSERDATA: return t.IsInstanceOfType(GetVarObject(L, stackPos));
                default: return false;
            }
        }

        public static T ChangeType<T>(object o)
        {
            return (T)ChangeType(o, typeof(T));
        }

        /// <summary>
        /// A value read from Lua as the type C# asks for: numbers cut to whole ones as a C# cast does, enums from
        /// numbers, arrays from tables; null (or default) when it does not fit.
        /// </summary>
        public static object ChangeType(object o, Type t)
        {
            if (o != null && t.IsInstanceOfType(o)) return o;
            if (t == typeof(string)) return o != null ? o.ToString() : null;
            LuaTable table = o as LuaTable;
            if (table != null && t.IsArray)
            {
                Array array = Array.CreateInstance(t.GetElementType(), table.Count);
                for (int i = 0; i < array.Length; i++)
                {
                    // Lua index i + 1 fills C# index i, and each element is converted the same
                    // way.
                    array.SetValue(ChangeType(table[i + 1], t.GetElementType()), i);
                }
                return array;
            }
            // Truncating first gives cast results from Convert, which would round: 2.6 becomes 2,
            // -2.6 becomes -2.
            if (o is double && t != typeof(float) && t != typeof(double)) o = Math.Truncate((double)o);
            if (o is double && t.IsEnum) return Enum.ToObject(t, (long)(double)o);
            // Convert.ChangeType throws on input out of range or unparsable, e.g. 300 as byte or
            // "abc" as int.
            if (o is IConvertible && t.IsPrimitive) return Convert.ChangeType(o, t);
            // Anything else gives the type's default: 0, false, a zero struct or null.
            return t.IsValueType ? Activator.CreateInstance(t) : null;
        }
    }
}
