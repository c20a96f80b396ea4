// Stand-in for uLua's generated wrapper of UnityEngine.GameObject.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.GameObject: finding, activating and reaching components.
/// </summary>
public class GameObjectWrap
{
	private static Type classType = typeof(UnityEngine.GameObject);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateGameObject),
			new LuaMethod("Find", Find),
			new LuaMethod("SetActive", SetActive),
			new LuaMethod("GetComponent", GetComponent),
			new LuaMethod("AddComponent", AddComponent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("transform", get_transform, null),
			new LuaField("activeSelf", get_activeSelf, null),
			new LuaField("activeInHierarchy", get_activeInHierarchy, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.GameObject", typeof(UnityEngine.GameObject), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameObject(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			UnityEngine.GameObject obj = new UnityEngine.GameObject();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(string)))
		{
			UnityEngine.GameObject obj = new UnityEngine.GameObject(LuaScriptMgr.GetLuaString(L, 1));
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.GameObject.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.GameObject o = UnityEngine.GameObject.Find(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.GameObject");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetActive(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.GameObject");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Component o = obj.GetComponent(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddComponent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.GameObject");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Component o = obj.AddComponent(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_transform(IntPtr L)
	{
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.GameObject");
		LuaScriptMgr.PushObject(L, obj.transform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_activeSelf(IntPtr L)
	{
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.GameObject");
		LuaScriptMgr.Push(L, obj.activeSelf);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_activeInHierarchy(IntPtr L)
	{
		UnityEngine.GameObject obj = (UnityEngine.GameObject)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.GameObject");
		LuaScriptMgr.Push(L, obj.activeInHierarchy);
		return 1;
	}
}
