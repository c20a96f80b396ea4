// Stand-in for uLua's generated wrapper of UnityEngine.UI.Button.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Button: whether it is interactable; clicks are bound through CyteTia.LuaHelper.AddUGUICtrlEvent.
/// </summary>
public class ButtonWrap
{
	private static Type classType = typeof(UnityEngine.UI.Button);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("interactable", get_interactable, set_interactable),
		};

		// Selectable is given as the base, so Lua reaches members not listed here through that
		// binding.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Button", typeof(UnityEngine.UI.Button), regs, fields, typeof(UnityEngine.UI.Selectable));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// The return value is the number of values pushed for Lua.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_interactable(IntPtr L)
	{
		UnityEngine.UI.Button obj = (UnityEngine.UI.Button)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.Button");
		LuaScriptMgr.Push(L, obj.interactable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_interactable(IntPtr L)
	{
		UnityEngine.UI.Button obj = (UnityEngine.UI.Button)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.Button");
		// In a field setter Lua passes the object, the key and then the value, so the value is at
		// index 3.
		obj.interactable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
}
