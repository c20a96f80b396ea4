// Stand-in for uLua's generated wrapper of UnityEngine.Transform.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Transform: walking and changing the hierarchy.
/// </summary>
public class TransformWrap
{
	private static Type classType = typeof(UnityEngine.Transform);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Find", Find),
			new LuaMethod("GetChild", GetChild),
			new LuaMethod("SetParent", SetParent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("parent", get_parent, set_parent),
			new LuaField("childCount", get_childCount, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Transform", typeof(UnityEngine.Transform), regs, fields, typeof(UnityEngine.Component));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		// Two arguments, the transform itself and the path; the count is checked before either is
		// read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform obj = (UnityEngine.Transform)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Transform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Transform.Find returns null when no child matches the path.
		UnityEngine.Transform o = obj.Find(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChild(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform obj = (UnityEngine.Transform)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Transform");
		// The (int) cast truncates toward zero, so 1.9 selects child 1; the index must lie in
		// 0..childCount-1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Transform o = obj.GetChild(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform obj = (UnityEngine.Transform)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Transform");
		// A method call takes its argument at index 2, unlike the field setters, which read index
		// 3.
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		// The one-argument SetParent keeps the world position and changes the local one.
		obj.SetParent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_parent(IntPtr L)
	{
		UnityEngine.Transform obj = (UnityEngine.Transform)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Transform");
		LuaScriptMgr.PushObject(L, obj.parent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_parent(IntPtr L)
	{
		UnityEngine.Transform obj = (UnityEngine.Transform)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Transform");
		// Setting parent keeps the world position, as SetParent with one argument does.
		obj.parent = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childCount(IntPtr L)
	{
		UnityEngine.Transform obj = (UnityEngine.Transform)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Transform");
		LuaScriptMgr.Push(L, obj.childCount);
		return 1;
	}
}
