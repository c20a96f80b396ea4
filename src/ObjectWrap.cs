// Stand-in for uLua's generated wrapper of UnityEngine.Object.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Object: its name, instance id, Instantiate and Destroy.
/// </summary>
public class ObjectWrap
{
	private static Type classType = typeof(UnityEngine.Object);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetInstanceID", GetInstanceID),
			new LuaMethod("Instantiate", Instantiate),
			new LuaMethod("Destroy", Destroy),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("name", get_name, set_name),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Object", typeof(UnityEngine.Object), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstanceID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object obj = (UnityEngine.Object)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Object");
		int o = obj.GetInstanceID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Instantiate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		UnityEngine.Object.Destroy(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		UnityEngine.Object obj = (UnityEngine.Object)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Object");
		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		UnityEngine.Object obj = (UnityEngine.Object)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Object");
		obj.name = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}
}
