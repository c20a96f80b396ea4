// Stand-in for uLua's generated wrapper of UnityEngine.UI.Text.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Text: its text.
/// </summary>
public class TextWrap
{
	private static Type classType = typeof(UnityEngine.UI.Text);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("text", get_text, set_text),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Text", typeof(UnityEngine.UI.Text), regs, fields, typeof(UnityEngine.UI.MaskableGraphic));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_text(IntPtr L)
	{
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.Text");
		LuaScriptMgr.Push(L, obj.text);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_text(IntPtr L)
	{
		UnityEngine.UI.Text obj = (UnityEngine.UI.Text)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.Text");
		obj.text = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}
}
