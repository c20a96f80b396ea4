// Stand-in for uLua's generated wrapper of UnityEngine.UI.ToggleGroup.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.ToggleGroup: whether all its toggles may be off.
/// </summary>
public class ToggleGroupWrap
{
	/// <summary>
	/// GetClassType hands Lua this Type object, the one ToggleGroup type.
	/// </summary>
	private static Type classType = typeof(UnityEngine.UI.ToggleGroup);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("allowSwitchOff", get_allowSwitchOff, set_allowSwitchOff),
		};

		// UIBehaviour is passed as the base type, which is the real C# base of ToggleGroup.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.ToggleGroup", typeof(UnityEngine.UI.ToggleGroup), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// The return value is the number of results left on the Lua stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_allowSwitchOff(IntPtr L)
	{
		UnityEngine.UI.ToggleGroup obj = (UnityEngine.UI.ToggleGroup)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.ToggleGroup");
		LuaScriptMgr.Push(L, obj.allowSwitchOff);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_allowSwitchOff(IntPtr L)
	{
		UnityEngine.UI.ToggleGroup obj = (UnityEngine.UI.ToggleGroup)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.ToggleGroup");
		// The new value sits at stack index 3, past the object at index 1; index 2 is not read.
		obj.allowSwitchOff = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
}
