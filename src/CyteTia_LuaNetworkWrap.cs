/*
 * Exposes the static messaging calls of CyteTia.LuaNetwork to Lua. Register publishes a table of
 * callbacks under that name, and each callback reads its arguments off the Lua stack, converts
 * them to C# types and forwards them. Where the C# side has overloads, the callback picks one by
 * the number of Lua arguments and raises a Lua error for any other count.
 */
using System;
using CyteTia.LuaInterface;

public class CyteTia_LuaNetworkWrap
{
	public CyteTia_LuaNetworkWrap()
	{
	}

	/// <summary>
	/// Cached System.Type handed back to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(CyteTia.LuaNetwork);

	public static void Register(IntPtr L)
	{
		// Each entry pairs the Lua-visible name with the static callback invoked for it; New and
		// GetClassType sit beside the wrapped methods.
		CyteTia.LuaMethod[] regs = new CyteTia.LuaMethod[]
		{
			new CyteTia.LuaMethod("RegisterMsgLuaHandler", RegisterMsgLuaHandler),
			new CyteTia.LuaMethod("UnRegisterMsgLuaHandler", UnRegisterMsgLuaHandler),
			new CyteTia.LuaMethod("LuaSendCSMsg", LuaSendCSMsg),
			new CyteTia.LuaMethod("New", _CreateCyteTia_LuaNetwork),
			new CyteTia.LuaMethod("GetClassType", GetClassType)		};

		// No fields are exposed, so the field table stays empty.
		CyteTia.LuaField[] fields = new CyteTia.LuaField[]
		{		};

		CyteTia.LuaScriptMgr.RegisterLib(L, "CyteTia.LuaNetwork", typeof(CyteTia.LuaNetwork), regs, fields, typeof(object));
	}

	/// <summary>
	/// The attribute lets ahead-of-time compiled builds pass this static method to native Lua code;
	/// the returned int is the count of results pushed for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int _CreateCyteTia_LuaNetwork(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a zero-argument call builds an instance; any argument is rejected.
		if (count == 0)
		{
			CyteTia.LuaNetwork obj = new CyteTia.LuaNetwork();
			CyteTia.LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.LuaNetwork.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		CyteTia.LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int RegisterMsgLuaHandler(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Four arguments select the overload without a connector type: id, flag, table and
		// function at stack positions 1 to 4.
		if (count == 4)
		{
			// The Lua number is truncated toward zero, so 12.9 becomes id 12.
			uint arg0 = (uint)CyteTia.LuaScriptMgr.GetNumber(L, 1);
			bool arg1 = CyteTia.LuaScriptMgr.GetBoolean(L, 2);
			CyteTia.LuaInterface.LuaTable arg2 = CyteTia.LuaScriptMgr.GetLuaTable(L, 3);
			CyteTia.LuaInterface.LuaFunction arg3 = CyteTia.LuaScriptMgr.GetLuaFunction(L, 4);
			CyteTia.LuaNetwork.RegisterMsgLuaHandler(arg0, arg1, arg2, arg3);
			return 0;
		}
		else if (count == 5)
		{
			// Five arguments put a connector type first and shift the rest up one slot.
			CyteTia.eYlmConnectorType arg0 = (CyteTia.eYlmConnectorType)CyteTia.LuaScriptMgr.GetNetObject(L, 1, typeof(CyteTia.eYlmConnectorType));
			uint arg1 = (uint)CyteTia.LuaScriptMgr.GetNumber(L, 2);
			bool arg2 = CyteTia.LuaScriptMgr.GetBoolean(L, 3);
			CyteTia.LuaInterface.LuaTable arg3 = CyteTia.LuaScriptMgr.GetLuaTable(L, 4);
			CyteTia.LuaInterface.LuaFunction arg4 = CyteTia.LuaScriptMgr.GetLuaFunction(L, 5);
			CyteTia.LuaNetwork.RegisterMsgLuaHandler(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.LuaNetwork.RegisterMsgLuaHandler");
		return 0;
	}

	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int UnRegisterMsgLuaHandler(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// One argument unregisters by id alone; two add the connector type in front.
		if (count == 1)
		{
			uint arg0 = (uint)CyteTia.LuaScriptMgr.GetNumber(L, 1);
			CyteTia.LuaNetwork.UnRegisterMsgLuaHandler(arg0);
			return 0;
		}
		else if (count == 2)
		{
			CyteTia.eYlmConnectorType arg0 = (CyteTia.eYlmConnectorType)CyteTia.LuaScriptMgr.GetNetObject(L, 1, typeof(CyteTia.eYlmConnectorType));
			uint arg1 = (uint)CyteTia.LuaScriptMgr.GetNumber(L, 2);
			CyteTia.LuaNetwork.UnRegisterMsgLuaHandler(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.LuaNetwork.UnRegisterMsgLuaHandler");
		return 0;
	}

	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int LuaSendCSMsg(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// One argument is an already-built encoder; the seven-argument form surrounds it with an
		// id, a second number, two flags, a byte and a float.
		if (count == 1)
		{
			CyteTia.BytesEncoder arg0 = (CyteTia.BytesEncoder)CyteTia.LuaScriptMgr.GetNetObject(L, 1, typeof(CyteTia.BytesEncoder));
			CyteTia.LuaNetwork.LuaSendCSMsg(arg0);
			return 0;
		}
		else if (count == 7)
		{
			uint arg0 = (uint)CyteTia.LuaScriptMgr.GetNumber(L, 1);
			CyteTia.BytesEncoder arg1 = (CyteTia.BytesEncoder)CyteTia.LuaScriptMgr.GetNetObject(L, 2, typeof(CyteTia.BytesEncoder));
			uint arg2 = (uint)CyteTia.LuaScriptMgr.GetNumber(L, 3);
			bool arg3 = CyteTia.LuaScriptMgr.GetBoolean(L, 4);
			bool arg4 = CyteTia.LuaScriptMgr.GetBoolean(L, 5);
			// Narrowing drops the fraction, so 3.6 becomes byte 3.
			byte arg5 = (byte)CyteTia.LuaScriptMgr.GetNumber(L, 6);
			float arg6 = (float)CyteTia.LuaScriptMgr.GetNumber(L, 7);
			CyteTia.LuaNetwork.LuaSendCSMsg(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.LuaNetwork.LuaSendCSMsg");
		return 0;
	}
}
