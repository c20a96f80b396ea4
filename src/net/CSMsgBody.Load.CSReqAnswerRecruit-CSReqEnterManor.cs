
/*
 * Reads individual payloads of a CSMsgBody from a TDR read buffer, with one static method per
 * payload field. Each method takes the body, the buffer by reference and a cut version. It makes
 * sure the matching field holds an object, creating one only when the field is null, then lets
 * that object load itself from the buffer and hands its error code straight back. Creation has to
 * come before the load call, because load is invoked on the field's instance. The buffer is the
 * only state shared with the caller, and each call assigns at most the one field it names.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Every loader here has the same shape (CSMsgBody, ref TdrReadBuf, uint) returning
		/// TdrError.ErrorType, so any of them fits one delegate type; being static, it works on
		/// whichever body is passed as obj, and obj must not be null or the field check throws.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqAnswerRecruit(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// ret starts as success and is then overwritten by the nested load, so the value
			// returned is exactly what that load reported.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Lazy creation: a body decoded more than once keeps and reuses the same
			// CSReqAnswerRecruit instance instead of allocating a new one each time.
			if (null == obj.stCSReqAnswerRecruit)
			{
				obj.stCSReqAnswerRecruit = new CSReqAnswerRecruit();
			}
			
			
			// srcBuf is passed on by reference, so whatever the nested load does to the buffer
			// variable is what this method's caller sees afterwards; cutVer passes through
			// untouched for the nested type to interpret.
			ret = obj.stCSReqAnswerRecruit.load(ref srcBuf,cutVer);

			// On failure the code is returned as is, without wrapping, so the caller sees the
			// nested type's own error.
			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Same steps for stCSNotifyJoinFamily. Example: with the field null, a new
		/// CSNotifyJoinFamily is assigned first; if its load returns TDR_NO_ERROR, this method
		/// returns TDR_NO_ERROR too.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyJoinFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyJoinFamily)
			{
				obj.stCSNotifyJoinFamily = new CSNotifyJoinFamily();
			}
			
			
			// If this load fails, the field still holds the new instance, because the assignment
			// above ran before the call.
			ret = obj.stCSNotifyJoinFamily.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Calling this twice on the same body reuses the CSRspGetBuyFundRecord created by the
		/// first call and loads into it again; nothing is cleared in between by this method.
		/// </summary>
		private static TdrError.ErrorType load_stCSRspGetBuyFundRecord(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSRspGetBuyFundRecord)
			{
				obj.stCSRspGetBuyFundRecord = new CSRspGetBuyFundRecord();
			}
			
			
			// Only stCSRspGetBuyFundRecord is assigned here; other payload fields of obj keep
			// whatever they held before.
			ret = obj.stCSRspGetBuyFundRecord.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSNotifyNewApplier(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// This null check is what keeps the instance call below from throwing a
			// NullReferenceException on a body that has never held this payload.
			if (null == obj.stCSNotifyNewApplier)
			{
				obj.stCSNotifyNewApplier = new CSNotifyNewApplier();
			}
			
			
			ret = obj.stCSNotifyNewApplier.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSReqRefreshTaoNiActQuality(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqRefreshTaoNiActQuality)
			{
				obj.stCSReqRefreshTaoNiActQuality = new CSReqRefreshTaoNiActQuality();
			}
			
			
			// The version argument reaches CSReqRefreshTaoNiActQuality.load unchanged; this method
			// never compares or adjusts it itself.
			ret = obj.stCSReqRefreshTaoNiActQuality.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Loads stCSReqAcceptTaoNiTask; the response field stCSRspAcceptTaoNiTask has its own
		/// loader just below, and neither call depends on the other having run.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqAcceptTaoNiTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqAcceptTaoNiTask)
			{
				obj.stCSReqAcceptTaoNiTask = new CSReqAcceptTaoNiTask();
			}
			
			
			ret = obj.stCSReqAcceptTaoNiTask.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSRspAcceptTaoNiTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSRspAcceptTaoNiTask)
			{
				obj.stCSRspAcceptTaoNiTask = new CSRspAcceptTaoNiTask();
			}
			
			
			// A failure here returns before anything else happens, and stCSReqAcceptTaoNiTask, if
			// it was set by an earlier call, stays as it was.
			ret = obj.stCSRspAcceptTaoNiTask.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSReqFamilyActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqFamilyActInfo)
			{
				obj.stCSReqFamilyActInfo = new CSReqFamilyActInfo();
			}
			
			
			ret = obj.stCSReqFamilyActInfo.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Example: if CSResFamilyActInfo.load reports an error, that same code comes back from
		/// this method through the early return; on success, TDR_NO_ERROR comes back through the
		/// final return.
		/// </summary>
		private static TdrError.ErrorType load_stCSResFamilyActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResFamilyActInfo)
			{
				obj.stCSResFamilyActInfo = new CSResFamilyActInfo();
			}
			
			
			ret = obj.stCSResFamilyActInfo.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Request loader for stCSReqSetQunYingAutoStartTime; its response counterpart
		/// stCSResSetQunYingAutoStartTime is handled further down by a separate method.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqSetQunYingAutoStartTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqSetQunYingAutoStartTime)
			{
				obj.stCSReqSetQunYingAutoStartTime = new CSReqSetQunYingAutoStartTime();
			}
			
			
			ret = obj.stCSReqSetQunYingAutoStartTime.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSReqOpenQunYingState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqOpenQunYingState)
			{
				obj.stCSReqOpenQunYingState = new CSReqOpenQunYingState();
			}
			
			
			// obj is the only body written to and srcBuf the only input read, so this loader has
			// no dependence on other fields of the body.
			ret = obj.stCSReqOpenQunYingState.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSReqSetJoinFamilyLevelLimit(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqSetJoinFamilyLevelLimit)
			{
				obj.stCSReqSetJoinFamilyLevelLimit = new CSReqSetJoinFamilyLevelLimit();
			}
			
			
			ret = obj.stCSReqSetJoinFamilyLevelLimit.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Like the others, no reset happens before load, so an existing CSReqClearApplyList is
		/// handed to load in whatever state it was left.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqClearApplyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqClearApplyList)
			{
				obj.stCSReqClearApplyList = new CSReqClearApplyList();
			}
			
			
			ret = obj.stCSReqClearApplyList.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSReqQuickApplyFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqQuickApplyFamily)
			{
				obj.stCSReqQuickApplyFamily = new CSReqQuickApplyFamily();
			}
			
			
			ret = obj.stCSReqQuickApplyFamily.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Response counterpart of the stCSReqSetQunYingAutoStartTime loader; it creates a
		/// CSResSetQunYingAutoStartTime, not the request type.
		/// </summary>
		private static TdrError.ErrorType load_stCSResSetQunYingAutoStartTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResSetQunYingAutoStartTime)
			{
				obj.stCSResSetQunYingAutoStartTime = new CSResSetQunYingAutoStartTime();
			}
			
			
			ret = obj.stCSResSetQunYingAutoStartTime.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Response counterpart of stCSReqOpenQunYingState, using its own field and type so the
		/// request and response payloads never share an instance.
		/// </summary>
		private static TdrError.ErrorType load_stCSResOpenQunYingState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResOpenQunYingState)
			{
				obj.stCSResOpenQunYingState = new CSResOpenQunYingState();
			}
			
			
			ret = obj.stCSResOpenQunYingState.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSReqAssignFamilyTreasury(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqAssignFamilyTreasury)
			{
				obj.stCSReqAssignFamilyTreasury = new CSReqAssignFamilyTreasury();
			}
			
			
			ret = obj.stCSReqAssignFamilyTreasury.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// The caller continues from whatever state the nested load left srcBuf in, whether it
		/// succeeded or not, since the buffer is shared by reference.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqDepositFamilyTreasury(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqDepositFamilyTreasury)
			{
				obj.stCSReqDepositFamilyTreasury = new CSReqDepositFamilyTreasury();
			}
			
			
			ret = obj.stCSReqDepositFamilyTreasury.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Request and response loaders for the treasury details follow; each creates its own
		/// object type on first use and fills only its own field.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetFamilyTreasuryDetails(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetFamilyTreasuryDetails)
			{
				obj.stCSReqGetFamilyTreasuryDetails = new CSReqGetFamilyTreasuryDetails();
			}
			
			
			ret = obj.stCSReqGetFamilyTreasuryDetails.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSRspGetFamilyTreasuryDetails(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSRspGetFamilyTreasuryDetails)
			{
				obj.stCSRspGetFamilyTreasuryDetails = new CSRspGetFamilyTreasuryDetails();
			}
			
			
			ret = obj.stCSRspGetFamilyTreasuryDetails.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSReqGetFamilyResearchedSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetFamilyResearchedSkill)
			{
				obj.stCSReqGetFamilyResearchedSkill = new CSReqGetFamilyResearchedSkill();
			}
			
			
			ret = obj.stCSReqGetFamilyResearchedSkill.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// A notify payload loads the same way as requests and responses; this code makes no
		/// distinction between the three kinds.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyFamilyResearchedSkillList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyFamilyResearchedSkillList)
			{
				obj.stCSNotifyFamilyResearchedSkillList = new CSNotifyFamilyResearchedSkillList();
			}
			
			
			ret = obj.stCSNotifyFamilyResearchedSkillList.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSReqLearnFamilySkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqLearnFamilySkill)
			{
				obj.stCSReqLearnFamilySkill = new CSReqLearnFamilySkill();
			}
			
			
			// The nested load receives the same buffer reference the caller passed, so loaders
			// called in sequence on one buffer read one after another from it.
			ret = obj.stCSReqLearnFamilySkill.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSResLearnFamilySkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResLearnFamilySkill)
			{
				obj.stCSResLearnFamilySkill = new CSResLearnFamilySkill();
			}
			
			
			// Result passes straight through: success from CSResLearnFamilySkill.load yields
			// success here, and any other code is returned unchanged.
			ret = obj.stCSResLearnFamilySkill.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSNotifyLearnFamilyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyLearnFamilyList)
			{
				obj.stCSNotifyLearnFamilyList = new CSNotifyLearnFamilyList();
			}
			
			
			ret = obj.stCSNotifyLearnFamilyList.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Research request and response loaders form a pair like the learn pair above, each
		/// guarding its own field against null before loading.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqResearchFamilySkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqResearchFamilySkill)
			{
				obj.stCSReqResearchFamilySkill = new CSReqResearchFamilySkill();
			}
			
			
			ret = obj.stCSReqResearchFamilySkill.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSResResearchFamilySkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResResearchFamilySkill)
			{
				obj.stCSResResearchFamilySkill = new CSResResearchFamilySkill();
			}
			
			
			ret = obj.stCSResResearchFamilySkill.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Loads stCSNotifyUpdateFamilySkillInfo; an existing instance is loaded into directly, so
		/// the allocation happens at most once per body.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyUpdateFamilySkillInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyUpdateFamilySkillInfo)
			{
				obj.stCSNotifyUpdateFamilySkillInfo = new CSNotifyUpdateFamilySkillInfo();
			}
			
			
			ret = obj.stCSNotifyUpdateFamilySkillInfo.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Report and notify loaders for the SnsGroup payloads; each touches only its own field and
		/// type.
		/// </summary>
		private static TdrError.ErrorType load_stCSReportFamilyGetSnsGroup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReportFamilyGetSnsGroup)
			{
				obj.stCSReportFamilyGetSnsGroup = new CSReportFamilyGetSnsGroup();
			}
			
			
			ret = obj.stCSReportFamilyGetSnsGroup.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSNotifyFamilyGetSnsGroup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyFamilyGetSnsGroup)
			{
				obj.stCSNotifyFamilyGetSnsGroup = new CSNotifyFamilyGetSnsGroup();
			}
			
			
			ret = obj.stCSNotifyFamilyGetSnsGroup.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSReqFamilyQQGroupKey(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqFamilyQQGroupKey)
			{
				obj.stCSReqFamilyQQGroupKey = new CSReqFamilyQQGroupKey();
			}
			
			
			// When adding a new payload loader, the field, the type constructed here and the
			// instance load is called on must all name the same member, as in this one.
			ret = obj.stCSReqFamilyQQGroupKey.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSResFamilyQQGroupKey(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResFamilyQQGroupKey)
			{
				obj.stCSResFamilyQQGroupKey = new CSResFamilyQQGroupKey();
			}
			
			
			ret = obj.stCSResFamilyQQGroupKey.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Request and response loaders for the treasury assign info, following the same null
		/// check, load and return order.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetFamilyTreasuryAssignInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetFamilyTreasuryAssignInfo)
			{
				obj.stCSReqGetFamilyTreasuryAssignInfo = new CSReqGetFamilyTreasuryAssignInfo();
			}
			
			
			ret = obj.stCSReqGetFamilyTreasuryAssignInfo.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSRspGetFamilyTreasuryAssignInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSRspGetFamilyTreasuryAssignInfo)
			{
				obj.stCSRspGetFamilyTreasuryAssignInfo = new CSRspGetFamilyTreasuryAssignInfo();
			}
			
			
			ret = obj.stCSRspGetFamilyTreasuryAssignInfo.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Loads stCSReqGetFamilyTreasuryAssignment; on a failed load the field stays assigned,
		/// because creation comes first.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetFamilyTreasuryAssignment(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetFamilyTreasuryAssignment)
			{
				obj.stCSReqGetFamilyTreasuryAssignment = new CSReqGetFamilyTreasuryAssignment();
			}
			
			
			ret = obj.stCSReqGetFamilyTreasuryAssignment.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSReportFamilySnsGroupDoPrompt(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReportFamilySnsGroupDoPrompt)
			{
				obj.stCSReportFamilySnsGroupDoPrompt = new CSReportFamilySnsGroupDoPrompt();
			}
			
			
			ret = obj.stCSReportFamilySnsGroupDoPrompt.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Loads stCSReportJoinFamilySnsGroup; the code returned is the nested load's code, with no
		/// extra checks added here.
		/// </summary>
		private static TdrError.ErrorType load_stCSReportJoinFamilySnsGroup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReportJoinFamilySnsGroup)
			{
				obj.stCSReportJoinFamilySnsGroup = new CSReportJoinFamilySnsGroup();
			}
			
			
			ret = obj.stCSReportJoinFamilySnsGroup.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Appoint, depose and info loaders for the TaiChg official payloads follow, each
		/// independent of the others.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqAppointTaiChgFamilyOfficial(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqAppointTaiChgFamilyOfficial)
			{
				obj.stCSReqAppointTaiChgFamilyOfficial = new CSReqAppointTaiChgFamilyOfficial();
			}
			
			
			ret = obj.stCSReqAppointTaiChgFamilyOfficial.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSReqDeposeTaiChgFamilyOfficial(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqDeposeTaiChgFamilyOfficial)
			{
				obj.stCSReqDeposeTaiChgFamilyOfficial = new CSReqDeposeTaiChgFamilyOfficial();
			}
			
			
			ret = obj.stCSReqDeposeTaiChgFamilyOfficial.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSReqGetTaiChgFamilyOfficialInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetTaiChgFamilyOfficialInfo)
			{
				obj.stCSReqGetTaiChgFamilyOfficialInfo = new CSReqGetTaiChgFamilyOfficialInfo();
			}
			
			
			ret = obj.stCSReqGetTaiChgFamilyOfficialInfo.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSResGetTaiChgFamilyOfficialInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResGetTaiChgFamilyOfficialInfo)
			{
				obj.stCSResGetTaiChgFamilyOfficialInfo = new CSResGetTaiChgFamilyOfficialInfo();
			}
			
			
			// Example: on a body whose stCSResGetTaiChgFamilyOfficialInfo is already set, no new
			// object is made, and this call simply has the existing one load again from srcBuf.
			ret = obj.stCSResGetTaiChgFamilyOfficialInfo.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Request and response loaders for the merge family list; each keeps its own instance
		/// across repeated decodes of the same body.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetMergeFamilyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetMergeFamilyList)
			{
				obj.stCSReqGetMergeFamilyList = new CSReqGetMergeFamilyList();
			}
			
			
			ret = obj.stCSReqGetMergeFamilyList.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSRspGetMergeFamilyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSRspGetMergeFamilyList)
			{
				obj.stCSRspGetMergeFamilyList = new CSRspGetMergeFamilyList();
			}
			
			
			ret = obj.stCSRspGetMergeFamilyList.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Invite, response and notify loaders for merge invitations follow, all with the same
		/// create-if-null then load sequence.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqInviteMergeFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqInviteMergeFamily)
			{
				obj.stCSReqInviteMergeFamily = new CSReqInviteMergeFamily();
			}
			
			
			ret = obj.stCSReqInviteMergeFamily.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSRspInviteMergeFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSRspInviteMergeFamily)
			{
				obj.stCSRspInviteMergeFamily = new CSRspInviteMergeFamily();
			}
			
			
			ret = obj.stCSRspInviteMergeFamily.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSNotifyInviteMergeFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyInviteMergeFamily)
			{
				obj.stCSNotifyInviteMergeFamily = new CSNotifyInviteMergeFamily();
			}
			
			
			// If obj has never held this payload, stCSNotifyInviteMergeFamily is null until the
			// check above assigns it, so this call always has an instance to run on.
			ret = obj.stCSNotifyInviteMergeFamily.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		private static TdrError.ErrorType load_stCSReqGetInviteMergeFamilyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetInviteMergeFamilyList)
			{
				obj.stCSReqGetInviteMergeFamilyList = new CSReqGetInviteMergeFamilyList();
			}
			
			
			ret = obj.stCSReqGetInviteMergeFamilyList.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Loads the response list for merge invitations; a non-success code is returned before the
		/// method's final return is reached.
		/// </summary>
		private static TdrError.ErrorType load_stCSRspGetInviteMergeFamilyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSRspGetInviteMergeFamilyList)
			{
				obj.stCSRspGetInviteMergeFamilyList = new CSRspGetInviteMergeFamilyList();
			}
			
			
			ret = obj.stCSRspGetInviteMergeFamilyList.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}
		/// <summary>
		/// Loads stCSReqAnswerInviteMergeFamily into obj, allocating CSReqAnswerInviteMergeFamily
		/// only on first use.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqAnswerInviteMergeFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqAnswerInviteMergeFamily)
			{
				obj.stCSReqAnswerInviteMergeFamily = new CSReqAnswerInviteMergeFamily();
			}
			
			
			ret = obj.stCSReqAnswerInviteMergeFamily.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}

		/// <summary>
		/// Request and response loaders for opening the manor, each filling its own field from the
		/// shared buffer.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqOpenManor(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqOpenManor)
			{
				obj.stCSReqOpenManor = new CSReqOpenManor();
			}
			
			
			ret = obj.stCSReqOpenManor.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}

		private static TdrError.ErrorType load_stCSResOpenManor(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResOpenManor)
			{
				obj.stCSResOpenManor = new CSResOpenManor();
			}
			
			
			ret = obj.stCSResOpenManor.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}

		/// <summary>
		/// Loads stCSReqFamilyRankAward; the cut version is forwarded so the nested type decides
		/// what to read for it.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqFamilyRankAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqFamilyRankAward)
			{
				obj.stCSReqFamilyRankAward = new CSReqFamilyRankAward();
			}
			
			
			ret = obj.stCSReqFamilyRankAward.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}

		/// <summary>
		/// Loads stCSReqUnFreezeManor with the same null check, load and pass-through of the error
		/// code.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqUnFreezeManor(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqUnFreezeManor)
			{
				obj.stCSReqUnFreezeManor = new CSReqUnFreezeManor();
			}
			
			
			ret = obj.stCSReqUnFreezeManor.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			return ret;
		}

		/// <summary>
		/// Example: first call on a fresh body creates a CSReqEnterManor, and its load result, say
		/// TDR_NO_ERROR, is returned; a second call on that body skips creation and loads into the
		/// same instance.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqEnterManor(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqEnterManor)
			{
				obj.stCSReqEnterManor = new CSReqEnterManor();
			}
			
			
			ret = obj.stCSReqEnterManor.load(ref srcBuf,cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{

				return ret;

			}
			
			
			// Success path: ret still holds the nested load's TDR_NO_ERROR here.
			return ret;
		}
		



	}
}
