// Stand-in for uLua's generated wrapper of CyteTia.BytesEncoder.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for CyteTia.BytesEncoder, the message body a script hands to CyteTia.LuaNetwork.LuaSendCSMsg.
/// </summary>
public class CyteTia_BytesEncoderWrap
{
	/// <summary>
	/// The Type object GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(CyteTia.BytesEncoder);

	public static void Register(IntPtr L)
	{
		// New is the only way scripts get an encoder; there are no fields.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCyteTia_BytesEncoder),
			new LuaMethod("GetBuffer", GetBuffer),
			new LuaMethod("GetUsedSize", GetUsedSize),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "CyteTia.BytesEncoder", typeof(CyteTia.BytesEncoder), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCyteTia_BytesEncoder(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New takes no arguments; any other argument count raises a Lua error.
		if (count == 0)
		{
			CyteTia.BytesEncoder obj = new CyteTia.BytesEncoder();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.BytesEncoder.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBuffer(IntPtr L)
	{
		// Only the encoder itself is expected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CyteTia.BytesEncoder obj = (CyteTia.BytesEncoder)LuaScriptMgr.GetNetObjectSelf(L, 1, "CyteTia.BytesEncoder");
		byte[] o = obj.GetBuffer();
		// The whole buffer array is pushed; the used size is read through GetUsedSize.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUsedSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CyteTia.BytesEncoder obj = (CyteTia.BytesEncoder)LuaScriptMgr.GetNetObjectSelf(L, 1, "CyteTia.BytesEncoder");
		int o = obj.GetUsedSize();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
