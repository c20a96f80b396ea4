/*
 * Shared types for a C#–Lua bridge: delegates matching native Lua callbacks and chunk readers,
 * enums mirroring the Lua C API's GC options, thread statuses and type tags, and small records
 * that describe method arguments and class return types.
 */
using System;
using System.Runtime.InteropServices;

namespace CyteTia.LuaInterface
{
    internal delegate object ExtractValue(IntPtr luaState, int stackPos);

    public interface ILuaGeneratedType
    {
        LuaTable __luaInterface_getLuaTable();
    }

    /// <summary>
    /// Cdecl lets the native Lua runtime call this delegate through a function pointer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr luaState);

    public delegate string LuaChunkReader(IntPtr luaState, ref ReaderInfo data, ref uint size);

    internal struct LuaClassType
    {
        public Type klass;
        public Type[][] returnTypes;
    }

    public delegate int LuaFunctionCallback(IntPtr luaState);

    public enum LuaGCOptions
    {
        LUA_GCSTOP = 0,
        LUA_GCRESTART = 1,
        LUA_GCCOLLECT = 2,
        LUA_GCCOUNT = 3,
        LUA_GCCOUNTB = 4,
        LUA_GCSTEP = 5,
        LUA_GCSETPAUSE = 6,
        LUA_GCSETSTEPMUL = 7,
    }

    public enum LuaThreadStatus
    {
        LUA_YIELD = 1,
        LUA_ERRRUN = 2,
        LUA_ERRSYNTAX = 3,
        LUA_ERRMEM = 4,
        LUA_ERRERR = 5,
    }

    /// <summary>
    /// Values follow Lua's C type tags, so LUA_TBOOLEAN is 1 and LUA_TNUMBER is 3, whatever order
    /// they are listed in here.
    /// </summary>
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TBOOLEAN = 1,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
        LUA_TLIGHTUSERDATA = 2,
    }

    /// <summary>
    /// Per-parameter record: the stack index, the converter that reads the value from the Lua
    /// stack, and whether it is a params array along with that array's type.
    /// </summary>
    internal struct MethodArgs
    {
        public int index;
        public ExtractValue extractValue;
        public bool isParamsArray;
        public Type paramsArrayType;
    }

    public delegate byte[] ReadLuaFile(string name);

    /// <summary>
    /// Reader state that LuaChunkReader receives by ref.
    /// </summary>
    public struct ReaderInfo
    {
        public string chunkData;
        public bool finished;
    }
}
