// Stand-in for uLua's generated wrapper of UnityEngine.UI.Toggle.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Toggle: its state and group.
/// </summary>
public class ToggleWrap
{
	private static Type classType = typeof(UnityEngine.UI.Toggle);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("isOn", get_isOn, set_isOn),
			new LuaField("group", get_group, set_group),
		};

		// Selectable is passed as the base type, which is the real C# base of Toggle.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Toggle", typeof(UnityEngine.UI.Toggle), regs, fields, typeof(UnityEngine.UI.Selectable));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOn(IntPtr L)
	{
		UnityEngine.UI.Toggle obj = (UnityEngine.UI.Toggle)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.Toggle");
		LuaScriptMgr.Push(L, obj.isOn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOn(IntPtr L)
	{
		UnityEngine.UI.Toggle obj = (UnityEngine.UI.Toggle)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.Toggle");
		// As in every field setter here, the value comes from index 3 and index 2 is skipped.
		obj.isOn = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_group(IntPtr L)
	{
		UnityEngine.UI.Toggle obj = (UnityEngine.UI.Toggle)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.Toggle");
		// A toggle need not belong to a group, so group can be null here.
		LuaScriptMgr.PushObject(L, obj.group);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_group(IntPtr L)
	{
		UnityEngine.UI.Toggle obj = (UnityEngine.UI.Toggle)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.Toggle");
		// The value is read from index 3 and cast to ToggleGroup before it is assigned.
		obj.group = (UnityEngine.UI.ToggleGroup)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.ToggleGroup));
		return 0;
	}
}
