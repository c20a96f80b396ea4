// Stand-in for uLua's generated wrapper of UnityEngine.UI.InputField.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.InputField: its text and length limit.
/// </summary>
public class InputFieldWrap
{
	private static Type classType = typeof(UnityEngine.UI.InputField);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("text", get_text, set_text),
			new LuaField("characterLimit", get_characterLimit, set_characterLimit),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.InputField", typeof(UnityEngine.UI.InputField), regs, fields, typeof(UnityEngine.UI.Selectable));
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
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.InputField");
		LuaScriptMgr.Push(L, obj.text);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_text(IntPtr L)
	{
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.InputField");
		obj.text = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_characterLimit(IntPtr L)
	{
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.InputField");
		LuaScriptMgr.Push(L, obj.characterLimit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_characterLimit(IntPtr L)
	{
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.InputField");
		obj.characterLimit = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
