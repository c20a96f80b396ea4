// Stand-in for uLua's generated wrapper of UnityEngine.UI.Image.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for UnityEngine.UI.Image: its fill amount; sprites are set through CyteTia.UGUIApi.SetImage.
/// </summary>
public class ImageWrap
{
	private static Type classType = typeof(UnityEngine.UI.Image);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("fillAmount", get_fillAmount, set_fillAmount),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Image", typeof(UnityEngine.UI.Image), regs, fields, typeof(UnityEngine.UI.MaskableGraphic));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fillAmount(IntPtr L)
	{
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.Image");
		LuaScriptMgr.Push(L, obj.fillAmount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fillAmount(IntPtr L)
	{
		UnityEngine.UI.Image obj = (UnityEngine.UI.Image)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEngine.UI.Image");
		obj.fillAmount = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
