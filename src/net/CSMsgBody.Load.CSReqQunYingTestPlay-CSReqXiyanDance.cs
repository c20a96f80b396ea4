/*
 * Fills one member of a CSMsgBody from a TDR read buffer, with one static loader per member field,
 * from the QunYing test-play request through the Xiyan dance request. Every loader follows the
 * same steps. It makes sure the target field on the given body holds an instance, creating one
 * only when the field is null. It then passes the caller's srcBuf, by reference, and cutVer,
 * unchanged, to that instance's own load method. The loader returns that method's
 * TdrError.ErrorType as is: TDR_NO_ERROR on success, and otherwise the member's own error code.
 */
namespace net
{
public partial class CSMsgBody 
{
/// <summary>
/// Loads the QunYing test-play request into obj. Being static, the loader gets the body to fill
/// through obj rather than this.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqQunYingTestPlay(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	// This starting value never reaches the caller on its own, because the member's load result
	// always overwrites it before either return.
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// A new instance is made only when the field is null, so a body reused across reads keeps
		// its existing member object and loads into it in place.
		if (obj.stCSReqQunYingTestPlay == null)
		{
			obj.stCSReqQunYingTestPlay = new CSReqQunYingTestPlay();
		}
		// The field is assigned before the load runs, so a failed load leaves it pointing at the
		// object that was being filled rather than back at null.
		ret = (obj.stCSReqQunYingTestPlay.load(ref srcBuf, cutVer));
		// Both paths return ret unchanged, so the caller sees the member's own error code with no
		// translation or wrapping.
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the QunYing leave-option notify into obj, allocating the member only when the field is
/// still null.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyQunYingLeaveOption(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyQunYingLeaveOption == null)
		{
			obj.stCSNotifyQunYingLeaveOption = new CSNotifyQunYingLeaveOption();
		}
		// Because srcBuf is passed by ref, any reassignment of it inside the member's load is
		// visible in the caller's variable.
		ret = (obj.stCSNotifyQunYingLeaveOption.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the QunYing leave request. Like every loader here, it reads no header or tag itself; all
/// bytes are consumed by the member's load.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqQunYingLeave(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqQunYingLeave == null)
		{
			obj.stCSReqQunYingLeave = new CSReqQunYingLeave();
		}
		ret = (obj.stCSReqQunYingLeave.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the dumpman revive notify. An existing stCSNotifyDumpmanRevive object is reused, so its
/// identity is kept across repeated loads into the same body.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyDumpmanRevive(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyDumpmanRevive == null)
		{
			obj.stCSNotifyDumpmanRevive = new CSNotifyDumpmanRevive();
		}
		ret = (obj.stCSNotifyDumpmanRevive.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the free-flow request into obj.stCSReqGetFreeFlow, creating the object on first use.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqGetFreeFlow(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGetFreeFlow == null)
		{
			obj.stCSReqGetFreeFlow = new CSReqGetFreeFlow();
		}
		// cutVer is forwarded untouched; this loader neither checks nor adjusts it.
		ret = (obj.stCSReqGetFreeFlow.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the free-flow response into its own field, separate from the request's field above, so
/// filling one never touches the other.
/// </summary>
private static	TdrError.ErrorType	load_stCSResGetFreeFlow(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResGetFreeFlow == null)
		{
			obj.stCSResGetFreeFlow = new CSResGetFreeFlow();
		}
		ret = (obj.stCSResGetFreeFlow.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the game-target info notify; a non-success result is returned at once with the field
/// already set.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyGameTargetInfo(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyGameTargetInfo == null)
		{
			obj.stCSNotifyGameTargetInfo = new CSNotifyGameTargetInfo();
		}
		ret = (obj.stCSNotifyGameTargetInfo.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the game-target award request into obj, allocating only when the field is null.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqGetGameTargetAward(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGetGameTargetAward == null)
		{
			obj.stCSReqGetGameTargetAward = new CSReqGetGameTargetAward();
		}
		ret = (obj.stCSReqGetGameTargetAward.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the growth-fund purchase request; the request and the response each have their own loader
/// and field.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqBuyGrowthFund(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqBuyGrowthFund == null)
		{
			obj.stCSReqBuyGrowthFund = new CSReqBuyGrowthFund();
		}
		ret = (obj.stCSReqBuyGrowthFund.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the growth-fund purchase response; on failure the caller gets the member's code, and the
/// field stays assigned.
/// </summary>
private static	TdrError.ErrorType	load_stCSResBuyGrowthFund(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResBuyGrowthFund == null)
		{
			obj.stCSResBuyGrowthFund = new CSResBuyGrowthFund();
		}
		ret = (obj.stCSResBuyGrowthFund.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the New Year fund purchase request into obj.stCSReqBuyNewYearFund.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqBuyNewYearFund(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqBuyNewYearFund == null)
		{
			obj.stCSReqBuyNewYearFund = new CSReqBuyNewYearFund();
		}
		ret = (obj.stCSReqBuyNewYearFund.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the New Year fund present request; an existing instance is filled in place rather than
/// replaced.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqPresentNewYearFund(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqPresentNewYearFund == null)
		{
			obj.stCSReqPresentNewYearFund = new CSReqPresentNewYearFund();
		}
		ret = (obj.stCSReqPresentNewYearFund.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the engage-invite request, first of the engage group whose request and notify loaders come
/// in pairs below.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqInviteEngage(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqInviteEngage == null)
		{
			obj.stCSReqInviteEngage = new CSReqInviteEngage();
		}
		ret = (obj.stCSReqInviteEngage.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the engage-answer notify, creating the member when it is null.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyAnswerEngage(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyAnswerEngage == null)
		{
			obj.stCSNotifyAnswerEngage = new CSNotifyAnswerEngage();
		}
		ret = (obj.stCSNotifyAnswerEngage.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the engage-ring operate request; only this one field of obj is read or written.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqOperateEngageRing(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqOperateEngageRing == null)
		{
			obj.stCSReqOperateEngageRing = new CSReqOperateEngageRing();
		}
		ret = (obj.stCSReqOperateEngageRing.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the engage-ring operate notify, its notify counterpart in a separate field.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyOperateEngageRing(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyOperateEngageRing == null)
		{
			obj.stCSNotifyOperateEngageRing = new CSNotifyOperateEngageRing();
		}
		ret = (obj.stCSNotifyOperateEngageRing.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the engage-ready confirm request into obj.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqConfirmEngageReady(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqConfirmEngageReady == null)
		{
			obj.stCSReqConfirmEngageReady = new CSReqConfirmEngageReady();
		}
		ret = (obj.stCSReqConfirmEngageReady.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the engage-ready confirm notify, returning the member's result directly.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyConfirmEngageReady(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyConfirmEngageReady == null)
		{
			obj.stCSNotifyConfirmEngageReady = new CSNotifyConfirmEngageReady();
		}
		ret = (obj.stCSNotifyConfirmEngageReady.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the engage-complete request, allocating on first use.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqCompleteEngage(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqCompleteEngage == null)
		{
			obj.stCSReqCompleteEngage = new CSReqCompleteEngage();
		}
		ret = (obj.stCSReqCompleteEngage.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the engage-complete notify into its own field of obj.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyCompleteEngage(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyCompleteEngage == null)
		{
			obj.stCSNotifyCompleteEngage = new CSNotifyCompleteEngage();
		}
		ret = (obj.stCSNotifyCompleteEngage.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the engage-cancel request; repeated calls on one body reuse the same object.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqCancelEngage(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqCancelEngage == null)
		{
			obj.stCSReqCancelEngage = new CSReqCancelEngage();
		}
		ret = (obj.stCSReqCancelEngage.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the engage-cancel notify into obj.stCSNotifyCancelEngage.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyCancelEngage(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyCancelEngage == null)
		{
			obj.stCSNotifyCancelEngage = new CSNotifyCancelEngage();
		}
		ret = (obj.stCSNotifyCancelEngage.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the engage-dissolve request, creating the member only if it is missing.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqDissolveEngage(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqDissolveEngage == null)
		{
			obj.stCSReqDissolveEngage = new CSReqDissolveEngage();
		}
		ret = (obj.stCSReqDissolveEngage.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the engage-dissolve notify; any error code from its load is passed straight up.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyDissolveEngage(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyDissolveEngage == null)
		{
			obj.stCSNotifyDissolveEngage = new CSNotifyDissolveEngage();
		}
		ret = (obj.stCSNotifyDissolveEngage.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the mate-info notify into obj, reusing any existing instance.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyMateInfo(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyMateInfo == null)
		{
			obj.stCSNotifyMateInfo = new CSNotifyMateInfo();
		}
		ret = (obj.stCSNotifyMateInfo.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the wedding choose-panel info request, the first of a request and response pair.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqWeddingChoosePanelInfo(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqWeddingChoosePanelInfo == null)
		{
			obj.stCSReqWeddingChoosePanelInfo = new CSReqWeddingChoosePanelInfo();
		}
		ret = (obj.stCSReqWeddingChoosePanelInfo.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the wedding choose-panel info response into a field distinct from the request's.
/// </summary>
private static	TdrError.ErrorType	load_stCSResWeddingChoosePanelInfo(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResWeddingChoosePanelInfo == null)
		{
			obj.stCSResWeddingChoosePanelInfo = new CSResWeddingChoosePanelInfo();
		}
		ret = (obj.stCSResWeddingChoosePanelInfo.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the marry-apply request into obj.stCSReqApplyMarry.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqApplyMarry(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqApplyMarry == null)
		{
			obj.stCSReqApplyMarry = new CSReqApplyMarry();
		}
		ret = (obj.stCSReqApplyMarry.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the marry-apply response; the field is set before loading, so it is non-null even after a
/// failure.
/// </summary>
private static	TdrError.ErrorType	load_stCSResApplyMarry(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResApplyMarry == null)
		{
			obj.stCSResApplyMarry = new CSResApplyMarry();
		}
		ret = (obj.stCSResApplyMarry.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the marry-invite request, creating the object on first use.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqInviteMarry(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqInviteMarry == null)
		{
			obj.stCSReqInviteMarry = new CSReqInviteMarry();
		}
		ret = (obj.stCSReqInviteMarry.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the marry-invite notify into its own field.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyInviteMarry(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyInviteMarry == null)
		{
			obj.stCSNotifyInviteMarry = new CSNotifyInviteMarry();
		}
		ret = (obj.stCSNotifyInviteMarry.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the marry-reply request into obj.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqReplyMarry(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqReplyMarry == null)
		{
			obj.stCSReqReplyMarry = new CSReqReplyMarry();
		}
		ret = (obj.stCSReqReplyMarry.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the marry-reply notify; the result comes only from the member's load.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyReplyMarry(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyReplyMarry == null)
		{
			obj.stCSNotifyReplyMarry = new CSNotifyReplyMarry();
		}
		ret = (obj.stCSNotifyReplyMarry.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the stop-marry request, filling an existing instance in place when there is one.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqStopMarry(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqStopMarry == null)
		{
			obj.stCSReqStopMarry = new CSReqStopMarry();
		}
		ret = (obj.stCSReqStopMarry.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the stop-marry notify into obj.stCSNotifyStopMarry.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyStopMarry(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyStopMarry == null)
		{
			obj.stCSNotifyStopMarry = new CSNotifyStopMarry();
		}
		ret = (obj.stCSNotifyStopMarry.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the divorce request, allocating only when the field is null.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqDivorce(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqDivorce == null)
		{
			obj.stCSReqDivorce = new CSReqDivorce();
		}
		ret = (obj.stCSReqDivorce.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the divorce notify; no other member of obj is touched.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyDivorce(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyDivorce == null)
		{
			obj.stCSNotifyDivorce = new CSNotifyDivorce();
		}
		ret = (obj.stCSNotifyDivorce.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the couple-panel info request into obj.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqCouplePanelInfo(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqCouplePanelInfo == null)
		{
			obj.stCSReqCouplePanelInfo = new CSReqCouplePanelInfo();
		}
		ret = (obj.stCSReqCouplePanelInfo.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the couple-panel info response, kept in a field separate from the request's.
/// </summary>
private static	TdrError.ErrorType	load_stCSResCouplePanelInfo(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResCouplePanelInfo == null)
		{
			obj.stCSResCouplePanelInfo = new CSResCouplePanelInfo();
		}
		ret = (obj.stCSResCouplePanelInfo.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the couple common-info notify; compare the request of a similar name loaded further down,
/// which uses a different field and type.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyCoupleCommonInfo(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyCoupleCommonInfo == null)
		{
			obj.stCSNotifyCoupleCommonInfo = new CSNotifyCoupleCommonInfo();
		}
		ret = (obj.stCSNotifyCoupleCommonInfo.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the wedding-souvenir receive request into obj.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqReceiveWeddingSouvenir(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqReceiveWeddingSouvenir == null)
		{
			obj.stCSReqReceiveWeddingSouvenir = new CSReqReceiveWeddingSouvenir();
		}
		ret = (obj.stCSReqReceiveWeddingSouvenir.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the marriage-motto change request, creating the member on first use.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqChangeMarriageMotto(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqChangeMarriageMotto == null)
		{
			obj.stCSReqChangeMarriageMotto = new CSReqChangeMarriageMotto();
		}
		ret = (obj.stCSReqChangeMarriageMotto.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the couple-skill learn request; a failed load returns at once with the field already set.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqLearnCoupleSkill(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqLearnCoupleSkill == null)
		{
			obj.stCSReqLearnCoupleSkill = new CSReqLearnCoupleSkill();
		}
		ret = (obj.stCSReqLearnCoupleSkill.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the couple common-info request into obj.stCSReqCoupleCommonInfo, a different field from
/// the notify loaded above.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqCoupleCommonInfo(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqCoupleCommonInfo == null)
		{
			obj.stCSReqCoupleCommonInfo = new CSReqCoupleCommonInfo();
		}
		ret = (obj.stCSReqCoupleCommonInfo.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the wedding activity info request, reusing any existing object.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqWeddingActInfo(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqWeddingActInfo == null)
		{
			obj.stCSReqWeddingActInfo = new CSReqWeddingActInfo();
		}
		ret = (obj.stCSReqWeddingActInfo.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the wedding activity info notify into its own field.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyWeddingActInfo(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyWeddingActInfo == null)
		{
			obj.stCSNotifyWeddingActInfo = new CSNotifyWeddingActInfo();
		}
		ret = (obj.stCSNotifyWeddingActInfo.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the wedding activity cancel request into obj.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqCancelWeddingAct(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqCancelWeddingAct == null)
		{
			obj.stCSReqCancelWeddingAct = new CSReqCancelWeddingAct();
		}
		ret = (obj.stCSReqCancelWeddingAct.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the wedding activity cancel notify; the member's error code is returned unchanged.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyCancelWeddingAct(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyCancelWeddingAct == null)
		{
			obj.stCSNotifyCancelWeddingAct = new CSNotifyCancelWeddingAct();
		}
		ret = (obj.stCSNotifyCancelWeddingAct.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the wedding activity open request, allocating when the field is null.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqOpenWeddingAct(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqOpenWeddingAct == null)
		{
			obj.stCSReqOpenWeddingAct = new CSReqOpenWeddingAct();
		}
		ret = (obj.stCSReqOpenWeddingAct.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the wedding activity open response into a field separate from the request's.
/// </summary>
private static	TdrError.ErrorType	load_stCSResOpenWeddingAct(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResOpenWeddingAct == null)
		{
			obj.stCSResOpenWeddingAct = new CSResOpenWeddingAct();
		}
		ret = (obj.stCSResOpenWeddingAct.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the Xiyan guest-invite request into obj.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqInviteXiyanGuest(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqInviteXiyanGuest == null)
		{
			obj.stCSReqInviteXiyanGuest = new CSReqInviteXiyanGuest();
		}
		ret = (obj.stCSReqInviteXiyanGuest.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the guest Xiyan-enter request, creating the object on first use.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqGuestEnterXiyan(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGuestEnterXiyan == null)
		{
			obj.stCSReqGuestEnterXiyan = new CSReqGuestEnterXiyan();
		}
		ret = (obj.stCSReqGuestEnterXiyan.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the Xiyan brief-info notify; an existing instance is filled in place.
/// </summary>
private static	TdrError.ErrorType	load_stCSNotifyXiyanBriefInfo(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyXiyanBriefInfo == null)
		{
			obj.stCSNotifyXiyanBriefInfo = new CSNotifyXiyanBriefInfo();
		}
		ret = (obj.stCSNotifyXiyanBriefInfo.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the guest cash-gift request into obj.stCSReqGuestGiveCashGift.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqGuestGiveCashGift(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGuestGiveCashGift == null)
		{
			obj.stCSReqGuestGiveCashGift = new CSReqGuestGiveCashGift();
		}
		ret = (obj.stCSReqGuestGiveCashGift.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the guest cash-gift response; its field stays set even when the load reports an error.
/// </summary>
private static	TdrError.ErrorType	load_stCSResGuestGiveCashGift(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResGuestGiveCashGift == null)
		{
			obj.stCSResGuestGiveCashGift = new CSResGuestGiveCashGift();
		}
		ret = (obj.stCSResGuestGiveCashGift.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the host Baitang request, allocating only when the field is missing.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqHostBaitang(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqHostBaitang == null)
		{
			obj.stCSReqHostBaitang = new CSReqHostBaitang();
		}
		ret = (obj.stCSReqHostBaitang.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the host Yinjiu request into obj, returning the member's result.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqHostYinjiu(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqHostYinjiu == null)
		{
			obj.stCSReqHostYinjiu = new CSReqHostYinjiu();
		}
		ret = (obj.stCSReqHostYinjiu.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
/// <summary>
/// Loads the Xiyan dance request, the last member this group of loaders covers, with the same
/// create-then-load steps as the loaders above.
/// </summary>
private static	TdrError.ErrorType	load_stCSReqXiyanDance(CSMsgBody obj, ref  TdrReadBuf srcBuf, uint cutVer) {
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqXiyanDance == null)
		{
			obj.stCSReqXiyanDance = new CSReqXiyanDance();
		}
		ret = (obj.stCSReqXiyanDance.load(ref srcBuf, cutVer));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
	return ret;
}
}
}
