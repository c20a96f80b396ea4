/*
 * Lets Lua scripts call the static methods of CyteTia.GameApi through a library registered under
 * the name "CyteTia.GameApi". Register builds a table that pairs each script-visible name with a
 * wrapper in this class, then hands it to LuaScriptMgr.RegisterLib with an empty field list. Most
 * wrappers read their arguments from Lua stack slots 1 to n, convert each one to the C# parameter
 * type, call the matching GameApi method, push any result, and return how many values they left
 * for Lua (0 or 1). Wrappers for overloaded methods choose the overload by argument count alone
 * and raise a Lua error for any other count. The only shared state is the cached Type that
 * GetClassType returns.
 */
using System;
using CyteTia;
using CyteTia.LuaInterface;

/// <summary>
/// All members are static, so no wrapper carries state from one Lua call to the next.
/// </summary>
public class CyteTia_GameApiWrap
{
	/// <summary>
	/// Computed once when the class is initialised. GetClassType pushes this same Type object on
	/// every call.
	/// </summary>
	private static Type classType = typeof(CyteTia.GameApi);

	/// <summary>
	/// Builds the method table for the Lua library "CyteTia.GameApi". A method reaches Lua only if
	/// it is listed here, so the name strings must match what scripts call.
	/// </summary>
	public static void Register(IntPtr L)
	{

		// New and GetClassType sit in the same table as the GameApi calls, so scripts reach them
		// in the same way. New is the only entry here that creates a GameApi instance; every other
		// GameApi entry calls a static method.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetTextCustomData", SetTextCustomData),
			new LuaMethod("GetTextByID", GetTextByID),
			new LuaMethod("GetTextWithColorByID", GetTextWithColorByID),
			new LuaMethod("HasTeam", HasTeam),
			new LuaMethod("IsTeamLeader", IsTeamLeader),
			new LuaMethod("ClearAllSGZWarEntry", ClearAllSGZWarEntry),
			new LuaMethod("SetAssistIcon", SetAssistIcon),
			new LuaMethod("CreateAssist", CreateAssist),
			new LuaMethod("ReqSetFightAssistant", ReqSetFightAssistant),
			new LuaMethod("GetCurFightAssistantID", GetCurFightAssistantID),
			new LuaMethod("GetSilverStr", GetSilverStr),
			new LuaMethod("GetSilverStrLong", GetSilverStrLong),
			new LuaMethod("GetPlayerAssistCount", GetPlayerAssistCount),
			new LuaMethod("GetPlayerAssist", GetPlayerAssist),
			new LuaMethod("GetAssistantBaseConf", GetAssistantBaseConf),
			new LuaMethod("GetAssistantBaseConfStringTable", GetAssistantBaseConfStringTable),
			new LuaMethod("FormatStringWithQuality", FormatStringWithQuality),
			new LuaMethod("GetAssistantWarAttrInfo", GetAssistantWarAttrInfo),
			new LuaMethod("GetPlayerAssistWithOffset", GetPlayerAssistWithOffset),
			new LuaMethod("IsQunyingConfirmDlg", IsQunyingConfirmDlg),
			new LuaMethod("IsTargetConfirmDlg", IsTargetConfirmDlg),
			new LuaMethod("SetButtonInteractable", SetButtonInteractable),
			new LuaMethod("PlaySoundEvent", PlaySoundEvent),
			new LuaMethod("PlaySoundId", PlaySoundId),
			new LuaMethod("StopSound", StopSound),
			new LuaMethod("SetScoreViewItemCount", SetScoreViewItemCount),
			new LuaMethod("SetScoreViewItemPage", SetScoreViewItemPage),
			new LuaMethod("GetLevelDesc", GetLevelDesc),
			new LuaMethod("ActiveHelp", ActiveHelp),
			new LuaMethod("IsLocalPlayer", IsLocalPlayer),
			new LuaMethod("GetNpcNameByNum", GetNpcNameByNum),
			new LuaMethod("GetYesterdayAwardStatus", GetYesterdayAwardStatus),
			new LuaMethod("QunyingStartHejiu", QunyingStartHejiu),
			new LuaMethod("QunyingFinishShare", QunyingFinishShare),
			new LuaMethod("CreateAwardItem", CreateAwardItem),
			new LuaMethod("CreateItemByVID", CreateItemByVID),
			new LuaMethod("CreateAwardItemByResID", CreateAwardItemByResID),
			new LuaMethod("InDungeon", InDungeon),
			new LuaMethod("GetCountryName", GetCountryName),
			new LuaMethod("GetDungeonId", GetDungeonId),
			new LuaMethod("GamePropsAsEquip", GamePropsAsEquip),
			new LuaMethod("GamePropsAsItem", GamePropsAsItem),
			new LuaMethod("PackAsPropBag", PackAsPropBag),
			new LuaMethod("TriggerWarBtnStatusChange", TriggerWarBtnStatusChange),
			new LuaMethod("InBattleAttackMode", InBattleAttackMode),
			new LuaMethod("InBattleSameSide", InBattleSameSide),
			new LuaMethod("AttachToFuncList", AttachToFuncList),
			new LuaMethod("GetCurVoiceRoomType", GetCurVoiceRoomType),
			new LuaMethod("RequestChangeVoiceRoom", RequestChangeVoiceRoom),
			new LuaMethod("AutoFindPathInCurScene", AutoFindPathInCurScene),
			new LuaMethod("AutoFindPathAndCombat", AutoFindPathAndCombat),
			new LuaMethod("ReqFollow", ReqFollow),
			new LuaMethod("AddMapIconFlag", AddMapIconFlag),
			new LuaMethod("GetNpcNo", GetNpcNo),
			new LuaMethod("IsAlliance", IsAlliance),
			new LuaMethod("IsHeroInOtherCountry", IsHeroInOtherCountry),
			new LuaMethod("GetHeroByteAttribute", GetHeroByteAttribute),
			new LuaMethod("GetHeroShortAttribute", GetHeroShortAttribute),
			new LuaMethod("GetHeroIntAttribute", GetHeroIntAttribute),
			new LuaMethod("GetHeroUIntAttribute", GetHeroUIntAttribute),
			new LuaMethod("GetHeroLongAttribute", GetHeroLongAttribute),
			new LuaMethod("GetHeroULongAttribute", GetHeroULongAttribute),
			new LuaMethod("GetGIDByItemID", GetGIDByItemID),
			new LuaMethod("GetHeroStringAttribute", GetHeroStringAttribute),
			new LuaMethod("GetCountryNameByID", GetCountryNameByID),
			new LuaMethod("GetCountryFirstNameByID", GetCountryFirstNameByID),
			new LuaMethod("GetSceneNameByMapID", GetSceneNameByMapID),
			new LuaMethod("CreateUIActorHero", CreateUIActorHero),
			new LuaMethod("CreateUIActor", CreateUIActor),
			new LuaMethod("DestroyUIActor", DestroyUIActor),
			new LuaMethod("GetPortrait", GetPortrait),
			new LuaMethod("FindPropSlotFromBag", FindPropSlotFromBag),
			new LuaMethod("ShowQuickUseItemBtnBySlot", ShowQuickUseItemBtnBySlot),
			new LuaMethod("CheckToShowQuickUseItemBtnByType", CheckToShowQuickUseItemBtnByType),
			new LuaMethod("OpenUrl", OpenUrl),
			new LuaMethod("OpenUrlWithRoleInfo", OpenUrlWithRoleInfo),
			new LuaMethod("IsGrayFunction", IsGrayFunction),
			new LuaMethod("IsAndroidPlatform", IsAndroidPlatform),
			new LuaMethod("IsQQPlatformLogin", IsQQPlatformLogin),
			new LuaMethod("ShowShopUI", ShowShopUI),
			new LuaMethod("RegisterCountDownTimer", RegisterCountDownTimer),
			new LuaMethod("RegisterIntervalTimer", RegisterIntervalTimer),
			new LuaMethod("UnRegisterTimer", UnRegisterTimer),
			new LuaMethod("NotifyMessageForLua", NotifyMessageForLua),
			new LuaMethod("SetNameImage", SetNameImage),
			new LuaMethod("RecoveryOverflow", RecoveryOverflow),
			new LuaMethod("ShowImportantItems", ShowImportantItems),
		new LuaMethod("New", _CreateCyteTia_GameApi),
		new LuaMethod("GetClassType", GetClassType),
		};

