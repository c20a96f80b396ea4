// Stand-in for uLua's generated wrapper of CyteTia.EUIReleaseResourcesType.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for the enum CyteTia.EUIReleaseResourcesType: its values as numbers, and IntToEnum.
/// </summary>
public class CyteTia_EUIReleaseResourcesTypeWrap
{
	/// <summary>
	/// The Type object GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(CyteTia.EUIReleaseResourcesType);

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
			new LuaField("NONE", get_NONE, null),
			new LuaField("ReleaseAfterOpen", get_ReleaseAfterOpen, null),
			new LuaField("ReleaseAfterClose", get_ReleaseAfterClose, null),
		};

		LuaScriptMgr.RegisterLib(L, "CyteTia.EUIReleaseResourcesType", typeof(CyteTia.EUIReleaseResourcesType), regs, fields, typeof(System.Object));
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
		CyteTia.EUIReleaseResourcesType o = (CyteTia.EUIReleaseResourcesType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NONE(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.EUIReleaseResourcesType.NONE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReleaseAfterOpen(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.EUIReleaseResourcesType.ReleaseAfterOpen);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ReleaseAfterClose(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.EUIReleaseResourcesType.ReleaseAfterClose);
		return 1;
	}
}
