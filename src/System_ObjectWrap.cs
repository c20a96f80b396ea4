// Stand-in for uLua's generated wrapper of System.Object.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for System.Object, the base of every C# object handed to Lua.
/// </summary>
public class System_ObjectWrap
{
	private static Type classType = typeof(System.Object);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Equals", Equals),
			new LuaMethod("GetType", GetType),
			new LuaMethod("ToString", ToString),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "System.Object", typeof(System.Object), regs, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Object obj = (System.Object)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Object");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		bool o = obj.Equals(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Object obj = (System.Object)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Object");
		Type o = obj.GetType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Object obj = (System.Object)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Object");
		string o = obj.ToString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
