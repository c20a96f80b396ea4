// Stand-in for uLua's generated wrapper of UnityEngine.Component.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Component: its GameObject, Transform and sibling components.
/// </summary>
public class ComponentWrap
{
	private static Type classType = typeof(UnityEngine.Component);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetComponent", GetComponent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("gameObject", get_gameObject, null),
			new LuaField("transform", get_transform, null),
		};

		// Registered with UnityEngine.Object as the base, so Lua reaches inherited members through
		// that binding.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Component", typeof(UnityEngine.Component), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponent(IntPtr L)
	{
		// Takes exactly self and a type name; no other GetComponent overload is bound.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Component obj = (UnityEngine.Component)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Component");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Looked up by type name string; the result may be null when there is no such component.
		UnityEngine.Component o = obj.GetComponent(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameObject(IntPtr L)
	{
		UnityEngine.Component obj = (UnityEngine.Component)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Component");
		LuaScriptMgr.PushObject(L, obj.gameObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_transform(IntPtr L)
	{
		UnityEngine.Component obj = (UnityEngine.Component)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Component");
		LuaScriptMgr.PushObject(L, obj.transform);
		return 1;
	}
}
