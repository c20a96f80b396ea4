/*
 * Exposes the static helper methods of CyteTia.LuaHelper to Lua scripts through native callbacks.
 * Register builds one table that pairs each script-visible name with a callback, then passes it
 * with an empty field list to LuaScriptMgr.RegisterLib in a single call. When a script calls one
 * of those names, its callback checks or counts the values on the Lua stack, converts each slot to
 * its C# type through LuaScriptMgr getters, calls the matching LuaHelper method, pushes any result
 * and returns how many values it pushed. The only state the callbacks share is the cached
 * System.Type that GetClassType hands back.
 */
using System;
using CyteTia.LuaInterface;
using CyteTia;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Binds the static members of CyteTia.LuaHelper into the Lua state, one native callback per
/// exposed method. Every callback reads its arguments by stack index starting at 1 and returns how
/// many values it pushed back.
/// </summary>
public class CyteTia_LuaHelperWrap
{
	/// <summary>
	/// The constructor does nothing, because every member Lua reaches is static. Script-side
	/// instances come from _CreateCyteTia_LuaHelper, which constructs CyteTia.LuaHelper, not this
	/// wrapper class.
	/// </summary>
	public CyteTia_LuaHelperWrap()
	{
	}

	/// <summary>
	/// Set once when the class is initialized and returned unchanged by GetClassType, so scripts
	/// receive the System.Type of CyteTia.LuaHelper rather than of this wrapper.
	/// </summary>
	static Type classType = typeof(CyteTia.LuaHelper);

