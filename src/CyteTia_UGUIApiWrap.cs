/*
 * Exposes CyteTia.UGUIApi to Lua under that name, with a zero-argument New, GetClassType and a
 * SetImage callback that forwards an Image and two strings.
 */
using System;
using CyteTia.LuaInterface;
using UnityEngine.UI;

public class CyteTia_UGUIApiWrap
{
	public CyteTia_UGUIApiWrap()
	{
	}

	private static Type classType = typeof(CyteTia.UGUIApi);

	public static void Register(IntPtr L)
	{
		CyteTia.LuaMethod[] regs = new CyteTia.LuaMethod[]
		{
			new CyteTia.LuaMethod("SetImage", SetImage),
			new CyteTia.LuaMethod("New", _CreateCyteTia_UGUIApi),
			new CyteTia.LuaMethod("GetClassType", GetClassType)		};

		CyteTia.LuaField[] fields = new CyteTia.LuaField[]
		{		};

		CyteTia.LuaScriptMgr.RegisterLib(L, "CyteTia.UGUIApi", typeof(CyteTia.UGUIApi), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int _CreateCyteTia_UGUIApi(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			CyteTia.UGUIApi obj = new CyteTia.UGUIApi();
			CyteTia.LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.UGUIApi.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		CyteTia.LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int SetImage(IntPtr L)
	{
		// SetImage has a single form, so the count is checked up front for exactly three arguments
		// instead of branching on it as New does.
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 3);
		// Position 1 must be a Unity Image; positions 2 and 3 are read as strings and passed on in
		// order.
		UnityEngine.UI.Image arg0 = (UnityEngine.UI.Image)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Image));
		string arg1 = CyteTia.LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = CyteTia.LuaScriptMgr.GetLuaString(L, 3);
		CyteTia.UGUIApi.SetImage(arg0, arg1, arg2);
		return 0;
	}
}
