// Stand-in for uLua's generated wrapper of CyteTia.EUICacheType.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for the enum CyteTia.EUICacheType: its values as numbers, and IntToEnum.
/// </summary>
public class CyteTia_EUICacheTypeWrap
{
	/// <summary>
	/// The Type object GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(CyteTia.EUICacheType);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IntToEnum", IntToEnum),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Read-only fields: the setter is null, so Lua cannot assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("NoCache", get_NoCache, null),
			new LuaField("KeepResourceRefCache", get_KeepResourceRefCache, null),
			new LuaField("JustDisableDontDestory", get_JustDisableDontDestory, null),
		};

		LuaScriptMgr.RegisterLib(L, "CyteTia.EUICacheType", typeof(CyteTia.EUICacheType), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// A fractional Lua number is cut toward zero by the cast.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// Any int is accepted, even one with no named member; there is no range check.
		CyteTia.EUICacheType o = (CyteTia.EUICacheType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NoCache(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.EUICacheType.NoCache);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_KeepResourceRefCache(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.EUICacheType.KeepResourceRefCache);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JustDisableDontDestory(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.EUICacheType.JustDisableDontDestory);
		return 1;
	}
}
