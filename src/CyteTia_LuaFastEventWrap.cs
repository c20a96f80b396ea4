/// <summary>
/// Exposes CyteTia.LuaFastEvent to Lua scripts so they can add and remove handlers on the
/// dispatcher.
/// </summary>
public class CyteTia_LuaFastEventWrap
{
	public CyteTia_LuaFastEventWrap()
	{
	}

	/// <summary>
	/// Cached Type that GetClassType pushes; it is LuaFastEvent, not this wrapper class.
	/// </summary>
	private static System.Type classType = typeof(CyteTia.LuaFastEvent);

	/// <summary>
	/// Registers four names under "CyteTia.LuaFastEvent" with no fields and object as the base
	/// type. It must run before scripts call them.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		CyteTia.LuaMethod[] regs = new CyteTia.LuaMethod[]
		{
			new CyteTia.LuaMethod("RegisterLuaHandler", RegisterLuaHandler),
			new CyteTia.LuaMethod("UnRegisterLuaHandler", UnRegisterLuaHandler),
			new CyteTia.LuaMethod("New", _CreateCyteTia_LuaFastEvent),
			new CyteTia.LuaMethod("GetClassType", GetClassType),
		};

		CyteTia.LuaField[] fields = new CyteTia.LuaField[0];

		CyteTia.LuaScriptMgr.RegisterLib(L, "CyteTia.LuaFastEvent", typeof(CyteTia.LuaFastEvent), regs, fields, typeof(object));
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	private static int _CreateCyteTia_LuaFastEvent(System.IntPtr L)
	{
		// Any argument passed to New makes the count nonzero and leads to the error branch.
		int count = CyteTia.LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			CyteTia.LuaFastEvent obj = new CyteTia.LuaFastEvent();
			CyteTia.LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			CyteTia.LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.LuaFastEvent.New");
			return 0;
		}
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		CyteTia.LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	private static int RegisterLuaHandler(System.IntPtr L)
	{
		// Requires three stack values: the receiver at 1, a Lua function at 2 and a Lua table at
		// 3. The function and table are passed together to RegisterLuaHandler.
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 3);
		CyteTia.LuaFastEvent obj = (CyteTia.LuaFastEvent)CyteTia.LuaScriptMgr.GetNetObjectSelf(L, 1, "CyteTia.LuaFastEvent");
		CyteTia.LuaInterface.LuaFunction arg0 = CyteTia.LuaScriptMgr.GetLuaFunction(L, 2);
		CyteTia.LuaInterface.LuaTable arg1 = CyteTia.LuaScriptMgr.GetLuaTable(L, 3);
		obj.RegisterLuaHandler(arg0, arg1);
		// Returns 0 because nothing is pushed.
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	private static int UnRegisterLuaHandler(System.IntPtr L)
	{
		// Requires only the receiver and the function. Unlike registration, no table is read.
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		CyteTia.LuaFastEvent obj = (CyteTia.LuaFastEvent)CyteTia.LuaScriptMgr.GetNetObjectSelf(L, 1, "CyteTia.LuaFastEvent");
		CyteTia.LuaInterface.LuaFunction arg0 = CyteTia.LuaScriptMgr.GetLuaFunction(L, 2);
		obj.UnRegisterLuaHandler(arg0);
		return 0;
	}
}
