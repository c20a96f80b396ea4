/*
 * Allocates and initialises one message-body member at a time on a CSMsgBody, covering the members
 * from stCSReqWeddingActInfo through stCSPlayerDoMusicianRes. Every method takes the CSMsgBody to
 * work on, creates the member's object if that field is null, then calls construct() on it and
 * returns the TdrError.ErrorType that call gives back, where TDR_NO_ERROR means success. The
 * methods share no state except the CSMsgBody passed in. Each method touches only its own field,
 * so the methods can run in any order and calling one leaves the other members as they were. Being
 * private and static, they can be called only from code inside CSMsgBody.
 */
using System.Xml.Serialization;
namespace net
{
public partial class CSMsgBody
{
/// <summary>
/// Makes sure obj.stCSReqWeddingActInfo refers to an object before construct() runs on it, and
/// passes that call's error code straight back to the caller.
/// </summary>
private static TdrError.ErrorType construct_stCSReqWeddingActInfo(CSMsgBody obj)
{
// Starts as TDR_NO_ERROR, but the construct() result below always overwrites it, so this starting
// value is never what gets returned.
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
// A null obj throws NullReferenceException here, before anything is allocated; only the member
// field itself is checked for null.
if (obj.stCSReqWeddingActInfo == null) 
{
// The object is created only when the field is empty; an existing one is kept, so two calls in a
// row build one object, not two.
obj.stCSReqWeddingActInfo = new CSReqWeddingActInfo();
}
// The construct() result becomes the method's result: if it returns some error code E, then E is
// returned and no other field of obj is touched.
ret = obj.stCSReqWeddingActInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Same steps for stCSNotifyWeddingActInfo; the field holds a CSNotifyWeddingActInfo afterwards
/// even when construct() reports an error, because the assignment happens first.
/// </summary>
private static TdrError.ErrorType construct_stCSNotifyWeddingActInfo(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSNotifyWeddingActInfo == null) 
{
obj.stCSNotifyWeddingActInfo = new CSNotifyWeddingActInfo();
}
ret = obj.stCSNotifyWeddingActInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqCancelWeddingAct; if obj already holds a CSReqCancelWeddingAct, no new object is
/// made and construct() runs again on the same instance.
/// </summary>
private static TdrError.ErrorType construct_stCSReqCancelWeddingAct(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqCancelWeddingAct == null) 
{
obj.stCSReqCancelWeddingAct = new CSReqCancelWeddingAct();
}
ret = obj.stCSReqCancelWeddingAct.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSNotifyCancelWeddingAct, creating a CSNotifyCancelWeddingAct only when the field is
/// null, and returns the construct() code unchanged.
/// </summary>
private static TdrError.ErrorType construct_stCSNotifyCancelWeddingAct(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSNotifyCancelWeddingAct == null) 
{
obj.stCSNotifyCancelWeddingAct = new CSNotifyCancelWeddingAct();
}
ret = obj.stCSNotifyCancelWeddingAct.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqOpenWeddingAct; the returned code comes from construct() alone, since the null
/// check cannot itself fail.
/// </summary>
private static TdrError.ErrorType construct_stCSReqOpenWeddingAct(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqOpenWeddingAct == null) 
{
obj.stCSReqOpenWeddingAct = new CSReqOpenWeddingAct();
}
ret = obj.stCSReqOpenWeddingAct.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResOpenWeddingAct, the response-side field matching stCSReqOpenWeddingAct above;
/// each is handled separately and neither method affects the other.
/// </summary>
private static TdrError.ErrorType construct_stCSResOpenWeddingAct(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResOpenWeddingAct == null) 
{
obj.stCSResOpenWeddingAct = new CSResOpenWeddingAct();
}
ret = obj.stCSResOpenWeddingAct.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqInviteXiyanGuest with a new CSReqInviteXiyanGuest if the field is empty, then
/// returns what its construct() reports.
/// </summary>
private static TdrError.ErrorType construct_stCSReqInviteXiyanGuest(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqInviteXiyanGuest == null) 
{
obj.stCSReqInviteXiyanGuest = new CSReqInviteXiyanGuest();
}
ret = obj.stCSReqInviteXiyanGuest.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqGuestEnterXiyan; calling it twice leaves the same CSReqGuestEnterXiyan in place
/// and runs construct() on it twice.
/// </summary>
private static TdrError.ErrorType construct_stCSReqGuestEnterXiyan(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqGuestEnterXiyan == null) 
{
obj.stCSReqGuestEnterXiyan = new CSReqGuestEnterXiyan();
}
ret = obj.stCSReqGuestEnterXiyan.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSNotifyXiyanBriefInfo and reports the construct() status; with TDR_NO_ERROR the
/// caller can treat the field as ready.
/// </summary>
private static TdrError.ErrorType construct_stCSNotifyXiyanBriefInfo(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSNotifyXiyanBriefInfo == null) 
{
obj.stCSNotifyXiyanBriefInfo = new CSNotifyXiyanBriefInfo();
}
ret = obj.stCSNotifyXiyanBriefInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqGuestGiveCashGift, creating the object only if needed, and returns its
/// construct() code.
/// </summary>
private static TdrError.ErrorType construct_stCSReqGuestGiveCashGift(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqGuestGiveCashGift == null) 
{
obj.stCSReqGuestGiveCashGift = new CSReqGuestGiveCashGift();
}
ret = obj.stCSReqGuestGiveCashGift.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResGuestGiveCashGift, the response field paired by name with
/// stCSReqGuestGiveCashGift; the two are constructed independently.
/// </summary>
private static TdrError.ErrorType construct_stCSResGuestGiveCashGift(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResGuestGiveCashGift == null) 
{
obj.stCSResGuestGiveCashGift = new CSResGuestGiveCashGift();
}
ret = obj.stCSResGuestGiveCashGift.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqHostBaitang; any error from construct() is returned as is and is not translated
/// into another code.
/// </summary>
private static TdrError.ErrorType construct_stCSReqHostBaitang(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqHostBaitang == null) 
{
obj.stCSReqHostBaitang = new CSReqHostBaitang();
}
ret = obj.stCSReqHostBaitang.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqHostYinjiu with a fresh CSReqHostYinjiu when the field is null, then returns its
/// construct() result.
/// </summary>
private static TdrError.ErrorType construct_stCSReqHostYinjiu(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqHostYinjiu == null) 
{
obj.stCSReqHostYinjiu = new CSReqHostYinjiu();
}
ret = obj.stCSReqHostYinjiu.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqXiyanDance; an instance already present is kept, so the object the caller holds a
/// reference to is the one that gets constructed.
/// </summary>
private static TdrError.ErrorType construct_stCSReqXiyanDance(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqXiyanDance == null) 
{
obj.stCSReqXiyanDance = new CSReqXiyanDance();
}
ret = obj.stCSReqXiyanDance.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqGuestWish and returns the status of CSReqGuestWish.construct().
/// </summary>
private static TdrError.ErrorType construct_stCSReqGuestWish(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqGuestWish == null) 
{
obj.stCSReqGuestWish = new CSReqGuestWish();
}
ret = obj.stCSReqGuestWish.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqHostDongFang; if the field starts as null, it holds a new CSReqHostDongFang once
/// this method returns, whatever the result.
/// </summary>
private static TdrError.ErrorType construct_stCSReqHostDongFang(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqHostDongFang == null) 
{
obj.stCSReqHostDongFang = new CSReqHostDongFang();
}
ret = obj.stCSReqHostDongFang.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqHostQTEResult, creating it if absent, and returns its construct() code.
/// </summary>
private static TdrError.ErrorType construct_stCSReqHostQTEResult(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqHostQTEResult == null) 
{
obj.stCSReqHostQTEResult = new CSReqHostQTEResult();
}
ret = obj.stCSReqHostQTEResult.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSNotifyDongFangResult; the field is touched only here in this group of methods, so
/// other members keep their state.
/// </summary>
private static TdrError.ErrorType construct_stCSNotifyDongFangResult(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSNotifyDongFangResult == null) 
{
obj.stCSNotifyDongFangResult = new CSNotifyDongFangResult();
}
ret = obj.stCSNotifyDongFangResult.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSNotifyXiyanHostAct, creating a CSNotifyXiyanHostAct on demand and returning its
/// construct() status.
/// </summary>
private static TdrError.ErrorType construct_stCSNotifyXiyanHostAct(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSNotifyXiyanHostAct == null) 
{
obj.stCSNotifyXiyanHostAct = new CSNotifyXiyanHostAct();
}
ret = obj.stCSNotifyXiyanHostAct.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqSprinkleCandy; the error code returned is exactly the one construct() produced.
/// </summary>
private static TdrError.ErrorType construct_stCSReqSprinkleCandy(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqSprinkleCandy == null) 
{
obj.stCSReqSprinkleCandy = new CSReqSprinkleCandy();
}
ret = obj.stCSReqSprinkleCandy.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqXunyouWish; if obj already holds a CSReqXunyouWish, nothing is allocated and only
/// construct() runs.
/// </summary>
private static TdrError.ErrorType construct_stCSReqXunyouWish(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqXunyouWish == null) 
{
obj.stCSReqXunyouWish = new CSReqXunyouWish();
}
ret = obj.stCSReqXunyouWish.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqCountryWeddingList and returns the result of its construct() call.
/// </summary>
private static TdrError.ErrorType construct_stCSReqCountryWeddingList(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqCountryWeddingList == null) 
{
obj.stCSReqCountryWeddingList = new CSReqCountryWeddingList();
}
ret = obj.stCSReqCountryWeddingList.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSNotifyCountryWeddingList, creating the object when the field is null, and passes
/// back the construct() code.
/// </summary>
private static TdrError.ErrorType construct_stCSNotifyCountryWeddingList(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSNotifyCountryWeddingList == null) 
{
obj.stCSNotifyCountryWeddingList = new CSNotifyCountryWeddingList();
}
ret = obj.stCSNotifyCountryWeddingList.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqBookCountryWedding; on failure the partly built object stays assigned to the
/// field.
/// </summary>
private static TdrError.ErrorType construct_stCSReqBookCountryWedding(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqBookCountryWedding == null) 
{
obj.stCSReqBookCountryWedding = new CSReqBookCountryWedding();
}
ret = obj.stCSReqBookCountryWedding.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResBookCountryWedding, the response field matching stCSReqBookCountryWedding, in the
/// same allocate-then-construct order.
/// </summary>
private static TdrError.ErrorType construct_stCSResBookCountryWedding(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResBookCountryWedding == null) 
{
obj.stCSResBookCountryWedding = new CSResBookCountryWedding();
}
ret = obj.stCSResBookCountryWedding.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqLikeCommander, creating a CSReqLikeCommander if missing, and returns its status.
/// </summary>
private static TdrError.ErrorType construct_stCSReqLikeCommander(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqLikeCommander == null) 
{
obj.stCSReqLikeCommander = new CSReqLikeCommander();
}
ret = obj.stCSReqLikeCommander.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResLikeCommander; the method gives back TDR_NO_ERROR only when construct() does.
/// </summary>
private static TdrError.ErrorType construct_stCSResLikeCommander(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResLikeCommander == null) 
{
obj.stCSResLikeCommander = new CSResLikeCommander();
}
ret = obj.stCSResLikeCommander.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSNotifyClearLikeCommander and returns the construct() outcome unchanged.
/// </summary>
private static TdrError.ErrorType construct_stCSNotifyClearLikeCommander(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSNotifyClearLikeCommander == null) 
{
obj.stCSNotifyClearLikeCommander = new CSNotifyClearLikeCommander();
}
ret = obj.stCSNotifyClearLikeCommander.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqBuyNanManClothes, creating it only when the field is null.
/// </summary>
private static TdrError.ErrorType construct_stCSReqBuyNanManClothes(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqBuyNanManClothes == null) 
{
obj.stCSReqBuyNanManClothes = new CSReqBuyNanManClothes();
}
ret = obj.stCSReqBuyNanManClothes.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResBuyNanManClothes; a second call reuses the object created by the first.
/// </summary>
private static TdrError.ErrorType construct_stCSResBuyNanManClothes(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResBuyNanManClothes == null) 
{
obj.stCSResBuyNanManClothes = new CSResBuyNanManClothes();
}
ret = obj.stCSResBuyNanManClothes.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqNanManEnterBattleField and returns the error code from its construct().
/// </summary>
private static TdrError.ErrorType construct_stCSReqNanManEnterBattleField(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqNanManEnterBattleField == null) 
{
obj.stCSReqNanManEnterBattleField = new CSReqNanManEnterBattleField();
}
ret = obj.stCSReqNanManEnterBattleField.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqSendInvadeCommand, creating the object on demand before constructing it.
/// </summary>
private static TdrError.ErrorType construct_stCSReqSendInvadeCommand(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqSendInvadeCommand == null) 
{
obj.stCSReqSendInvadeCommand = new CSReqSendInvadeCommand();
}
ret = obj.stCSReqSendInvadeCommand.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSNotifyInvadeCommand; as with the other methods, a null obj throws before the field
/// is read.
/// </summary>
private static TdrError.ErrorType construct_stCSNotifyInvadeCommand(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSNotifyInvadeCommand == null) 
{
obj.stCSNotifyInvadeCommand = new CSNotifyInvadeCommand();
}
ret = obj.stCSNotifyInvadeCommand.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqNanManBattleInfo and returns its construct() status.
/// </summary>
private static TdrError.ErrorType construct_stCSReqNanManBattleInfo(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqNanManBattleInfo == null) 
{
obj.stCSReqNanManBattleInfo = new CSReqNanManBattleInfo();
}
ret = obj.stCSReqNanManBattleInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResNanManBattleInfo, the response field paired with stCSReqNanManBattleInfo.
/// </summary>
private static TdrError.ErrorType construct_stCSResNanManBattleInfo(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResNanManBattleInfo == null) 
{
obj.stCSResNanManBattleInfo = new CSResNanManBattleInfo();
}
ret = obj.stCSResNanManBattleInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSNotifyNanmanScroePlat under that exact field name, allocating a
/// CSNotifyNanmanScroePlat if the field is null.
/// </summary>
private static TdrError.ErrorType construct_stCSNotifyNanmanScroePlat(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSNotifyNanmanScroePlat == null) 
{
obj.stCSNotifyNanmanScroePlat = new CSNotifyNanmanScroePlat();
}
ret = obj.stCSNotifyNanmanScroePlat.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqNanmanGoHome and reports the construct() result.
/// </summary>
private static TdrError.ErrorType construct_stCSReqNanmanGoHome(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqNanmanGoHome == null) 
{
obj.stCSReqNanmanGoHome = new CSReqNanmanGoHome();
}
ret = obj.stCSReqNanmanGoHome.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqCommitMusician; the object is kept on obj whether or not construct() succeeds.
/// </summary>
private static TdrError.ErrorType construct_stCSReqCommitMusician(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqCommitMusician == null) 
{
obj.stCSReqCommitMusician = new CSReqCommitMusician();
}
ret = obj.stCSReqCommitMusician.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResCommitMusician, creating it if absent, and returns its code.
/// </summary>
private static TdrError.ErrorType construct_stCSResCommitMusician(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResCommitMusician == null) 
{
obj.stCSResCommitMusician = new CSResCommitMusician();
}
ret = obj.stCSResCommitMusician.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqCommitTreasure using the same null-check, create and construct order.
/// </summary>
private static TdrError.ErrorType construct_stCSReqCommitTreasure(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqCommitTreasure == null) 
{
obj.stCSReqCommitTreasure = new CSReqCommitTreasure();
}
ret = obj.stCSReqCommitTreasure.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResCommitTreasure and passes its construct() status straight through.
/// </summary>
private static TdrError.ErrorType construct_stCSResCommitTreasure(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResCommitTreasure == null) 
{
obj.stCSResCommitTreasure = new CSResCommitTreasure();
}
ret = obj.stCSResCommitTreasure.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSNotifyDefencerCountryNanmanInfoChange, creating it if needed before construct()
/// runs.
/// </summary>
private static TdrError.ErrorType construct_stCSNotifyDefencerCountryNanmanInfoChange(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSNotifyDefencerCountryNanmanInfoChange == null) 
{
obj.stCSNotifyDefencerCountryNanmanInfoChange = new CSNotifyDefencerCountryNanmanInfoChange();
}
ret = obj.stCSNotifyDefencerCountryNanmanInfoChange.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqNanmanInfo; an existing CSReqNanmanInfo is constructed in place rather than
/// replaced.
/// </summary>
private static TdrError.ErrorType construct_stCSReqNanmanInfo(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqNanmanInfo == null) 
{
obj.stCSReqNanmanInfo = new CSReqNanmanInfo();
}
ret = obj.stCSReqNanmanInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResNanmanInfo and returns its construct() code.
/// </summary>
private static TdrError.ErrorType construct_stCSResNanmanInfo(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResNanmanInfo == null) 
{
obj.stCSResNanmanInfo = new CSResNanmanInfo();
}
ret = obj.stCSResNanmanInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSNotifyNanmanStat, creating the object only when the field is empty.
/// </summary>
private static TdrError.ErrorType construct_stCSNotifyNanmanStat(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSNotifyNanmanStat == null) 
{
obj.stCSNotifyNanmanStat = new CSNotifyNanmanStat();
}
ret = obj.stCSNotifyNanmanStat.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqNanmanKingBid; the caller gets exactly the construct() result.
/// </summary>
private static TdrError.ErrorType construct_stCSReqNanmanKingBid(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqNanmanKingBid == null) 
{
obj.stCSReqNanmanKingBid = new CSReqNanmanKingBid();
}
ret = obj.stCSReqNanmanKingBid.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResNanmanKingBid, the response field paired with stCSReqNanmanKingBid.
/// </summary>
private static TdrError.ErrorType construct_stCSResNanmanKingBid(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResNanmanKingBid == null) 
{
obj.stCSResNanmanKingBid = new CSResNanmanKingBid();
}
ret = obj.stCSResNanmanKingBid.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqNanmanKingChooseTarget, creating a new one if the field is null.
/// </summary>
private static TdrError.ErrorType construct_stCSReqNanmanKingChooseTarget(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqNanmanKingChooseTarget == null) 
{
obj.stCSReqNanmanKingChooseTarget = new CSReqNanmanKingChooseTarget();
}
ret = obj.stCSReqNanmanKingChooseTarget.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResNanmanKingChooseTarget and returns its construct() status.
/// </summary>
private static TdrError.ErrorType construct_stCSResNanmanKingChooseTarget(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResNanmanKingChooseTarget == null) 
{
obj.stCSResNanmanKingChooseTarget = new CSResNanmanKingChooseTarget();
}
ret = obj.stCSResNanmanKingChooseTarget.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqNanmanKingConvene; repeated calls construct the same object each time.
/// </summary>
private static TdrError.ErrorType construct_stCSReqNanmanKingConvene(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqNanmanKingConvene == null) 
{
obj.stCSReqNanmanKingConvene = new CSReqNanmanKingConvene();
}
ret = obj.stCSReqNanmanKingConvene.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResNanmanKingConvene, creating it on demand.
/// </summary>
private static TdrError.ErrorType construct_stCSResNanmanKingConvene(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResNanmanKingConvene == null) 
{
obj.stCSResNanmanKingConvene = new CSResNanmanKingConvene();
}
ret = obj.stCSResNanmanKingConvene.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSNotifyNanmanKingConvene and passes back the code from its construct().
/// </summary>
private static TdrError.ErrorType construct_stCSNotifyNanmanKingConvene(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSNotifyNanmanKingConvene == null) 
{
obj.stCSNotifyNanmanKingConvene = new CSNotifyNanmanKingConvene();
}
ret = obj.stCSNotifyNanmanKingConvene.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqNanmanSignup, creating it only if the field is null.
/// </summary>
private static TdrError.ErrorType construct_stCSReqNanmanSignup(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqNanmanSignup == null) 
{
obj.stCSReqNanmanSignup = new CSReqNanmanSignup();
}
ret = obj.stCSReqNanmanSignup.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResNanmanSignup and returns construct()'s result unchanged.
/// </summary>
private static TdrError.ErrorType construct_stCSResNanmanSignup(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResNanmanSignup == null) 
{
obj.stCSResNanmanSignup = new CSResNanmanSignup();
}
ret = obj.stCSResNanmanSignup.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqNanManHistory, keeping any instance already assigned.
/// </summary>
private static TdrError.ErrorType construct_stCSReqNanManHistory(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqNanManHistory == null) 
{
obj.stCSReqNanManHistory = new CSReqNanManHistory();
}
ret = obj.stCSReqNanManHistory.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResNanManHistory and reports its construct() status.
/// </summary>
private static TdrError.ErrorType construct_stCSResNanManHistory(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResNanManHistory == null) 
{
obj.stCSResNanManHistory = new CSResNanManHistory();
}
ret = obj.stCSResNanManHistory.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqGetNanManInvaderStatement, creating the object if missing.
/// </summary>
private static TdrError.ErrorType construct_stCSReqGetNanManInvaderStatement(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqGetNanManInvaderStatement == null) 
{
obj.stCSReqGetNanManInvaderStatement = new CSReqGetNanManInvaderStatement();
}
ret = obj.stCSReqGetNanManInvaderStatement.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResGetNanManInvaderStatement and returns its code.
/// </summary>
private static TdrError.ErrorType construct_stCSResGetNanManInvaderStatement(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResGetNanManInvaderStatement == null) 
{
obj.stCSResGetNanManInvaderStatement = new CSResGetNanManInvaderStatement();
}
ret = obj.stCSResGetNanManInvaderStatement.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqGetNanManDefenderStatement, following the same steps as the invader request
/// above.
/// </summary>
private static TdrError.ErrorType construct_stCSReqGetNanManDefenderStatement(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqGetNanManDefenderStatement == null) 
{
obj.stCSReqGetNanManDefenderStatement = new CSReqGetNanManDefenderStatement();
}
ret = obj.stCSReqGetNanManDefenderStatement.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResGetNanManDefenderStatement and passes back its construct() result.
/// </summary>
private static TdrError.ErrorType construct_stCSResGetNanManDefenderStatement(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResGetNanManDefenderStatement == null) 
{
obj.stCSResGetNanManDefenderStatement = new CSResGetNanManDefenderStatement();
}
ret = obj.stCSResGetNanManDefenderStatement.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSNotifyNanManInvaderStatement, creating it on demand.
/// </summary>
private static TdrError.ErrorType construct_stCSNotifyNanManInvaderStatement(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSNotifyNanManInvaderStatement == null) 
{
obj.stCSNotifyNanManInvaderStatement = new CSNotifyNanManInvaderStatement();
}
ret = obj.stCSNotifyNanManInvaderStatement.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSNotifyNanManDefenderStatement and returns its status.
/// </summary>
private static TdrError.ErrorType construct_stCSNotifyNanManDefenderStatement(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSNotifyNanManDefenderStatement == null) 
{
obj.stCSNotifyNanManDefenderStatement = new CSNotifyNanManDefenderStatement();
}
ret = obj.stCSNotifyNanManDefenderStatement.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSReqNanmanWorldList, creating it only when the field is null.
/// </summary>
private static TdrError.ErrorType construct_stCSReqNanmanWorldList(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSReqNanmanWorldList == null) 
{
obj.stCSReqNanmanWorldList = new CSReqNanmanWorldList();
}
ret = obj.stCSReqNanmanWorldList.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSResNanmanWorldList and returns the construct() code.
/// </summary>
private static TdrError.ErrorType construct_stCSResNanmanWorldList(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSResNanmanWorldList == null) 
{
obj.stCSResNanmanWorldList = new CSResNanmanWorldList();
}
ret = obj.stCSResNanmanWorldList.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSPlayerDoMusicianReq; this field's name ends in Req rather than starting with CSReq,
/// and the steps are the same.
/// </summary>
private static TdrError.ErrorType construct_stCSPlayerDoMusicianReq(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSPlayerDoMusicianReq == null) 
{
obj.stCSPlayerDoMusicianReq = new CSPlayerDoMusicianReq();
}
ret = obj.stCSPlayerDoMusicianReq.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSPlayerDoTreasureAltarReq, creating it if absent, and returns its construct() status.
/// </summary>
private static TdrError.ErrorType construct_stCSPlayerDoTreasureAltarReq(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSPlayerDoTreasureAltarReq == null) 
{
obj.stCSPlayerDoTreasureAltarReq = new CSPlayerDoTreasureAltarReq();
}
ret = obj.stCSPlayerDoTreasureAltarReq.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
/// <summary>
/// Sets up stCSPlayerDoMusicianRes, the response field paired by name with stCSPlayerDoMusicianReq.
/// </summary>
private static TdrError.ErrorType construct_stCSPlayerDoMusicianRes(CSMsgBody obj)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (obj.stCSPlayerDoMusicianRes == null) 
{
// Runs only on the first call for this obj, or after the field has been set back to null somewhere
// else.
obj.stCSPlayerDoMusicianRes = new CSPlayerDoMusicianRes();
}
// Whatever construct() returns here is what the method returns; on success that is TDR_NO_ERROR.
ret = obj.stCSPlayerDoMusicianRes.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
{
return ret;
}

return ret;
}
}
}
