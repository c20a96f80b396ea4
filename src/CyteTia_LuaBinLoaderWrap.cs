/// <summary>
/// Exposes CyteTia.LuaBinLoader to Lua scripts; each static method is a Lua C function reading its
/// arguments from the Lua stack.
/// </summary>
public class CyteTia_LuaBinLoaderWrap
{
	public CyteTia_LuaBinLoaderWrap()
	{
	}

	private static System.Type classType = typeof(CyteTia.LuaBinLoader);

	/// <summary>
	/// Builds the list of Lua-callable names, each bound to a static function below, and hands it
	/// to RegisterLib. It has to run on a live Lua state before any script uses these names.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Apart from New and GetClassType, each Lua name is the same as the LuaBinLoader method it
		// forwards to.
		CyteTia.LuaMethod[] regs = new CyteTia.LuaMethod[]
		{
			new CyteTia.LuaMethod("LoadBinData", LoadBinData),
			new CyteTia.LuaMethod("GetItemSize", GetItemSize),
			new CyteTia.LuaMethod("GetCount", GetCount),
			new CyteTia.LuaMethod("GetStringByID", GetStringByID),
			new CyteTia.LuaMethod("GetDataItem", GetDataItem),
			new CyteTia.LuaMethod("New", _CreateCyteTia_LuaBinLoader),
			new CyteTia.LuaMethod("GetClassType", GetClassType),
		};

		CyteTia.LuaField[] fields = new CyteTia.LuaField[0];

		// Registers under the Lua name "CyteTia.LuaBinLoader" with no fields and object as the
		// base type.
		CyteTia.LuaScriptMgr.RegisterLib(L, "CyteTia.LuaBinLoader", typeof(CyteTia.LuaBinLoader), regs, fields, typeof(object));
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	private static int _CreateCyteTia_LuaBinLoader(System.IntPtr L)
	{
		// lua_gettop gives the number of values on the stack. New accepts no arguments, so any
		// count above zero takes the error branch.
		int count = CyteTia.LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			CyteTia.LuaBinLoader obj = new CyteTia.LuaBinLoader();
			CyteTia.LuaScriptMgr.PushObject(L, obj);
			// A Lua C function returns how many results it pushed; here that is the one new
			// object.
			return 1;
		}
		else
		{
			// Fails the Lua call with an error that names the method, and pushes no result.
			CyteTia.LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.LuaBinLoader.New");
			return 0;
		}
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Returns the wrapped LuaBinLoader type cached in classType, not this wrapper class.
		CyteTia.LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	private static int LoadBinData(System.IntPtr L)
	{
		// Requires four stack values. Index 1 is the receiver from a colon call such as
		// obj:LoadBinData(...), and indexes 2, 3 and 4 hold a string, a Lua function and a Lua
		// table.
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 4);
		CyteTia.LuaBinLoader obj = (CyteTia.LuaBinLoader)CyteTia.LuaScriptMgr.GetNetObjectSelf(L, 1, "CyteTia.LuaBinLoader");
		string arg0 = CyteTia.LuaScriptMgr.GetLuaString(L, 2);
		CyteTia.LuaInterface.LuaFunction arg1 = CyteTia.LuaScriptMgr.GetLuaFunction(L, 3);
		CyteTia.LuaInterface.LuaTable arg2 = CyteTia.LuaScriptMgr.GetLuaTable(L, 4);
		obj.LoadBinData(arg0, arg1, arg2);
		// Returns 0 because nothing is pushed back to Lua.
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	private static int GetItemSize(System.IntPtr L)
	{
		// Only the receiver is expected; the item size comes back as one pushed integer.
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		CyteTia.LuaBinLoader obj = (CyteTia.LuaBinLoader)CyteTia.LuaScriptMgr.GetNetObjectSelf(L, 1, "CyteTia.LuaBinLoader");
		int o = obj.GetItemSize();
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	private static int GetCount(System.IntPtr L)
	{
		// Same shape as GetItemSize: the receiver only, and one integer result.
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		CyteTia.LuaBinLoader obj = (CyteTia.LuaBinLoader)CyteTia.LuaScriptMgr.GetNetObjectSelf(L, 1, "CyteTia.LuaBinLoader");
		int o = obj.GetCount();
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	private static int GetStringByID(System.IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		CyteTia.LuaBinLoader obj = (CyteTia.LuaBinLoader)CyteTia.LuaScriptMgr.GetNetObjectSelf(L, 1, "CyteTia.LuaBinLoader");
		// The Lua number is cast to int, which truncates toward zero. For example, 3.7 becomes ID
		// 3 and -1.5 becomes -1.
		int arg0 = (int)CyteTia.LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetStringByID(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	private static int GetDataItem(System.IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		CyteTia.LuaBinLoader obj = (CyteTia.LuaBinLoader)CyteTia.LuaScriptMgr.GetNetObjectSelf(L, 1, "CyteTia.LuaBinLoader");
		// The index goes through the same truncating int cast as GetStringByID.
		int arg0 = (int)CyteTia.LuaScriptMgr.GetNumber(L, 2);
		CyteTia.BytesDecoder o = obj.GetDataItem(arg0);
		// The decoder is handed to Lua with PushObject, as in New, rather than with Push.
		CyteTia.LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