	/// <summary>
	/// Call this once per Lua state, before any script uses CyteTia.LuaHelper. The string keys are
	/// the names scripts call, so renaming one breaks every script that calls it, even if the C#
	/// method keeps its name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a script-visible name with a delegate to one callback below. Exposing
		// another LuaHelper method means writing a callback and adding an entry here, with the
		// string spelled exactly as scripts will call it; odd spellings such as Cast_Objcect are
		// the real script names and must stay as written. The last two entries pass method groups
		// directly instead of wrapping them in new LuaCSFunction, which binds the same way.
		CyteTia.LuaMethod[] regs =new CyteTia.LuaMethod[] {
				new CyteTia.LuaMethod("isLuaInstalled", new LuaCSFunction(isLuaInstalled)),
				new CyteTia.LuaMethod("GetLogLevel", new LuaCSFunction(GetLogLevel)),
				new CyteTia.LuaMethod("Log", new LuaCSFunction(Log)),
				new CyteTia.LuaMethod("LogWarning", new LuaCSFunction(LogWarning)),
				new CyteTia.LuaMethod("LogError", new LuaCSFunction(LogError)),
				new CyteTia.LuaMethod("LogFlow", new LuaCSFunction(LogFlow)),
				new CyteTia.LuaMethod("LogNet", new LuaCSFunction(LogNet)),
				new CyteTia.LuaMethod("StartAdmin", new LuaCSFunction(StartAdmin)),
				new CyteTia.LuaMethod("StartLuaNoCache", new LuaCSFunction(StartLuaNoCache)),
				new CyteTia.LuaMethod("GetLuaPath", new LuaCSFunction(GetLuaPath)),
				new CyteTia.LuaMethod("SetTransformLocationPosition", new LuaCSFunction(SetTransformLocationPosition)),
				new CyteTia.LuaMethod("SetTransformLocationRotation", new LuaCSFunction(SetTransformLocationRotation)),
				new CyteTia.LuaMethod("SetRectTransformSize", new LuaCSFunction(SetRectTransformSize)),
				new CyteTia.LuaMethod("SetColor", new LuaCSFunction(SetColor)),
				new CyteTia.LuaMethod("SetParent", new LuaCSFunction(SetParent)),
				new CyteTia.LuaMethod("Cast2Component", new LuaCSFunction(Cast2Component)),
				new CyteTia.LuaMethod("Cast2Object", new LuaCSFunction(Cast2Object)),
				new CyteTia.LuaMethod("Cast2Text", new LuaCSFunction(Cast2Text)),
				new CyteTia.LuaMethod("Cast2Button", new LuaCSFunction(Cast2Button)),
				new CyteTia.LuaMethod("Cast2Image", new LuaCSFunction(Cast2Image)),
				new CyteTia.LuaMethod("Cast2InputField", new LuaCSFunction(Cast2InputField)),
				new CyteTia.LuaMethod("Cast2Toggle", new LuaCSFunction(Cast2Toggle)),
				new CyteTia.LuaMethod("Cast2GameObject", new LuaCSFunction(Cast2GameObject)),
				new CyteTia.LuaMethod("GetName", new LuaCSFunction(GetName)),
				new CyteTia.LuaMethod("GetGameObject", new LuaCSFunction(GetGameObject)),
				new CyteTia.LuaMethod("SetName", new LuaCSFunction(SetName)),
				new CyteTia.LuaMethod("DestroyUI", new LuaCSFunction(DestroyUI)),
				new CyteTia.LuaMethod("isDebug", new LuaCSFunction(isDebug)),
				new CyteTia.LuaMethod("RegisterUI", new LuaCSFunction(RegisterUI)),
				new CyteTia.LuaMethod("OpenUIPanel", new LuaCSFunction(OpenUIPanel)),
				new CyteTia.LuaMethod("GetUIPanel", new LuaCSFunction(GetUIPanel)),
				new CyteTia.LuaMethod("StopLuaSysMgr", new LuaCSFunction(StopLuaSysMgr)),
				new CyteTia.LuaMethod("RunLuaSysMgr", new LuaCSFunction(RunLuaSysMgr)),
				new CyteTia.LuaMethod("AddUGUICtrlEvent", new LuaCSFunction(AddUGUICtrlEvent)),
				new CyteTia.LuaMethod("RemoveUGUICtrlEvent", new LuaCSFunction(RemoveUGUICtrlEvent)),
				new CyteTia.LuaMethod("AddUGUICtrlEventWithIntParam", new LuaCSFunction(AddUGUICtrlEventWithIntParam)),
				new CyteTia.LuaMethod("InitYLComBox", new LuaCSFunction(InitYLComBox)),
				new CyteTia.LuaMethod("InitComboBoxList", new LuaCSFunction(InitComboBoxList)),
				new CyteTia.LuaMethod("PrintLuaTraceBack", new LuaCSFunction(PrintLuaTraceBack)),
				new CyteTia.LuaMethod("Cast_Objcect", new LuaCSFunction(Cast_Objcect)),
				new CyteTia.LuaMethod("FindChild", new LuaCSFunction(FindChild)),
				new CyteTia.LuaMethod("SetGameObjectGray", new LuaCSFunction(SetGameObjectGray)),
				new CyteTia.LuaMethod("SetImageByResKey", new LuaCSFunction(SetImageByResKey)),
				new CyteTia.LuaMethod("EnableCtrl", new LuaCSFunction(EnableCtrl)),
				new CyteTia.LuaMethod("EnableInputField", new LuaCSFunction(EnableInputField)),
				new CyteTia.LuaMethod("ReqAddFriend", new LuaCSFunction(ReqAddFriend)),
				new CyteTia.LuaMethod("genFriendInfoSortedList", new LuaCSFunction(genFriendInfoSortedList)),
				new CyteTia.LuaMethod("getFriendInfoSortedListCount", new LuaCSFunction(getFriendInfoSortedListCount)),
				new CyteTia.LuaMethod("UTF8BytesToString", new LuaCSFunction(UTF8BytesToString)),
				new CyteTia.LuaMethod("getFriendInfoByIndex", new LuaCSFunction(getFriendInfoByIndex)),
				new CyteTia.LuaMethod("ShowGameText", new LuaCSFunction(ShowGameText)),
				new CyteTia.LuaMethod("ShowGoldRechargeWindow", new LuaCSFunction(ShowGoldRechargeWindow)),
				new CyteTia.LuaMethod("IsFriend", new LuaCSFunction(IsFriend)),
				new CyteTia.LuaMethod("OpenPrivateChatPanel", new LuaCSFunction(OpenPrivateChatPanel)),
				new CyteTia.LuaMethod("ActiveAllChildrenOfGameObject", new LuaCSFunction(ActiveAllChildrenOfGameObject)),
				new CyteTia.LuaMethod("RemoveAllChildrenOfGameObject", new LuaCSFunction(RemoveAllChildrenOfGameObject)),
				new CyteTia.LuaMethod("EnumToString", new LuaCSFunction(EnumToString)),
				new CyteTia.LuaMethod("EnumToInt", new LuaCSFunction(EnumToInt)),
				new CyteTia.LuaMethod("UIIDToInt", new LuaCSFunction(UIIDToInt)),
				new CyteTia.LuaMethod("IntToEnum", new LuaCSFunction(IntToEnum)),
				new CyteTia.LuaMethod("GetHeroUlongAttr", new LuaCSFunction(GetHeroUlongAttr)),
				new CyteTia.LuaMethod("GetFormatTimeString", new LuaCSFunction(GetFormatTimeString)),
				new CyteTia.LuaMethod("ClickHeadUI", new LuaCSFunction(ClickHeadUI)),
				new CyteTia.LuaMethod("GetUIIDByString", new LuaCSFunction(GetUIIDByString)),
				new CyteTia.LuaMethod("LoadSpriteAsync", new LuaCSFunction(LoadSpriteAsync)),
				new CyteTia.LuaMethod("ShowRideTips", new LuaCSFunction(ShowRideTips)),
				new CyteTia.LuaMethod("New", _CreateCyteTia_LuaHelper),
				new CyteTia.LuaMethod("GetClassType", GetClassType),
			};

