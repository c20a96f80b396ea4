// Stand-in for uLua's generated wrapper of CyteTia.enmLuaUGUICtrlEvent.
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// Lua binding for the enum CyteTia.enmLuaUGUICtrlEvent: its values as numbers, and IntToEnum.
/// </summary>
public class CyteTia_enmLuaUGUICtrlEventWrap
{
	private static Type classType = typeof(CyteTia.enmLuaUGUICtrlEvent);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IntToEnum", IntToEnum),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("OnClick", get_OnClick, null),
			new LuaField("OnValueChanged_Toggle", get_OnValueChanged_Toggle, null),
			new LuaField("OnClickComboBox", get_OnClickComboBox, null),
			new LuaField("OnClickComboBoxDownList", get_OnClickComboBoxDownList, null),
			new LuaField("OnValueChanged_InputField", get_OnValueChanged_InputField, null),
			new LuaField("OnPointerClick_EventTrigger", get_OnPointerClick_EventTrigger, null),
			new LuaField("End", get_End, null),
		};

		LuaScriptMgr.RegisterLib(L, "CyteTia.enmLuaUGUICtrlEvent", typeof(CyteTia.enmLuaUGUICtrlEvent), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		CyteTia.enmLuaUGUICtrlEvent o = (CyteTia.enmLuaUGUICtrlEvent)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnClick(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.enmLuaUGUICtrlEvent.OnClick);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnValueChanged_Toggle(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.enmLuaUGUICtrlEvent.OnValueChanged_Toggle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnClickComboBox(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.enmLuaUGUICtrlEvent.OnClickComboBox);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnClickComboBoxDownList(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.enmLuaUGUICtrlEvent.OnClickComboBoxDownList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnValueChanged_InputField(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.enmLuaUGUICtrlEvent.OnValueChanged_InputField);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnPointerClick_EventTrigger(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.enmLuaUGUICtrlEvent.OnPointerClick_EventTrigger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_End(IntPtr L)
	{
		LuaScriptMgr.Push(L, CyteTia.enmLuaUGUICtrlEvent.End);
		return 1;
	}
}
