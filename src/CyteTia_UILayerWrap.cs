// Stand-in for uLua's generated wrapper of CyteTia.UILayer.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for the enum CyteTia.UILayer: its values as numbers, and IntToEnum.
/// </summary>
public class CyteTia_UILayerWrap
{
	/// <summary>
	/// The Type object GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(CyteTia.UILayer);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IntToEnum", IntToEnum),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Eight read-only fields, one per layer; the setter is null, and their order here does not
		// set their values, which come from the enum.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("UILayer_UnderStable", get_UILayer_UnderStable, null),
			new LuaField("UILayer_Stable", get_UILayer_Stable, null),
			new LuaField("UILayer_Dynamic", get_UILayer_Dynamic, null),
			new LuaField("UILayer_MessageBox", get_UILayer_MessageBox, null),
			new LuaField("UILayer_Guide", get_UILayer_Guide, null),
			new LuaField("UILayer_Juhua", get_UILayer_Juhua, null),
			new LuaField("UILayer_Illegal", get_UILayer_Illegal, null),
			new LuaField("UILayer_Pandora", get_UILayer_Pandora, null),
		};

		LuaScriptMgr.RegisterLib(L, "CyteTia.UILayer", typeof(CyteTia.UILayer), regs, fields, typeof(System.Object));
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
		// Any int is accepted, even one naming no layer; there is no range check, so scripts must
		// pass a listed value.
		CyteTia.UILayer o = (CyteTia.UILayer)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UILayer_UnderStable(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.UILayer.UILayer_UnderStable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UILayer_Stable(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.UILayer.UILayer_Stable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UILayer_Dynamic(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.UILayer.UILayer_Dynamic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UILayer_MessageBox(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.UILayer.UILayer_MessageBox);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UILayer_Guide(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.UILayer.UILayer_Guide);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UILayer_Juhua(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.UILayer.UILayer_Juhua);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UILayer_Illegal(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.UILayer.UILayer_Illegal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UILayer_Pandora(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.UILayer.UILayer_Pandora);
		return 1;
	}
}