		// Left empty, so RegisterLib receives no field entries and the library exposes only the
		// methods listed above.
		CyteTia.LuaField[] fields = new CyteTia.LuaField[] {
			};

		// The library is registered under the dotted name "CyteTia.LuaHelper" with System.Object
		// as its base type, so scripts get no inherited members beyond that.
		CyteTia.LuaScriptMgr.RegisterLib(L, "CyteTia.LuaHelper", typeof(CyteTia.LuaHelper), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// Backs the script name New. It accepts only a call with no arguments. With zero values on the
	/// stack it constructs a LuaHelper, pushes it with PushObject and reports one result. Any other
	/// argument count goes to luaL_error, and the method name in the message tells the script
	/// author which call was wrong.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCyteTia_LuaHelper(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			CyteTia.LuaHelper obj = new CyteTia.LuaHelper();
			CyteTia.LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error from native code, so the return 0 after it only
			// completes the method's int signature.
			LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.LuaHelper.New");
			return 0;
		}
	}
 
	/// <summary>
	/// Backs GetClassType. Unlike the other callbacks, it does not check the argument count, so
	/// extra arguments from a script are ignored. It always pushes exactly one value, the cached
	/// classType.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		CyteTia.LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Pattern shared by the zero-argument getters: CheckArgsCount runs before the helper call, so
	/// the arity is checked before LuaHelper does anything. The single result is then pushed, and 1
	/// is returned so Lua sees one return value.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isLuaInstalled(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = CyteTia.LuaHelper.isLuaInstalled();
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLogLevel(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 0);
		System.Int32 o = CyteTia.LuaHelper.GetLogLevel();
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Each logging callback (Log, LogWarning, LogError, LogFlow, LogNet) reads exactly one string
	/// from slot 1 and returns 0. A script that assigns the result of one of these calls therefore
	/// gets nil.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Log(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = CyteTia.LuaScriptMgr.GetLuaString(L, 1);
		CyteTia.LuaHelper.Log(arg0);
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogWarning(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = CyteTia.LuaScriptMgr.GetLuaString(L, 1);
		CyteTia.LuaHelper.LogWarning(arg0);
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogError(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = CyteTia.LuaScriptMgr.GetLuaString(L, 1);
		CyteTia.LuaHelper.LogError(arg0);
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogFlow(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = CyteTia.LuaScriptMgr.GetLuaString(L, 1);
		CyteTia.LuaHelper.LogFlow(arg0);
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogNet(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = CyteTia.LuaScriptMgr.GetLuaString(L, 1);
		CyteTia.LuaHelper.LogNet(arg0);
		return 0;
	}

	/// <summary>
	/// Takes no arguments and returns none; the callback only forwards the call, so every effect of
	/// StartAdmin happens inside LuaHelper.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartAdmin(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 0);
		CyteTia.LuaHelper.StartAdmin();
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartLuaNoCache(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 0);
		CyteTia.LuaHelper.StartLuaNoCache();
		return 0;
	}

	/// <summary>
	/// The path string from LuaHelper is pushed as the single return value.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLuaPath(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = CyteTia.LuaHelper.GetLuaPath();
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 1 must hold a Transform, and slots 2 to 4 carry three numbers in slot order. Each
	/// number is cast to float. When the getter yields a double, a script value of 0.1 arrives as
	/// about 0.100000001, the nearest single-precision value.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTransformLocationPosition(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		System.Single arg1 = (float)CyteTia.LuaScriptMgr.GetNumber(L, 2);
		System.Single arg2 = (float)CyteTia.LuaScriptMgr.GetNumber(L, 3);
		System.Single arg3 = (float)CyteTia.LuaScriptMgr.GetNumber(L, 4);
		CyteTia.LuaHelper.SetTransformLocationPosition(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Same layout as SetTransformLocationPosition: a Transform in slot 1, then three numbers cast
	/// to float and passed in slot order.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTransformLocationRotation(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		System.Single arg1 = (float)CyteTia.LuaScriptMgr.GetNumber(L, 2);
		System.Single arg2 = (float)CyteTia.LuaScriptMgr.GetNumber(L, 3);
		System.Single arg3 = (float)CyteTia.LuaScriptMgr.GetNumber(L, 4);
		CyteTia.LuaHelper.SetTransformLocationRotation(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// The explicit cast needs slot 1 to hold a RectTransform component itself. A GameObject there
	/// fails the cast. Slots 2 and 3 carry the two size numbers in that order.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRectTransformSize(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.RectTransform));
		System.Single arg1 = (float)CyteTia.LuaScriptMgr.GetNumber(L, 2);
		System.Single arg2 = (float)CyteTia.LuaScriptMgr.GetNumber(L, 3);
		CyteTia.LuaHelper.SetRectTransformSize(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Slot 1 accepts any UnityEngine.Object with no further cast, so LuaHelper.SetColor decides
	/// how to handle it. Slots 2 to 5 are four numbers cast to float in slot order. A script must
	/// pass exactly five values, because CheckArgsCount is given 5.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetColor(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 5);
		UnityEngine.Object arg0 = CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		System.Single arg1 = (float)CyteTia.LuaScriptMgr.GetNumber(L, 2);
		System.Single arg2 = (float)CyteTia.LuaScriptMgr.GetNumber(L, 3);
		System.Single arg3 = (float)CyteTia.LuaScriptMgr.GetNumber(L, 4);
		System.Single arg4 = (float)CyteTia.LuaScriptMgr.GetNumber(L, 5);
		CyteTia.LuaHelper.SetColor(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	/// <summary>
	/// Both slots are cast to Transform. Slot 1 is passed as the first argument and slot 2 as the
	/// second, so swapping them in a script swaps the roles LuaHelper sees.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParent(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		UnityEngine.Transform arg1 = (UnityEngine.Transform)CyteTia.LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		CyteTia.LuaHelper.SetParent(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Slot 1 is taken as a plain UnityEngine.Object without a narrowing cast, so any Unity object
	/// can be passed; what is pushed back is whatever Component LuaHelper returns.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cast2Component(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object arg0 = CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		UnityEngine.Component o = CyteTia.LuaHelper.Cast2Component(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cast2Object(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object arg0 = CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		UnityEngine.Object o = CyteTia.LuaHelper.Cast2Object(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cast2Text, Cast2Button, Cast2Image, Cast2InputField and Cast2Toggle all cast slot 1 to
	/// GameObject. A script must pass the GameObject, not a component already on it, or the cast
	/// fails. Each pushes one typed UI component result.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cast2Text(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UnityEngine.UI.Text o = CyteTia.LuaHelper.Cast2Text(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cast2Button(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UnityEngine.UI.Button o = CyteTia.LuaHelper.Cast2Button(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cast2Image(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UnityEngine.UI.Image o = CyteTia.LuaHelper.Cast2Image(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cast2InputField(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UnityEngine.UI.InputField o = CyteTia.LuaHelper.Cast2InputField(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cast2Toggle(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UnityEngine.UI.Toggle o = CyteTia.LuaHelper.Cast2Toggle(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes any UnityEngine.Object, which is the reverse direction of the GameObject-to-component
	/// calls above.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cast2GameObject(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object arg0 = CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		UnityEngine.GameObject o = CyteTia.LuaHelper.Cast2GameObject(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetName(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object arg0 = CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		System.String o = CyteTia.LuaHelper.GetName(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Like GetName, slot 1 is any UnityEngine.Object; the GameObject LuaHelper returns is pushed
	/// as one value.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameObject(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object arg0 = CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		UnityEngine.GameObject o = CyteTia.LuaHelper.GetGameObject(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 1 must be a GameObject and slot 2 the new name string. Nothing is returned to Lua.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetName(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		System.String arg1 = CyteTia.LuaScriptMgr.GetLuaString(L, 2);
		CyteTia.LuaHelper.SetName(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// The UI id arrives as a Lua number and is cast to int, which drops any fraction toward zero.
	/// For example, 12.7 becomes 12 and -3.5 becomes -3. Scripts should pass whole ids. The same
	/// truncation applies to every (int) GetNumber read in this class.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyUI(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)CyteTia.LuaScriptMgr.GetNumber(L, 1);
		CyteTia.LuaHelper.DestroyUI(arg0);
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isDebug(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = CyteTia.LuaHelper.isDebug();
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Needs exactly eight values in this order: an int id, a string, a UILayer, a bool, then the
	/// release-resources, render, close and cache enum values. Enum slots are read with
	/// GetNetObject and unboxed through (int) before the enum cast. Unboxing to int succeeds only
	/// when the boxed value is an enum whose underlying type is int, or an int itself.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterUI(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 8);
		System.Int32 arg0 = (int)CyteTia.LuaScriptMgr.GetNumber(L, 1);
		System.String arg1 = CyteTia.LuaScriptMgr.GetLuaString(L, 2);
		CyteTia.UILayer arg2 = (CyteTia.UILayer)(int)CyteTia.LuaScriptMgr.GetNetObject(L, 3, typeof(CyteTia.UILayer));
		System.Boolean arg3 = CyteTia.LuaScriptMgr.GetBoolean(L, 4);
		CyteTia.EUIReleaseResourcesType arg4 = (CyteTia.EUIReleaseResourcesType)(int)CyteTia.LuaScriptMgr.GetNetObject(L, 5, typeof(CyteTia.EUIReleaseResourcesType));
		CyteTia.EUIRenderType arg5 = (CyteTia.EUIRenderType)(int)CyteTia.LuaScriptMgr.GetNetObject(L, 6, typeof(CyteTia.EUIRenderType));
		CyteTia.EUICloseType arg6 = (CyteTia.EUICloseType)(int)CyteTia.LuaScriptMgr.GetNetObject(L, 7, typeof(CyteTia.EUICloseType));
		CyteTia.EUICacheType arg7 = (CyteTia.EUICacheType)(int)CyteTia.LuaScriptMgr.GetNetObject(L, 8, typeof(CyteTia.EUICacheType));
		CyteTia.LuaHelper.RegisterUI(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	/// <summary>
	/// Slot 1 is the int id. Slots 2 and 4 are both read as Lua tables and slot 3 as a Lua
	/// function. All three are passed to LuaHelper as LuaTable and LuaFunction handles in slot
	/// order, so the two tables must not be swapped.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenUIPanel(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 4);
		System.Int32 arg0 = (int)CyteTia.LuaScriptMgr.GetNumber(L, 1);
		CyteTia.LuaInterface.LuaTable arg1 = CyteTia.LuaScriptMgr.GetLuaTable(L, 2);
		CyteTia.LuaInterface.LuaFunction arg2 = CyteTia.LuaScriptMgr.GetLuaFunction(L, 3);
		CyteTia.LuaInterface.LuaTable arg3 = CyteTia.LuaScriptMgr.GetLuaTable(L, 4);
		CyteTia.LuaHelper.OpenUIPanel(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Looks up by the int id and pushes whatever GameObject LuaHelper returns as a single value.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUIPanel(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)CyteTia.LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.GameObject o = CyteTia.LuaHelper.GetUIPanel(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// StopLuaSysMgr and RunLuaSysMgr both take no arguments and return nothing. Their effects live
	/// entirely in LuaHelper.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopLuaSysMgr(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 0);
		CyteTia.LuaHelper.StopLuaSysMgr();
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RunLuaSysMgr(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 0);
		CyteTia.LuaHelper.RunLuaSysMgr();
		return 0;
	}

	/// <summary>
	/// The slot order is event kind, target GameObject, a Lua table, then the Lua function. The
	/// event kind is unboxed through int like the RegisterUI enums. The bool LuaHelper returns is
	/// pushed as the single result.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUGUICtrlEvent(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 4);
		CyteTia.enmLuaUGUICtrlEvent arg0 = (CyteTia.enmLuaUGUICtrlEvent)(int)CyteTia.LuaScriptMgr.GetNetObject(L, 1, typeof(CyteTia.enmLuaUGUICtrlEvent));
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		CyteTia.LuaInterface.LuaTable arg2 = CyteTia.LuaScriptMgr.GetLuaTable(L, 3);
		CyteTia.LuaInterface.LuaFunction arg3 = CyteTia.LuaScriptMgr.GetLuaFunction(L, 4);
		System.Boolean o = CyteTia.LuaHelper.AddUGUICtrlEvent(arg0, arg1, arg2, arg3);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Uses exactly the same four-slot layout and conversions as AddUGUICtrlEvent, and also pushes
	/// a bool.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveUGUICtrlEvent(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 4);
		CyteTia.enmLuaUGUICtrlEvent arg0 = (CyteTia.enmLuaUGUICtrlEvent)(int)CyteTia.LuaScriptMgr.GetNetObject(L, 1, typeof(CyteTia.enmLuaUGUICtrlEvent));
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		CyteTia.LuaInterface.LuaTable arg2 = CyteTia.LuaScriptMgr.GetLuaTable(L, 3);
		CyteTia.LuaInterface.LuaFunction arg3 = CyteTia.LuaScriptMgr.GetLuaFunction(L, 4);
		System.Boolean o = CyteTia.LuaHelper.RemoveUGUICtrlEvent(arg0, arg1, arg2, arg3);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Takes the same four leading slots as AddUGUICtrlEvent, plus an int in slot 5 that is
	/// truncated toward zero from the Lua number.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUGUICtrlEventWithIntParam(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 5);
		CyteTia.enmLuaUGUICtrlEvent arg0 = (CyteTia.enmLuaUGUICtrlEvent)(int)CyteTia.LuaScriptMgr.GetNetObject(L, 1, typeof(CyteTia.enmLuaUGUICtrlEvent));
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		CyteTia.LuaInterface.LuaTable arg2 = CyteTia.LuaScriptMgr.GetLuaTable(L, 3);
		CyteTia.LuaInterface.LuaFunction arg3 = CyteTia.LuaScriptMgr.GetLuaFunction(L, 4);
		System.Int32 arg4 = (int)CyteTia.LuaScriptMgr.GetNumber(L, 5);
		System.Boolean o = CyteTia.LuaHelper.AddUGUICtrlEventWithIntParam(arg0, arg1, arg2, arg3, arg4);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 1 is the GameObject and slot 2 a Lua table, passed on as a LuaTable handle.
	/// InitComboBoxList below reads the same two slots.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitYLComBox(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		CyteTia.LuaInterface.LuaTable arg1 = CyteTia.LuaScriptMgr.GetLuaTable(L, 2);
		CyteTia.LuaHelper.InitYLComBox(arg0, arg1);
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitComboBoxList(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		CyteTia.LuaInterface.LuaTable arg1 = CyteTia.LuaScriptMgr.GetLuaTable(L, 2);
		CyteTia.LuaHelper.InitComboBoxList(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes no arguments and returns none. The traceback work happens in LuaHelper.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintLuaTraceBack(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 0);
		CyteTia.LuaHelper.PrintLuaTraceBack();
		return 0;
	}

	/// <summary>
	/// Unlike Cast2Object, this entry casts slot 1 to GameObject, so passing any other Unity object
	/// fails at the cast. The result is pushed as a plain UnityEngine.Object.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cast_Objcect(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UnityEngine.Object o = CyteTia.LuaHelper.Cast_Objcect(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 1 is the parent GameObject, slot 2 the child name and slot 3 a boolean. Because
	/// CheckArgsCount demands three values, a script must pass the boolean explicitly even when it
	/// wants false.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindChild(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		System.String arg1 = CyteTia.LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean arg2 = CyteTia.LuaScriptMgr.GetBoolean(L, 3);
		UnityEngine.GameObject o = CyteTia.LuaHelper.FindChild(arg0, arg1, arg2);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 1 must be a GameObject and slot 2 a string. Nothing is returned.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGameObjectGray(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		System.String arg1 = CyteTia.LuaScriptMgr.GetLuaString(L, 2);
		CyteTia.LuaHelper.SetGameObjectGray(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Slot 1 must be the Image component itself, not its GameObject. The bool result from
	/// LuaHelper is pushed back as the single return value.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetImageByResKey(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Image arg0 = (UnityEngine.UI.Image)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Image));
		System.String arg1 = CyteTia.LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean o = CyteTia.LuaHelper.SetImageByResKey(arg0, arg1);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Slot 1 is cast to Selectable, so any control derived from it, such as Button, Toggle or
	/// InputField, can be passed. Slot 2 is the bool flag.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableCtrl(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Selectable arg0 = (UnityEngine.UI.Selectable)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Selectable));
		System.Boolean arg1 = CyteTia.LuaScriptMgr.GetBoolean(L, 2);
		CyteTia.LuaHelper.EnableCtrl(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Unlike EnableCtrl, this entry takes the GameObject rather than a component, along with the
	/// bool flag.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableInputField(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		System.Boolean arg1 = CyteTia.LuaScriptMgr.GetBoolean(L, 2);
		CyteTia.LuaHelper.EnableInputField(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Slot 1 must hold a Ylm_LuaUInt64 wrapper, not a plain Lua number, because the explicit cast
	/// requires that type. getValue unwraps the 64-bit id before the call, so the id never passes
	/// through GetNumber. Slot 2 is a string.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReqAddFriend(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		Ylm_LuaUInt64 arg0 = (Ylm_LuaUInt64)CyteTia.LuaScriptMgr.GetVarObject(L, 1);
		System.String arg1 = CyteTia.LuaScriptMgr.GetLuaString(L, 2);
		CyteTia.LuaHelper.ReqAddFriend(arg0.getValue(), arg1);
		return 0;
	}

	/// <summary>
	/// The three friend-list entries keep no state in this wrapper. This one only forwards the call
	/// and returns nothing. Any link between generating, counting and indexing the list lives in
	/// LuaHelper.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int genFriendInfoSortedList(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 0);
		CyteTia.LuaHelper.genFriendInfoSortedList();
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getFriendInfoSortedListCount(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 0);
		System.Int32 o = CyteTia.LuaHelper.getFriendInfoSortedListCount();
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// LuaHelper takes the byte array by ref, so the callback returns two values. The decoded
	/// string comes first, then the array as it stands after the call, pushed with PushArray. A
	/// script therefore receives the text and the bytes, and the second value shows any array the
	/// helper assigned to the ref parameter.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UTF8BytesToString(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		System.Byte[] arg0 = (byte[])CyteTia.LuaScriptMgr.GetNetObject(L, 1, typeof(System.Byte[]));
		System.String o = CyteTia.LuaHelper.UTF8BytesToString(ref arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		CyteTia.LuaScriptMgr.PushArray(L, arg0);
		return 2;
	}

	/// <summary>
	/// The index is cast to int with no range check in this callback. The net.CSOneFriendInfo
	/// result is pushed with PushObject as one value.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getFriendInfoByIndex(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)CyteTia.LuaScriptMgr.GetNumber(L, 1);
		net.CSOneFriendInfo o = CyteTia.LuaHelper.getFriendInfoByIndex(arg0);
		CyteTia.LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Chooses the LuaHelper overload by argument count, not by argument type. One value calls the
	/// numeric form; three values call the string form with area and color enums. Any other count,
	/// such as 0, 2 or 4, goes to luaL_error. For example, ShowGameText(1001) takes the first
	/// branch, while ShowGameText(text, area, color) takes the second.
	/// </summary>
	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowGameText(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			// A single argument is always read with GetNumber, so even a string in slot 1 is
			// handled as the numeric form here.
			System.Int32 arg0 = (int)CyteTia.LuaScriptMgr.GetNumber(L, 1);
			CyteTia.LuaHelper.ShowGameText(arg0);
			return 0;
		}
		else if (count == 3)
		{
			System.String arg0 = CyteTia.LuaScriptMgr.GetLuaString(L, 1);
			// Both enum slots are unboxed through int before their enum casts, the same way
			// RegisterUI reads its enum slots.
			CyteTia.enmGameTextShowAreaType arg1 = (CyteTia.enmGameTextShowAreaType)(int)CyteTia.LuaScriptMgr.GetNetObject(L, 2, typeof(CyteTia.enmGameTextShowAreaType));
			CyteTia.eGameTextColor arg2 = (CyteTia.eGameTextColor)(int)CyteTia.LuaScriptMgr.GetNetObject(L, 3, typeof(CyteTia.eGameTextColor));
			CyteTia.LuaHelper.ShowGameText(arg0, arg1, arg2);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.LuaHelper.ShowGameText");
			return 0;
		}
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowGoldRechargeWindow(IntPtr L)
	{
		// Takes exactly one string and returns nothing.
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = CyteTia.LuaScriptMgr.GetLuaString(L, 1);
		CyteTia.LuaHelper.ShowGoldRechargeWindow(arg0);
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsFriend(IntPtr L)
	{
		// Takes a string in slot 1, unlike the friend calls that take a Ylm_LuaUInt64 wrapper. The
		// bool result is pushed.
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = CyteTia.LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = CyteTia.LuaHelper.IsFriend(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenPrivateChatPanel(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		// Uses the same wrapper rule as ReqAddFriend: slot 1 must be a Ylm_LuaUInt64 that is
		// unwrapped with getValue, and slot 2 is a string.
		Ylm_LuaUInt64 arg0 = (Ylm_LuaUInt64)CyteTia.LuaScriptMgr.GetVarObject(L, 1);
		System.String arg1 = CyteTia.LuaScriptMgr.GetLuaString(L, 2);
		CyteTia.LuaHelper.OpenPrivateChatPanel(arg0.getValue(), arg1);
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActiveAllChildrenOfGameObject(IntPtr L)
	{
		// Slot 1 is the parent GameObject and slot 2 the bool flag forwarded unchanged.
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		System.Boolean arg1 = CyteTia.LuaScriptMgr.GetBoolean(L, 2);
		CyteTia.LuaHelper.ActiveAllChildrenOfGameObject(arg0, arg1);
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllChildrenOfGameObject(IntPtr L)
	{
		// Takes only the parent GameObject and returns nothing, so a script cannot see from the
		// call how many children were affected.
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		CyteTia.LuaHelper.RemoveAllChildrenOfGameObject(arg0);
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnumToString(IntPtr L)
	{
		// Slot 1 is fetched as System.Enum, so an enum value of any type can be passed.
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		System.Enum arg0 = (System.Enum)CyteTia.LuaScriptMgr.GetNetObject(L, 1, typeof(System.Enum));
		System.String o = CyteTia.LuaHelper.EnumToString(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnumToInt(IntPtr L)
	{
		// Slot 1 accepts any enum, as EnumToString does, and slot 2 is a string. The int result is
		// pushed.
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		System.Enum arg0 = (System.Enum)CyteTia.LuaScriptMgr.GetNetObject(L, 1, typeof(System.Enum));
		System.String arg1 = CyteTia.LuaScriptMgr.GetLuaString(L, 2);
		System.Int32 o = CyteTia.LuaHelper.EnumToInt(arg0, arg1);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UIIDToInt(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 is unboxed through int before the UIID cast, the same way the other enum slots in
		// this class are read.
		CyteTia.UIID arg0 = (CyteTia.UIID)(int)CyteTia.LuaScriptMgr.GetNetObject(L, 1, typeof(CyteTia.UIID));
		System.Int32 o = CyteTia.LuaHelper.UIIDToInt(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		System.Int32 arg0 = (int)CyteTia.LuaScriptMgr.GetNumber(L, 1);
		System.String arg1 = CyteTia.LuaScriptMgr.GetLuaString(L, 2);
		// The result is declared only as object, so it is pushed with PushVarObject instead of a
		// typed Push overload.
		System.Object o = CyteTia.LuaHelper.IntToEnum(arg0, arg1);
		CyteTia.LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeroUlongAttr(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)CyteTia.LuaScriptMgr.GetNumber(L, 1);
		// The 64-bit result is wrapped in a new Ylm_LuaUInt64 and pushed as an object. This is the
		// same wrapper that ReqAddFriend, OpenPrivateChatPanel, ClickHeadUI and ShowRideTips
		// unwrap, so a value read here can be passed straight to those calls.
		Ylm_LuaUInt64 o = new Ylm_LuaUInt64(CyteTia.LuaHelper.GetHeroUlongAttr(arg0));
		CyteTia.LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFormatTimeString(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		// The number is truncated toward zero to int before formatting, so 90.9 is formatted as
		// 90.
		System.Int32 arg0 = (int)CyteTia.LuaScriptMgr.GetNumber(L, 1);
		System.String o = CyteTia.LuaHelper.GetFormatTimeString(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClickHeadUI(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 is an enum unboxed through int. Slot 2 must be a Ylm_LuaUInt64 wrapper, unwrapped
		// with getValue before the call.
		CyteTia.EnumHeadUIInteractionType arg0 = (CyteTia.EnumHeadUIInteractionType)(int)CyteTia.LuaScriptMgr.GetNetObject(L, 1, typeof(CyteTia.EnumHeadUIInteractionType));
		Ylm_LuaUInt64 arg1 = (Ylm_LuaUInt64)CyteTia.LuaScriptMgr.GetVarObject(L, 2);
		CyteTia.LuaHelper.ClickHeadUI(arg0, arg1.getValue());
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUIIDByString(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		// Takes a string and pushes the int LuaHelper maps it to. That int is the form DestroyUI,
		// OpenUIPanel and GetUIPanel read from their first slot.
		System.String arg0 = CyteTia.LuaScriptMgr.GetLuaString(L, 1);
		System.Int32 o = CyteTia.LuaHelper.GetUIIDByString(arg0);
		CyteTia.LuaScriptMgr.Push(L, o);
		return 1;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadSpriteAsync(IntPtr L)
	{
		// Slot 1 is a GameObject and slot 2 a string. Nothing is pushed, so the script gets no
		// handle or result for the load.
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)CyteTia.LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		System.String arg1 = CyteTia.LuaScriptMgr.GetLuaString(L, 2);
		CyteTia.LuaHelper.LoadSpriteAsync(arg0, arg1);
		return 0;
	}

	[CyteTia.LuaInterface.MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowRideTips(IntPtr L)
	{
		CyteTia.LuaScriptMgr.CheckArgsCount(L, 1);
		// Takes only a Ylm_LuaUInt64 wrapper, unwrapped with getValue. Like the other calls that
		// read the wrapper, a plain number in slot 1 fails the cast.
		Ylm_LuaUInt64 arg0 = (Ylm_LuaUInt64)CyteTia.LuaScriptMgr.GetVarObject(L, 1);
		CyteTia.LuaHelper.ShowRideTips(arg0.getValue());
		return 0;
	}
}
