// Stand-in for uLua's generated wrapper of UnityEngine.RectTransform.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.RectTransform; sizes are set through CyteTia.LuaHelper.SetRectTransformSize.
/// </summary>
public class RectTransformWrap
{
	private static Type classType = typeof(UnityEngine.RectTransform);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.RectTransform", typeof(UnityEngine.RectTransform), regs, fields, typeof(UnityEngine.Transform));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
