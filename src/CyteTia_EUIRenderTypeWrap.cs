// Stand-in for uLua's generated wrapper of CyteTia.EUIRenderType.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for the enum CyteTia.EUIRenderType: its values as numbers, and IntToEnum.
/// </summary>
public class CyteTia_EUIRenderTypeWrap
{
	/// <summary>
	/// The Type object GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(CyteTia.EUIRenderType);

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
			new LuaField("NormalRenderType", get_NormalRenderType, null),
			new LuaField("DonotRenderMainCameraType", get_DonotRenderMainCameraType, null),
		};

		LuaScriptMgr.RegisterLib(L, "CyteTia.EUIRenderType", typeof(CyteTia.EUIRenderType), regs, fields, typeof(System.Object));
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
		// Any int is accepted, even one with no named member; no range check.
		CyteTia.EUIRenderType o = (CyteTia.EUIRenderType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NormalRenderType(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.EUIRenderType.NormalRenderType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DonotRenderMainCameraType(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.EUIRenderType.DonotRenderMainCameraType);
		return 1;
	}
}
