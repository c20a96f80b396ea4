// Stand-in for uLua's generated wrapper of CyteTia.EUICloseType.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for the enum CyteTia.EUICloseType: its values as numbers, and IntToEnum.
/// </summary>
public class CyteTia_EUICloseTypeWrap
{
	/// <summary>
	/// The Type object GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(CyteTia.EUICloseType);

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
			new LuaField("DoNothing", get_DoNothing, null),
			new LuaField("CloseWhenGameStateChange", get_CloseWhenGameStateChange, null),
			new LuaField("ReOpenWhenGameStateChange", get_ReOpenWhenGameStateChange, null),
		};

		LuaScriptMgr.RegisterLib(L, "CyteTia.EUICloseType", typeof(CyteTia.EUICloseType), regs, fields, typeof(System.Object));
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
		CyteTia.EUICloseType o = (CyteTia.EUICloseType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DoNothing(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.EUICloseType.DoNothing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CloseWhenGameStateChange(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.EUICloseType.CloseWhenGameStateChange);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReOpenWhenGameStateChange(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.EUICloseType.ReOpenWhenGameStateChange);
		return 1;
	}
}
