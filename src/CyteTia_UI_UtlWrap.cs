/*
 * Exposes CyteTia.UI_Utl to Lua: Register publishes five static helpers plus New and GetClassType,
 * and five frame colour values. Each helper callback checks the exact argument count, converts
 * stack slots to Unity objects, numbers or strings, and calls the matching static method.
 * AttachPrefabToUIObj alone also accepts a Lua function, which it wraps in a C# delegate so the C#
 * side can call back into Lua later.
 */
using System;

using CyteTia.LuaInterface;
using UnityEngine;

public class CyteTia_UI_UtlWrap 
{
	public CyteTia_UI_UtlWrap()
	{
	}

	private static Type classType = typeof(CyteTia.UI_Utl);

	public static void Register(IntPtr L)
	{
		CyteTia.LuaMethod[] regs = new CyteTia.LuaMethod[]
		{
			new CyteTia.LuaMethod("SetButtonGrey", SetButtonGrey),
			new CyteTia.LuaMethod("AttachPrefabToUIObj", AttachPrefabToUIObj),
			new CyteTia.LuaMethod("LoadNpcPortrait", LoadNpcPortrait),
			new CyteTia.LuaMethod("ShowRedPoint", ShowRedPoint),
			new CyteTia.LuaMethod("SetAvatarRenderTexture", SetAvatarRenderTexture),
			new CyteTia.LuaMethod("New", _CreateCyteTia_UI_Utl),
			new CyteTia.LuaMethod("GetClassType", GetClassType)		};

		// Each colour has a getter only; the setter slot is null, so no write path is registered
		// for Lua.
		CyteTia.LuaField[] fields = new CyteTia.LuaField[]
		{
			new CyteTia.LuaField("FRAME_COLOR_WHITE", get_FRAME_COLOR_WHITE, null),
			new CyteTia.LuaField("FRAME_COLOR_BLUE", get_FRAME_COLOR_BLUE, null),
			new CyteTia.LuaField("FRAME_COLOR_YELLOW", get_FRAME_COLOR_YELLOW, null),
			new CyteTia.LuaField("FRAME_COLOR_GREEN", get_FRAME_COLOR_GREEN, null),
			new CyteTia.LuaField("FRAME_COLOR_PURPLE", get_FRAME_COLOR_PURPLE, null),		};

		CyteTia.LuaScriptMgr.RegisterLib(L, "CyteTia.UI_Utl", typeof(CyteTia.UI_Utl), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int _CreateCyteTia_UI_Utl(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			CyteTia.UI_Utl obj = new CyteTia.UI_Utl();
			CyteTia.LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.UI_Utl.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		CyteTia.LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int get_FRAME_COLOR_WHITE(IntPtr L)
	{
		// The static member is read each time Lua reads the field, not once at registration.
		CyteTia.LuaScriptMgr.Push(L, CyteTia.UI_Utl.FRAME_COLOR_WHITE);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int get_FRAME_COLOR_BLUE(IntPtr L)
	{
		CyteTia.LuaScriptMgr.Push(L, CyteTia.UI_Utl.FRAME_COLOR_BLUE);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int get_FRAME_COLOR_YELLOW(IntPtr L)
	{
		CyteTia.LuaScriptMgr.Push(L, CyteTia.UI_Utl.FRAME_COLOR_YELLOW);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int get_FRAME_COLOR_GREEN(IntPtr L)
	{
		CyteTia.LuaScriptMgr.Push(L, CyteTia.UI_Utl.FRAME_COLOR_GREEN);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int get_FRAME_COLOR_PURPLE(IntPtr L)
	{
		CyteTia.LuaScriptMgr.Push(L, CyteTia.UI_Utl.FRAME_COLOR_PURPLE);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int SetButtonGrey(IntPtr L)
	{
		// Exactly three arguments are required: the GameObject, a flag, and a Material passed
		// straight through.
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		bool arg1 = CyteTia.LuaScriptMgr.GetBoolean(L, 2);
		UnityEngine.Material arg2 = (UnityEngine.Material)CyteTia.LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		CyteTia.UI_Utl.SetButtonGrey(arg0, arg1, arg2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int AttachPrefabToUIObj(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = CyteTia.LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		CyteTia.OnPrefabUIAttachedDelegate arg2 = null;
		// The third argument may be a Lua function or a delegate object already held by C#; its
		// Lua type decides how it is converted.
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);
		
		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 // A non-function value is fetched as a C# object and cast to the delegate type.
			 arg2 = (CyteTia.OnPrefabUIAttachedDelegate)CyteTia.LuaScriptMgr.GetNetObject(L, 3, typeof(CyteTia.OnPrefabUIAttachedDelegate));
		}
		else
		{
			CyteTia.LuaInterface.LuaFunction func = CyteTia.LuaScriptMgr.GetLuaFunction(L, 3);
			// The lambda captures both the Lua function and the state pointer L, so invoking the
			// delegate later pushes its parameter onto that same state.
			arg2 = (param0) =>
			{
				// The top returned by BeginPCall is handed to PCall and EndPCall so all three work
				// from the same stack position.
				int top = func.BeginPCall();
				// The parameter is pushed as a UnityEngine.Object; it is the only value this
				// wrapper pushes for the Lua function.
				CyteTia.LuaScriptMgr.Push(L, (UnityEngine.Object)param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}
		
		CyteTia.UI_Utl.AttachPrefabToUIObj(arg0, arg1, arg2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int LoadNpcPortrait(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		// The NPC id is a Lua number truncated toward zero, so 7.8 becomes 7.
		uint arg0 = (uint)CyteTia.LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.UI.Image arg1 = (UnityEngine.UI.Image)CyteTia.LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Image));
		CyteTia.UI_Utl.LoadNpcPortrait(arg0, arg1);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int ShowRedPoint(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		bool arg1 = CyteTia.LuaScriptMgr.GetBoolean(L, 2);
		// Positions 3 and 4 are Lua doubles narrowed to float before the call.
		float arg2 = (float)CyteTia.LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)CyteTia.LuaScriptMgr.GetNumber(L, 4);
		CyteTia.UI_Utl.ShowRedPoint(arg0, arg1, arg2, arg3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(CyteTia.LuaInterface.LuaCSFunction))]
	static int SetAvatarRenderTexture(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		// Both arguments must be Unity objects: a RawImage at position 1 and a Camera at position
		// 2.
		UnityEngine.UI.RawImage arg0 = (UnityEngine.UI.RawImage)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.RawImage));
		UnityEngine.Camera arg1 = (UnityEngine.Camera)CyteTia.LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Camera));
		CyteTia.UI_Utl.SetAvatarRenderTexture(arg0, arg1);
		return 0;
	}
}
