// Stand-in for uLua's generated wrapper of UnityEngine.Texture.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.Texture: its size.
/// </summary>
public class TextureWrap
{
	private static Type classType = typeof(UnityEngine.Texture);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("width", get_width, null),
			new LuaField("height", get_height, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Texture", typeof(UnityEngine.Texture), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_width(IntPtr L)
	{
		UnityEngine.Texture obj = (UnityEngine.Texture)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Texture");
		LuaScriptMgr.Push(L, obj.width);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_height(IntPtr L)
	{
		UnityEngine.Texture obj = (UnityEngine.Texture)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.Texture");
		LuaScriptMgr.Push(L, obj.height);
		return 1;
	}
}
