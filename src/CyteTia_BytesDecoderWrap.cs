// Stand-in for uLua's generated wrapper of CyteTia.BytesDecoder.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for CyteTia.BytesDecoder, the decoder of a received message handed to a Lua message handler.
/// </summary>
public class CyteTia_BytesDecoderWrap
{
	/// <summary>
	/// The Type object GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(CyteTia.BytesDecoder);

	public static void Register(IntPtr L)
	{
		// Only these methods reach Lua; with no New and no fields, scripts cannot create a
		// decoder.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SkipForward", SkipForward),
			new LuaMethod("GetUsedSize", GetUsedSize),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "CyteTia.BytesDecoder", typeof(CyteTia.BytesDecoder), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkipForward(IntPtr L)
	{
		// Two arguments: the decoder itself and the count.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CyteTia.BytesDecoder obj = (CyteTia.BytesDecoder)LuaScriptMgr.GetNetObjectSelf(L, 1, "CyteTia.BytesDecoder");
		// A fractional Lua number is cut toward zero by the cast.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SkipForward(arg0);
		// Nothing is pushed, so Lua gets no return value.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUsedSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CyteTia.BytesDecoder obj = (CyteTia.BytesDecoder)LuaScriptMgr.GetNetObjectSelf(L, 1, "CyteTia.BytesDecoder");
		int o = obj.GetUsedSize();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