		// An empty field array means the library exposes no readable or writable properties, only
		// the callable entries in regs.
		LuaField[] fields = new LuaField[0];

		// The library name here and the method names in the luaL_error messages below all spell
		// CyteTia.GameApi, so keep them in step if the library is renamed.
		LuaScriptMgr.RegisterLib(L, "CyteTia.GameApi", typeof(GameApi), regs, fields, typeof(object));
	}


	/// <summary>
	/// Builds a GameApi instance when a script calls New with no arguments, and raises a Lua error
	/// if any argument is passed. MonoPInvokeCallback marks the method as callable from native
	/// code, which ahead-of-time compiled Unity builds need for methods handed to the native Lua
	/// library.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCyteTia_GameApi(IntPtr L)
	{
		// On entry, lua_gettop equals the number of arguments the script passed, because the
		// arguments are the only values on this call's stack.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			CyteTia.GameApi obj = new CyteTia.GameApi();
			// The new object is pushed through PushObject, the path this file uses for non-Unity
			// C# objects.
			LuaScriptMgr.PushObject(L, obj);
			// Returning 1 tells Lua that the single value on top of the stack is the call's
			// result.
			return 1;
		}
		
		// In the Lua C API, luaL_error raises an error and does not return normally, so the return
		// 0 below exists only to give C# a return value on this path.
		LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.GameApi.New");
		return 0;
	}

	/// <summary>
	/// Never reads the stack, so any arguments a script passes are ignored, and it always yields
	/// the one cached Type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Slot 1 becomes the int and slot 2 the string, matching the order of
	/// GameApi.SetTextCustomData. Returning 0 means the Lua call yields no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTextCustomData(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	// Casting the Lua number to int truncates toward zero, so 3.7 arrives as 3 and -3.7 as -3.
	// Every (int), (uint) and (byte) read in this file drops fractions the same way.
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	string arg1 = LuaScriptMgr.GetLuaString(L, 2);
	CyteTia.GameApi.SetTextCustomData(arg0, arg1);
	return 0;
	}

	/// <summary>
	/// Reads one integer ID and pushes back the string that GameApi returns as the single Lua
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTextByID(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	string o = CyteTia.GameApi.GetTextByID(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Uses the same argument and result handling as GetTextByID, but calls
	/// GameApi.GetTextWithColorByID.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTextWithColorByID(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	string o = CyteTia.GameApi.GetTextWithColorByID(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Takes no arguments and pushes the bool result with Push, as the bool-returning wrappers
	/// below also do.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasTeam(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 0);
	bool o = CyteTia.GameApi.HasTeam();
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsTeamLeader(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 0);
	bool o = CyteTia.GameApi.IsTeamLeader();
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Takes no arguments, pushes nothing and returns 0, so a script receives no values from the
	/// call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAllSGZWarEntry(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 0);
	CyteTia.GameApi.ClearAllSGZWarEntry();
	return 0;
	}

	/// <summary>
	/// Slots 2 and 3 must hold UnityEngine.UI.Image objects. GetUnityObject is given the expected
	/// type for each slot, and its result is then cast to Image.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAssistIcon(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 3);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	UnityEngine.UI.Image arg1 = (UnityEngine.UI.Image)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Image));
	UnityEngine.UI.Image arg2 = (UnityEngine.UI.Image)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.Image));
	CyteTia.GameApi.SetAssistIcon(arg0, arg1, arg2);
	return 0;
	}

	/// <summary>
	/// The returned GameObject goes back through Push. Plain C# results such as OneAssistantInfo go
	/// through PushObject instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateAssist(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
	UnityEngine.GameObject o = CyteTia.GameApi.CreateAssist(arg0, arg1);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Sends one integer to GameApi and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReqSetFightAssistant(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	CyteTia.GameApi.ReqSetFightAssistant(arg0);
	return 0;
	}

	/// <summary>
	/// Takes no arguments and pushes GameApi's int result as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurFightAssistantID(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 0);
	int o = CyteTia.GameApi.GetCurFightAssistantID();
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// The int overload of the silver formatter. GetSilverStrLong below accepts a 64-bit value
	/// instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSilverStr(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	string o = CyteTia.GameApi.GetSilverStr(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSilverStrLong(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	// Slot 1 must hold a Ylm_LuaInt64 object rather than a plain number, because the cast accepts
	// only that type. getValue() then unwraps the long that GameApi.GetSilverStrLong expects.
	Ylm_LuaInt64 arg0 = (Ylm_LuaInt64)LuaScriptMgr.GetVarObject(L, 1);
	string o = CyteTia.GameApi.GetSilverStrLong(arg0.getValue());
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerAssistCount(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 0);
	int o = CyteTia.GameApi.GetPlayerAssistCount();
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Reads an integer index and pushes the OneAssistantInfo result through PushObject, so Lua
	/// receives a C# object reference.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerAssist(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	CyteTia.OneAssistantInfo o = CyteTia.GameApi.GetPlayerAssist(arg0);
	LuaScriptMgr.PushObject(L, o);
	return 1;
	}

	/// <summary>
	/// Reads one integer and pushes the AssistantBaseInfoConf object that GameApi returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAssistantBaseConf(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	pelnelix.AssistantBaseInfoConf o = CyteTia.GameApi.GetAssistantBaseConf(arg0);
	LuaScriptMgr.PushObject(L, o);
	return 1;
	}

	/// <summary>
	/// Takes the same single integer as GetAssistantBaseConf but returns a string, which is pushed
	/// with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAssistantBaseConfStringTable(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	string o = CyteTia.GameApi.GetAssistantBaseConfStringTable(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Takes the text in slot 1 and a quality enum in slot 2, and pushes back the formatted string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FormatStringWithQuality(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	string arg0 = LuaScriptMgr.GetLuaString(L, 1);
	// Slot 2 is fetched as an object of type EnmColorQuality and unboxed, so the script must pass
	// that enum's value there.
	net.EnmColorQuality arg1 = (net.EnmColorQuality)LuaScriptMgr.GetNetObject(L, 2, typeof(net.EnmColorQuality));
	string o = CyteTia.GameApi.FormatStringWithQuality(arg0, arg1);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAssistantWarAttrInfo(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	pelnelix.AssistantWarAttr o = CyteTia.GameApi.GetAssistantWarAttrInfo(arg0);
	LuaScriptMgr.PushObject(L, o);
	return 1;
	}

	/// <summary>
	/// Both slots are read as ints and passed in order as GameApi's first and second parameters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerAssistWithOffset(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
	CyteTia.OneAssistantInfo o = CyteTia.GameApi.GetPlayerAssistWithOffset(arg0, arg1);
	LuaScriptMgr.PushObject(L, o);
	return 1;
	}

	/// <summary>
	/// Slot 1 is read with GetNetObject as an ENMDialogType and unboxed before the check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsQunyingConfirmDlg(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	net.ENMDialogType arg0 = (net.ENMDialogType)LuaScriptMgr.GetNetObject(L, 1, typeof(net.ENMDialogType));
	bool o = CyteTia.GameApi.IsQunyingConfirmDlg(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Reads the enum from slot 1 and an int from slot 2, and pushes the bool result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsTargetConfirmDlg(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	net.ENMDialogType arg0 = (net.ENMDialogType)LuaScriptMgr.GetNetObject(L, 1, typeof(net.ENMDialogType));
	int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
	bool o = CyteTia.GameApi.IsTargetConfirmDlg(arg0, arg1);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Slot 1 must be a GameObject and slot 2 is read with GetBoolean. Nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetButtonInteractable(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
	bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
	CyteTia.GameApi.SetButtonInteractable(arg0, arg1);
	return 0;
	}

	/// <summary>
	/// Pushes the uint that PlaySoundEvent returns. That value has the same type StopSound reads.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlaySoundEvent(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	string arg0 = LuaScriptMgr.GetLuaString(L, 1);
	uint o = CyteTia.GameApi.PlaySoundEvent(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Identifies the sound by an integer instead of by event name, and also pushes a uint result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlaySoundId(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	uint o = CyteTia.GameApi.PlaySoundId(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Takes a uint, the same type that PlaySoundEvent and PlaySoundId return, so a script can pass
	/// either result straight in.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopSound(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
	CyteTia.GameApi.StopSound(arg0);
	return 0;
	}

	/// <summary>
	/// Slot 1 must be a CyteTia.YLScrollView component and slot 2 the integer count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScoreViewItemCount(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	CyteTia.YLScrollView arg0 = (CyteTia.YLScrollView)LuaScriptMgr.GetUnityObject(L, 1, typeof(CyteTia.YLScrollView));
	int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
	CyteTia.GameApi.SetScoreViewItemCount(arg0, arg1);
	return 0;
	}

	/// <summary>
	/// Uses the same argument layout as SetScoreViewItemCount, calling SetScoreViewItemPage
	/// instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScoreViewItemPage(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	CyteTia.YLScrollView arg0 = (CyteTia.YLScrollView)LuaScriptMgr.GetUnityObject(L, 1, typeof(CyteTia.YLScrollView));
	int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
	CyteTia.GameApi.SetScoreViewItemPage(arg0, arg1);
	return 0;
	}

	/// <summary>
	/// Reads two ints in order and pushes the resulting description string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevelDesc(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
	string o = CyteTia.GameApi.GetLevelDesc(arg0, arg1);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// The single argument is cast to uint before the call, and nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActiveHelp(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
	CyteTia.GameApi.ActiveHelp(arg0);
	return 0;
	}

	/// <summary>
	/// Slot 1 must hold a Ylm_LuaUInt64 object. Its unwrapped ulong is compared by GameApi, and the
	/// bool result is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsLocalPlayer(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	Ylm_LuaUInt64 arg0 = (Ylm_LuaUInt64)LuaScriptMgr.GetVarObject(L, 1);
	bool o = CyteTia.GameApi.IsLocalPlayer(arg0.getValue());
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Reads one integer and pushes the name string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNpcNameByNum(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	string o = CyteTia.GameApi.GetNpcNameByNum(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Takes no arguments and pushes GameApi's int status as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetYesterdayAwardStatus(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 0);
	int o = CyteTia.GameApi.GetYesterdayAwardStatus();
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Takes no arguments, returns nothing and only triggers the GameApi call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int QunyingStartHejiu(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 0);
	CyteTia.GameApi.QunyingStartHejiu();
	return 0;
	}

	/// <summary>
	/// Passes one string through to GameApi and yields nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int QunyingFinishShare(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	string arg0 = LuaScriptMgr.GetLuaString(L, 1);
	CyteTia.GameApi.QunyingFinishShare(arg0);
	return 0;
	}

	/// <summary>
	/// Dispatches on argument count to one of three CreateAwardItem overloads: 4, 5 or 7 arguments.
	/// Any other count, including 6, ends in a Lua error. The overloads share their first four
	/// parameters, and each longer form adds trailing ones.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateAwardItem(IntPtr L)
	{
	int count = LuaDLL.lua_gettop(L);

	if (count == 4)
	{
		// The 4-argument form: a parent GameObject, a uint, an int and a byte. For example, a call
		// with (go, 10, 2, 1) lands here.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		// A byte read, like the other byte reads here, drops any fraction of the Lua number before
		// narrowing.
		byte arg3 = (byte)LuaScriptMgr.GetNumber(L, 4);
		CyteTia.GameApi.CreateAwardItem(arg0, arg1, arg2, arg3);
		return 0;
	}
	else if (count == 5)
	{
		// The 5-argument form adds a second byte in slot 5.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		byte arg3 = (byte)LuaScriptMgr.GetNumber(L, 4);
		byte arg4 = (byte)LuaScriptMgr.GetNumber(L, 5);
		CyteTia.GameApi.CreateAwardItem(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}
	else if (count == 7)
	{
		// The 7-argument form adds a third byte in slot 6 and an int in slot 7 after the
		// 5-argument layout.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		byte arg3 = (byte)LuaScriptMgr.GetNumber(L, 4);
		byte arg4 = (byte)LuaScriptMgr.GetNumber(L, 5);
		byte arg5 = (byte)LuaScriptMgr.GetNumber(L, 6);
		int arg6 = (int)LuaScriptMgr.GetNumber(L, 7);
		CyteTia.GameApi.CreateAwardItem(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}
	
	// This point is reached only when the count is not 4, 5 or 7.
	LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.GameApi.CreateAwardItem");
	return 0;
	}

	/// <summary>
	/// Reads a GameObject and a uint, and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateItemByVID(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
	uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 2);
	CyteTia.GameApi.CreateItemByVID(arg0, arg1);
	return 0;
	}

	/// <summary>
	/// Has the same layout as CreateItemByVID, calling CreateAwardItemByResID instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateAwardItemByResID(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
	uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 2);
	CyteTia.GameApi.CreateAwardItemByResID(arg0, arg1);
	return 0;
	}

	/// <summary>
	/// Reads one integer and pushes the bool that GameApi.InDungeon returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InDungeon(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	bool o = CyteTia.GameApi.InDungeon(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Reads one integer and pushes the country name string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCountryName(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	string o = CyteTia.GameApi.GetCountryName(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Takes no arguments and pushes the uint result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDungeonId(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 0);
	uint o = CyteTia.GameApi.GetDungeonId();
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Slot 1 is cast to CyteTia.GameProps, so an object whose type does not derive from it makes
	/// the cast throw. The GamePropsEquip result is pushed through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GamePropsAsEquip(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	CyteTia.GameProps arg0 = (CyteTia.GameProps)LuaScriptMgr.GetNetObject(L, 1, typeof(CyteTia.GameProps));
	CyteTia.GamePropsEquip o = CyteTia.GameApi.GamePropsAsEquip(arg0);
	LuaScriptMgr.PushObject(L, o);
	return 1;
	}

	/// <summary>
	/// Works like GamePropsAsEquip but produces a GamePropsItem.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GamePropsAsItem(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	CyteTia.GameProps arg0 = (CyteTia.GameProps)LuaScriptMgr.GetNetObject(L, 1, typeof(CyteTia.GameProps));
	CyteTia.GamePropsItem o = CyteTia.GameApi.GamePropsAsItem(arg0);
	LuaScriptMgr.PushObject(L, o);
	return 1;
	}

	/// <summary>
	/// Casts slot 1 to PackBase, and pushes the PackBag that GameApi returns through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PackAsPropBag(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	CyteTia.PackBase arg0 = (CyteTia.PackBase)LuaScriptMgr.GetNetObject(L, 1, typeof(CyteTia.PackBase));
	CyteTia.PackBag o = CyteTia.GameApi.PackAsPropBag(arg0);
	LuaScriptMgr.PushObject(L, o);
	return 1;
	}

	/// <summary>
	/// Needs exactly seven arguments: three ints, then a function and table in slots 4 and 5, then
	/// another function and table in slots 6 and 7. Each slot uses the getter for its kind, so
	/// swapping a function and a table in the script breaks the read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TriggerWarBtnStatusChange(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 7);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
	int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
	LuaFunction arg3 = LuaScriptMgr.GetLuaFunction(L, 4);
	LuaTable arg4 = LuaScriptMgr.GetLuaTable(L, 5);
	LuaFunction arg5 = LuaScriptMgr.GetLuaFunction(L, 6);
	LuaTable arg6 = LuaScriptMgr.GetLuaTable(L, 7);
	CyteTia.GameApi.TriggerWarBtnStatusChange(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
	return 0;
	}

	/// <summary>
	/// Takes no arguments and pushes a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InBattleAttackMode(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 0);
	bool o = CyteTia.GameApi.InBattleAttackMode();
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Reads one integer and pushes the bool result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InBattleSameSide(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	bool o = CyteTia.GameApi.InBattleSameSide(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Slot 1 must be a GameObject, which is handed to GameApi with nothing returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AttachToFuncList(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
	CyteTia.GameApi.AttachToFuncList(arg0);
	return 0;
	}

	/// <summary>
	/// Takes no arguments and pushes an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurVoiceRoomType(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 0);
	int o = CyteTia.GameApi.GetCurVoiceRoomType();
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Passes one integer to GameApi and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestChangeVoiceRoom(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	CyteTia.GameApi.RequestChangeVoiceRoom(arg0);
	return 0;
	}

	/// <summary>
	/// Reads two ints in order and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AutoFindPathInCurScene(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
	CyteTia.GameApi.AutoFindPathInCurScene(arg0, arg1);
	return 0;
	}

	/// <summary>
	/// Has the same two-int layout as AutoFindPathInCurScene, calling AutoFindPathAndCombat
	/// instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AutoFindPathAndCombat(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
	CyteTia.GameApi.AutoFindPathAndCombat(arg0, arg1);
	return 0;
	}

	/// <summary>
	/// Slot 1 must be a Ylm_LuaUInt64 object, slot 2 a number narrowed to byte and slot 3 a number
	/// narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReqFollow(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 3);
	Ylm_LuaUInt64 arg0 = (Ylm_LuaUInt64)LuaScriptMgr.GetVarObject(L, 1);
	byte arg1 = (byte)LuaScriptMgr.GetNumber(L, 2);
	// Narrowing to float keeps about seven significant digits, so a value such as 1.23456789
	// arrives rounded.
	float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
	CyteTia.GameApi.ReqFollow(arg0.getValue(), arg1, arg2);
	return 0;
	}

	/// <summary>
	/// Five arguments interleave kinds: string, int, int, string, string. Each slot's getter must
	/// match that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddMapIconFlag(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 5);
	string arg0 = LuaScriptMgr.GetLuaString(L, 1);
	int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
	int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
	string arg3 = LuaScriptMgr.GetLuaString(L, 4);
	string arg4 = LuaScriptMgr.GetLuaString(L, 5);
	CyteTia.GameApi.AddMapIconFlag(arg0, arg1, arg2, arg3, arg4);
	return 0;
	}

	/// <summary>
	/// Slot 1 is cast to CyteTia.SceneActor, and the uint that GameApi returns is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNpcNo(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	CyteTia.SceneActor arg0 = (CyteTia.SceneActor)LuaScriptMgr.GetNetObject(L, 1, typeof(CyteTia.SceneActor));
	uint o = CyteTia.GameApi.GetNpcNo(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Unwraps a Ylm_LuaUInt64 from slot 1 and pushes the bool result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAlliance(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	Ylm_LuaUInt64 arg0 = (Ylm_LuaUInt64)LuaScriptMgr.GetVarObject(L, 1);
	bool o = CyteTia.GameApi.IsAlliance(arg0.getValue());
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Takes no arguments and pushes a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHeroInOtherCountry(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 0);
	bool o = CyteTia.GameApi.IsHeroInOtherCountry();
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// This wrapper and the five after it share one integer key argument and differ only in result
	/// width. The byte, short, int and uint results are pushed directly with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeroByteAttribute(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	byte o = CyteTia.GameApi.GetHeroByteAttribute(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeroShortAttribute(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	short o = CyteTia.GameApi.GetHeroShortAttribute(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeroIntAttribute(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	int o = CyteTia.GameApi.GetHeroIntAttribute(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeroUIntAttribute(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	uint o = CyteTia.GameApi.GetHeroUIntAttribute(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeroLongAttribute(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	// The long is wrapped in a Ylm_LuaInt64 before PushObject, so Lua receives the same wrapper
	// type that GetSilverStrLong reads as input.
	Ylm_LuaInt64 o = new Ylm_LuaInt64(CyteTia.GameApi.GetHeroLongAttribute(arg0));
	LuaScriptMgr.PushObject(L, o);
	return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeroULongAttribute(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	// The ulong result is wrapped in Ylm_LuaUInt64, the type that IsLocalPlayer, IsAlliance and
	// ReqFollow read from slot 1.
	Ylm_LuaUInt64 o = new Ylm_LuaUInt64(CyteTia.GameApi.GetHeroULongAttribute(arg0));
	LuaScriptMgr.PushObject(L, o);
	return 1;
	}

	/// <summary>
	/// Reads an int and an EnmBagType enum, then wraps GameApi's ulong result in Ylm_LuaUInt64 for
	/// Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGIDByItemID(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	net.EnmBagType arg1 = (net.EnmBagType)LuaScriptMgr.GetNetObject(L, 2, typeof(net.EnmBagType));
	Ylm_LuaUInt64 o = new Ylm_LuaUInt64(CyteTia.GameApi.GetGIDByItemID(arg0, arg1));
	LuaScriptMgr.PushObject(L, o);
	return 1;
	}

	/// <summary>
	/// The string counterpart of the hero attribute getters, pushed with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeroStringAttribute(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	string o = CyteTia.GameApi.GetHeroStringAttribute(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Reads one integer and pushes the country name string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCountryNameByID(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	string o = CyteTia.GameApi.GetCountryNameByID(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Has the same layout as GetCountryNameByID, calling GetCountryFirstNameByID instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCountryFirstNameByID(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	string o = CyteTia.GameApi.GetCountryFirstNameByID(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Reads a map ID and pushes the scene name string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneNameByMapID(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	string o = CyteTia.GameApi.GetSceneNameByMapID(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Both slots must be GameObjects, and nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateUIActorHero(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
	UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
	CyteTia.GameApi.CreateUIActorHero(arg0, arg1);
	return 0;
	}

	/// <summary>
	/// Needs exactly seven arguments: two GameObjects, one byte and four ints, in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateUIActor(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 7);
	UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
	UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
	byte arg2 = (byte)LuaScriptMgr.GetNumber(L, 3);
	int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
	int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
	int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
	int arg6 = (int)LuaScriptMgr.GetNumber(L, 7);
	CyteTia.GameApi.CreateUIActor(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
	return 0;
	}

	/// <summary>
	/// Takes no arguments and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyUIActor(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 0);
	CyteTia.GameApi.DestroyUIActor();
	return 0;
	}

	/// <summary>
	/// The Sprite result is a Unity object, so it goes back through Push rather than PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPortrait(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	UnityEngine.Sprite o = CyteTia.GameApi.GetPortrait(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Reads one integer and pushes GameApi's int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindPropSlotFromBag(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	int o = CyteTia.GameApi.FindPropSlotFromBag(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Takes an integer slot and pushes the int that GameApi returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowQuickUseItemBtnBySlot(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	int o = CyteTia.GameApi.ShowQuickUseItemBtnBySlot(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Takes an integer type and pushes the int that GameApi returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckToShowQuickUseItemBtnByType(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	int o = CyteTia.GameApi.CheckToShowQuickUseItemBtnByType(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Picks an OpenUrl overload by count. One argument passes only the string, two add a bool, and
	/// three add a bool and then an int. Any other count raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenUrl(IntPtr L)
	{
	int count = LuaDLL.lua_gettop(L);

	if (count == 1)
	{
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		CyteTia.GameApi.OpenUrl(arg0);
		return 0;
	}
	else if (count == 2)
	{
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		CyteTia.GameApi.OpenUrl(arg0, arg1);
		return 0;
	}
	else if (count == 3)
	{
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		CyteTia.GameApi.OpenUrl(arg0, arg1, arg2);
		return 0;
	}
	
	LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.GameApi.OpenUrl");
	return 0;
	}

	/// <summary>
	/// Passes one string through and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenUrlWithRoleInfo(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	string arg0 = LuaScriptMgr.GetLuaString(L, 1);
	CyteTia.GameApi.OpenUrlWithRoleInfo(arg0);
	return 0;
	}

	/// <summary>
	/// Reads one integer and pushes the bool result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsGrayFunction(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	bool o = CyteTia.GameApi.IsGrayFunction(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Takes no arguments and pushes the bool that GameApi returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAndroidPlatform(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 0);
	bool o = CyteTia.GameApi.IsAndroidPlatform();
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Takes no arguments and pushes a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsQQPlatformLogin(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 0);
	bool o = CyteTia.GameApi.IsQQPlatformLogin();
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// One argument calls the single-int overload and two call the two-int overload. Zero or more
	/// than two arguments raise a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowShopUI(IntPtr L)
	{
	int count = LuaDLL.lua_gettop(L);

	if (count == 1)
	{
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		CyteTia.GameApi.ShowShopUI(arg0);
		return 0;
	}
	else if (count == 2)
	{
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		CyteTia.GameApi.ShowShopUI(arg0, arg1);
		return 0;
	}
	
	LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.GameApi.ShowShopUI");
	return 0;
	}

	/// <summary>
	/// Needs exactly seven arguments: an int, a table, a function, a table, a float, a bool and a
	/// string. The first and last have the same types that UnRegisterTimer reads.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterCountDownTimer(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 7);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	LuaTable arg1 = LuaScriptMgr.GetLuaTable(L, 2);
	LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
	LuaTable arg3 = LuaScriptMgr.GetLuaTable(L, 4);
	float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
	bool arg5 = LuaScriptMgr.GetBoolean(L, 6);
	string arg6 = LuaScriptMgr.GetLuaString(L, 7);
	CyteTia.GameApi.RegisterCountDownTimer(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
	return 0;
	}

	/// <summary>
	/// Takes the first five argument kinds of RegisterCountDownTimer, ending at the float, without
	/// the trailing bool and string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterIntervalTimer(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 5);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	LuaTable arg1 = LuaScriptMgr.GetLuaTable(L, 2);
	LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
	LuaTable arg3 = LuaScriptMgr.GetLuaTable(L, 4);
	float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
	CyteTia.GameApi.RegisterIntervalTimer(arg0, arg1, arg2, arg3, arg4);
	return 0;
	}

	/// <summary>
	/// Reads an int and a string, the same types as the first and last arguments of
	/// RegisterCountDownTimer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnRegisterTimer(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	string arg1 = LuaScriptMgr.GetLuaString(L, 2);
	CyteTia.GameApi.UnRegisterTimer(arg0, arg1);
	return 0;
	}

	/// <summary>
	/// Chooses an overload by count alone: 14 or 15 arguments. Slot 2 is read as a uint for 14 and
	/// as a string for 15, so a 14-argument call with text in slot 2 still goes through GetNumber.
	/// Slots 3 to 14 share one layout in both forms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NotifyMessageForLua(IntPtr L)
	{
	int count = LuaDLL.lua_gettop(L);

	if (count == 14)
	{
		CyteTia.ENMMessageBoxType arg0 = (CyteTia.ENMMessageBoxType)LuaScriptMgr.GetNetObject(L, 1, typeof(CyteTia.ENMMessageBoxType));
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 2);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		LuaTable arg3 = LuaScriptMgr.GetLuaTable(L, 4);
		LuaFunction arg4 = LuaScriptMgr.GetLuaFunction(L, 5);
		LuaTable arg5 = LuaScriptMgr.GetLuaTable(L, 6);
		LuaFunction arg6 = LuaScriptMgr.GetLuaFunction(L, 7);
		LuaTable arg7 = LuaScriptMgr.GetLuaTable(L, 8);
		bool arg8 = LuaScriptMgr.GetBoolean(L, 9);
		bool arg9 = LuaScriptMgr.GetBoolean(L, 10);
		int arg10 = (int)LuaScriptMgr.GetNumber(L, 11);
		bool arg11 = LuaScriptMgr.GetBoolean(L, 12);
		LuaFunction arg12 = LuaScriptMgr.GetLuaFunction(L, 13);
		bool arg13 = LuaScriptMgr.GetBoolean(L, 14);
		CyteTia.GameApi.NotifyMessageForLua(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13);
		return 0;
	}
	else if (count == 15)
	{
		// In the 15-argument form, slot 2 is read as a string.
		CyteTia.ENMMessageBoxType arg0 = (CyteTia.ENMMessageBoxType)LuaScriptMgr.GetNetObject(L, 1, typeof(CyteTia.ENMMessageBoxType));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		LuaTable arg3 = LuaScriptMgr.GetLuaTable(L, 4);
		LuaFunction arg4 = LuaScriptMgr.GetLuaFunction(L, 5);
		LuaTable arg5 = LuaScriptMgr.GetLuaTable(L, 6);
		LuaFunction arg6 = LuaScriptMgr.GetLuaFunction(L, 7);
		LuaTable arg7 = LuaScriptMgr.GetLuaTable(L, 8);
		bool arg8 = LuaScriptMgr.GetBoolean(L, 9);
		bool arg9 = LuaScriptMgr.GetBoolean(L, 10);
		int arg10 = (int)LuaScriptMgr.GetNumber(L, 11);
		bool arg11 = LuaScriptMgr.GetBoolean(L, 12);
		LuaFunction arg12 = LuaScriptMgr.GetLuaFunction(L, 13);
		bool arg13 = LuaScriptMgr.GetBoolean(L, 14);
		// The fifteenth argument exists only in this form and is narrowed to uint.
		uint arg14 = (uint)LuaScriptMgr.GetNumber(L, 15);
		CyteTia.GameApi.NotifyMessageForLua(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14);
		return 0;
	}
	
	// This point is reached for any count other than 14 or 15.
	LuaDLL.luaL_error(L, "invalid arguments to method: CyteTia.GameApi.NotifyMessageForLua");
	return 0;
	}

	/// <summary>
	/// Reads two ints in order and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNameImage(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
	int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
	CyteTia.GameApi.SetNameImage(arg0, arg1);
	return 0;
	}

	/// <summary>
	/// Casts the argument to uint and pushes back GameApi's int result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecoveryOverflow(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 1);
	uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
	int o = CyteTia.GameApi.RecoveryOverflow(arg0);
	LuaScriptMgr.Push(L, o);
	return 1;
	}

	/// <summary>
	/// Slot 1 must be a Lua table and slot 2 an integer, and nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowImportantItems(IntPtr L)
	{
	LuaScriptMgr.CheckArgsCount(L, 2);
	LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
	int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
	CyteTia.GameApi.ShowImportantItems(arg0, arg1);
	return 0;
	}
}
