/*
 * Reads message payloads from a TDR read buffer into the matching fields of a CSMsgBody, with one
 * private static loader per field. Each loader takes the target body, the buffer by reference and
 * cutVer. It creates its field only while that field is still null, then hands the buffer and
 * cutVer to the field's own load method. It returns that method's error code unchanged. Each
 * loader reads and writes only its own field, and because fields are reused, loading the same body
 * again allocates nothing for payloads it already holds.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Loads the request payload for opening the cash award panel. obj must be non-null,
		/// because its field is read first and a null body would throw before any loading happens.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqOpenCashAwardPanel(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This starting value is never returned as it stands, because every path sets ret from
			// load before returning.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			// A null field means this payload has never been loaded into obj. A non-null field is
 			// reused as is, so the second load into the same body skips allocation and fills the
 			// existing instance.
 			if(obj.stCSReqOpenCashAwardPanel==null)
 			{
			   // The instance is built with the parameterless constructor, and the nested load is
			   // left to fill it.
			   obj.stCSReqOpenCashAwardPanel = new net.CSReqOpenCashAwardPanel();
			}
			// srcBuf is passed by ref, so any change load makes to it through the reference is
			// visible to this method's caller after return.
			ret = obj.stCSReqOpenCashAwardPanel.load(ref srcBuf, cutVer);
		 	// Both this return and the one below give back ret. If load reports an error code, it
		 	// comes out here; if it reports TDR_NO_ERROR, control falls through to the same value
		 	// below.
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the response payload for the cash award panel. cutVer goes to the nested load
		/// untouched, so this method makes no decision based on it.
		/// </summary>
		private static TdrError.ErrorType load_stCSRspOpenCashAwardPanel(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSRspOpenCashAwardPanel==null)
 			{
			   // The field is assigned before load runs. If load fails, the field still stays
			   // non-null, and the next call reuses this instance rather than a fresh one.
			   obj.stCSRspOpenCashAwardPanel = new net.CSRspOpenCashAwardPanel();
			}
			ret = obj.stCSRspOpenCashAwardPanel.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the request payload for getting the cash award. Only the stCSReqGetCashAward field
		/// of obj is touched, and every other field keeps what it held.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetCashAward(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReqGetCashAward==null)
 			{
			   obj.stCSReqGetCashAward = new net.CSReqGetCashAward();
			}
			ret = obj.stCSReqGetCashAward.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Response counterpart of the loader above. Any error from load is passed straight back,
		/// with no translation and no logging here.
		/// </summary>
		private static TdrError.ErrorType load_stCSRspGetCashAward(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSRspGetCashAward==null)
 			{
			   obj.stCSRspGetCashAward = new net.CSRspGetCashAward();
			}
			// There is no try/catch, so an exception thrown by load reaches the caller, and the
			// field stays assigned.
			ret = obj.stCSRspGetCashAward.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the shop open-state notification payload. Like every loader here it is private
		/// static, so only code inside CSMsgBody can call it.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyQBTicketShopOpenStat(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSNotifyQBTicketShopOpenStat==null)
 			{
			   obj.stCSNotifyQBTicketShopOpenStat = new net.CSNotifyQBTicketShopOpenStat();
			}
			// The field's previous contents are neither cleared nor copied before this call, so
			// what survives a reload depends entirely on load.
			ret = obj.stCSNotifyQBTicketShopOpenStat.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads stCSReqOpenHefuPanel. Being static, the method holds no state of its own;
		/// everything it changes lives in obj or in srcBuf.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqOpenHefuPanel(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReqOpenHefuPanel==null)
 			{
			   obj.stCSReqOpenHefuPanel = new net.CSReqOpenHefuPanel();
			}
			ret = obj.stCSReqOpenHefuPanel.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads stCSResOpenHefuPanel. For example, on a fresh body the first call allocates and
		/// loads, and a second call with the same obj loads into that same object.
		/// </summary>
		private static TdrError.ErrorType load_stCSResOpenHefuPanel(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSResOpenHefuPanel==null)
 			{
			   obj.stCSResOpenHefuPanel = new net.CSResOpenHefuPanel();
			}
			ret = obj.stCSResOpenHefuPanel.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads stCSReqGetHefuAward. The only output besides the error code is the field set on
		/// obj, which holds the loaded payload after return.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetHefuAward(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReqGetHefuAward==null)
 			{
			   obj.stCSReqGetHefuAward = new net.CSReqGetHefuAward();
			}
			ret = obj.stCSReqGetHefuAward.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads stCSResGetHefuAward, creating the field on first use. A failed load is reported
		/// only through the returned code, so callers must check it before trusting the field.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetHefuAward(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSResGetHefuAward==null)
 			{
			   obj.stCSResGetHefuAward = new net.CSResGetHefuAward();
			}
			ret = obj.stCSResGetHefuAward.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the request payload for the start fight power award info, using the same null
		/// check, create, then load sequence as every other method here.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqStartFightPowerAwardInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReqStartFightPowerAwardInfo==null)
 			{
			   obj.stCSReqStartFightPowerAwardInfo = new net.CSReqStartFightPowerAwardInfo();
			}
			ret = obj.stCSReqStartFightPowerAwardInfo.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the matching response payload. cutVer is forwarded unchanged, so any difference in
		/// what gets read for a given value comes from the nested load.
		/// </summary>
		private static TdrError.ErrorType load_stCSResStartFightPowerAwardInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSResStartFightPowerAwardInfo==null)
 			{
			   obj.stCSResStartFightPowerAwardInfo = new net.CSResStartFightPowerAwardInfo();
			}
			// srcBuf is handed on by ref, not copied into a local first, so the nested load works
			// on the caller's own buffer variable.
			ret = obj.stCSResStartFightPowerAwardInfo.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the request payload for getting the start fight power award. obj must not be null;
		/// nothing here guards against that.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetStartFightPowerAward(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReqGetStartFightPowerAward==null)
 			{
			   obj.stCSReqGetStartFightPowerAward = new net.CSReqGetStartFightPowerAward();
			}
			ret = obj.stCSReqGetStartFightPowerAward.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the response to the start fight power award claim. Its result always equals
		/// whatever load returned.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetStartFightPowerAward(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSResGetStartFightPowerAward==null)
 			{
			   obj.stCSResGetStartFightPowerAward = new net.CSResGetStartFightPowerAward();
			}
			ret = obj.stCSResGetStartFightPowerAward.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the function guide notification payload into stCSNotifyFuncGuideInfo, creating
		/// that object only if it is absent.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyFuncGuideInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSNotifyFuncGuideInfo==null)
 			{
			   obj.stCSNotifyFuncGuideInfo = new net.CSNotifyFuncGuideInfo();
			}
			ret = obj.stCSNotifyFuncGuideInfo.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the function guide confirmation request. Every other payload field of obj stays
		/// exactly as it was.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqFuncGuideConfirm(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReqFuncGuideConfirm==null)
 			{
			   obj.stCSReqFuncGuideConfirm = new net.CSReqFuncGuideConfirm();
			}
			ret = obj.stCSReqFuncGuideConfirm.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the function guide confirmation response. If load fails, the field keeps the
		/// partly loaded instance, because it was assigned beforehand.
		/// </summary>
		private static TdrError.ErrorType load_stCSResFuncGuideConfirm(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSResFuncGuideConfirm==null)
 			{
			   obj.stCSResFuncGuideConfirm = new net.CSResFuncGuideConfirm();
			}
			ret = obj.stCSResFuncGuideConfirm.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the fight power upgrade info request. The method allocates at most one object per
		/// call, and none at all when the field is already set.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqFightPowerUpgradeInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReqFightPowerUpgradeInfo==null)
 			{
			   obj.stCSReqFightPowerUpgradeInfo = new net.CSReqFightPowerUpgradeInfo();
			}
			ret = obj.stCSReqFightPowerUpgradeInfo.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the fight power upgrade info response. Because the code is passed straight
		/// through, TDR_NO_ERROR here means only that the nested load reported success.
		/// </summary>
		private static TdrError.ErrorType load_stCSResFightPowerUpgradeInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSResFightPowerUpgradeInfo==null)
 			{
			   obj.stCSResFightPowerUpgradeInfo = new net.CSResFightPowerUpgradeInfo();
			}
			ret = obj.stCSResFightPowerUpgradeInfo.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the request to get the fight power upgrade award, following the shared lazy create
		/// then load sequence.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetFightPowerUpgradeAward(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReqGetFightPowerUpgradeAward==null)
 			{
			   obj.stCSReqGetFightPowerUpgradeAward = new net.CSReqGetFightPowerUpgradeAward();
			}
			ret = obj.stCSReqGetFightPowerUpgradeAward.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the fight power upgrade award response. As with the other loaders, no exception
		/// from load is caught here.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetFightPowerUpgradeAward(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSResGetFightPowerUpgradeAward==null)
 			{
			   obj.stCSResGetFightPowerUpgradeAward = new net.CSResGetFightPowerUpgradeAward();
			}
			ret = obj.stCSResGetFightPowerUpgradeAward.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the request for adding a guide record. This payload is reused across loads into
		/// the same obj instead of being replaced.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqAddGuideRecord(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReqAddGuideRecord==null)
 			{
			   obj.stCSReqAddGuideRecord = new net.CSReqAddGuideRecord();
			}
			ret = obj.stCSReqAddGuideRecord.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the response for adding a guide record. The error code from load is this method's
		/// whole result.
		/// </summary>
		private static TdrError.ErrorType load_stCSResAddGuideRecord(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSResAddGuideRecord==null)
 			{
			   obj.stCSResAddGuideRecord = new net.CSResAddGuideRecord();
			}
			ret = obj.stCSResAddGuideRecord.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the request for getting the guide record. A null obj would fail at the field
		/// check, before srcBuf is touched.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetGuideRecord(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReqGetGuideRecord==null)
 			{
			   obj.stCSReqGetGuideRecord = new net.CSReqGetGuideRecord();
			}
			ret = obj.stCSReqGetGuideRecord.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the response for the guide record. The field is created on demand, so a body that
		/// never receives this payload never allocates it.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetGuideRecord(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSResGetGuideRecord==null)
 			{
			   obj.stCSResGetGuideRecord = new net.CSResGetGuideRecord();
			}
			ret = obj.stCSResGetGuideRecord.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the social request for related rank info into stCSSnsGetRelaRankInfoReq, following
		/// the shared sequence.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsGetRelaRankInfoReq(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsGetRelaRankInfoReq==null)
 			{
			   obj.stCSSnsGetRelaRankInfoReq = new net.CSSnsGetRelaRankInfoReq();
			}
			ret = obj.stCSSnsGetRelaRankInfoReq.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the social response for related rank info. cutVer travels unchanged into the
		/// nested load.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsGetRelaRankInfoRes(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsGetRelaRankInfoRes==null)
 			{
			   obj.stCSSnsGetRelaRankInfoRes = new net.CSSnsGetRelaRankInfoRes();
			}
			ret = obj.stCSSnsGetRelaRankInfoRes.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the social send-gift request. This loader touches only this one field of obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsSendGiftReq(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsSendGiftReq==null)
 			{
			   obj.stCSSnsSendGiftReq = new net.CSSnsSendGiftReq();
			}
			ret = obj.stCSSnsSendGiftReq.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the notification that lists all received gifts, reusing any existing instance in
		/// obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsNotifyReceiveAllGiftInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsNotifyReceiveAllGiftInfo==null)
 			{
			   obj.stCSSnsNotifyReceiveAllGiftInfo = new net.CSSnsNotifyReceiveAllGiftInfo();
			}
			ret = obj.stCSSnsNotifyReceiveAllGiftInfo.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the social get-gift request. The returned code is the nested load's code,
		/// unchanged.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsGetGiftReq(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsGetGiftReq==null)
 			{
			   obj.stCSSnsGetGiftReq = new net.CSSnsGetGiftReq();
			}
			ret = obj.stCSSnsGetGiftReq.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the notification for a single received gift. The field is assigned before load, so
		/// it is non-null afterwards whatever the result.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsNotifyReceiveOneGiftInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsNotifyReceiveOneGiftInfo==null)
 			{
			   obj.stCSSnsNotifyReceiveOneGiftInfo = new net.CSSnsNotifyReceiveOneGiftInfo();
			}
			ret = obj.stCSSnsNotifyReceiveOneGiftInfo.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the notification that lists all sent gifts. srcBuf is passed by ref into the
		/// nested load.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsNotifySendAllGiftInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsNotifySendAllGiftInfo==null)
 			{
			   obj.stCSSnsNotifySendAllGiftInfo = new net.CSSnsNotifySendAllGiftInfo();
			}
			ret = obj.stCSSnsNotifySendAllGiftInfo.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the notification for a single sent gift. The method neither validates nor inspects
		/// the loaded contents.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsNotifySendOneGiftInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsNotifySendOneGiftInfo==null)
 			{
			   obj.stCSSnsNotifySendOneGiftInfo = new net.CSSnsNotifySendOneGiftInfo();
			}
			ret = obj.stCSSnsNotifySendOneGiftInfo.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the social notification payload held in stCSSnsNotifyQQVipInfo. It creates the
		/// field on first use and otherwise reuses it.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsNotifyQQVipInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsNotifyQQVipInfo==null)
 			{
			   obj.stCSSnsNotifyQQVipInfo = new net.CSSnsNotifyQQVipInfo();
			}
			ret = obj.stCSSnsNotifyQQVipInfo.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the social notification payload held in stCSSnsNotifyGameCenterInfo. Errors from
		/// load pass straight back to the caller.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsNotifyGameCenterInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsNotifyGameCenterInfo==null)
 			{
			   obj.stCSSnsNotifyGameCenterInfo = new net.CSSnsNotifyGameCenterInfo();
			}
			ret = obj.stCSSnsNotifyGameCenterInfo.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the notification about the join award. obj must be non-null.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsNotifyJoinVipAwardInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsNotifyJoinVipAwardInfo==null)
 			{
			   obj.stCSSnsNotifyJoinVipAwardInfo = new net.CSSnsNotifyJoinVipAwardInfo();
			}
			ret = obj.stCSSnsNotifyJoinVipAwardInfo.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the request to get the join award, following the same create-if-null then load
		/// sequence.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsReqGetJoinVipAward(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsReqGetJoinVipAward==null)
 			{
			   obj.stCSSnsReqGetJoinVipAward = new net.CSSnsReqGetJoinVipAward();
			}
			ret = obj.stCSSnsReqGetJoinVipAward.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the response for the join award. The result is exactly what the nested load
		/// returned.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsResGetJoinVipAward(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsResGetJoinVipAward==null)
 			{
			   obj.stCSSnsResGetJoinVipAward = new net.CSSnsResGetJoinVipAward();
			}
			ret = obj.stCSSnsResGetJoinVipAward.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the report payload held in stCSReportStartGameCenterFlag. Only this field of obj
		/// changes.
		/// </summary>
		private static TdrError.ErrorType load_stCSReportStartGameCenterFlag(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReportStartGameCenterFlag==null)
 			{
			   obj.stCSReportStartGameCenterFlag = new net.CSReportStartGameCenterFlag();
			}
			ret = obj.stCSReportStartGameCenterFlag.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the dot-marking notification payload held in stCSXinYueNotifyMarkDot. An existing
		/// instance is reused, not replaced.
		/// </summary>
		private static TdrError.ErrorType load_stCSXinYueNotifyMarkDot(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSXinYueNotifyMarkDot==null)
 			{
			   obj.stCSXinYueNotifyMarkDot = new net.CSXinYueNotifyMarkDot();
			}
			ret = obj.stCSXinYueNotifyMarkDot.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the request that reports a click on the dot. Any exception from load propagates,
		/// and the field remains set.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqClickXinYueDot(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReqClickXinYueDot==null)
 			{
			   obj.stCSReqClickXinYueDot = new net.CSReqClickXinYueDot();
			}
			ret = obj.stCSReqClickXinYueDot.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the notification with today's received gift count. cutVer is forwarded unchanged.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsNotifyTodayReceiveGiftCntInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsNotifyTodayReceiveGiftCntInfo==null)
 			{
			   obj.stCSSnsNotifyTodayReceiveGiftCntInfo = new net.CSSnsNotifyTodayReceiveGiftCntInfo();
			}
			ret = obj.stCSSnsNotifyTodayReceiveGiftCntInfo.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the request for the loss friend list, creating the field only when it is null.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsReqGetLossFriendList(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsReqGetLossFriendList==null)
 			{
			   obj.stCSSnsReqGetLossFriendList = new net.CSSnsReqGetLossFriendList();
			}
			ret = obj.stCSSnsReqGetLossFriendList.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the response for the loss friend list. The error code from load is returned as is.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsResGetLossFriendList(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsResGetLossFriendList==null)
 			{
			   obj.stCSSnsResGetLossFriendList = new net.CSSnsResGetLossFriendList();
			}
			ret = obj.stCSSnsResGetLossFriendList.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the request to send a recall invitation. srcBuf is shared by reference with the
		/// caller.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsReqSendRecallInvitation(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsReqSendRecallInvitation==null)
 			{
			   obj.stCSSnsReqSendRecallInvitation = new net.CSSnsReqSendRecallInvitation();
			}
			ret = obj.stCSSnsReqSendRecallInvitation.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the response to the recall invitation. On failure the field stays allocated, so
		/// callers should rely on the returned code, not on whether the field is null.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsResSendRecallInvitation(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsResSendRecallInvitation==null)
 			{
			   obj.stCSSnsResSendRecallInvitation = new net.CSSnsResSendRecallInvitation();
			}
			ret = obj.stCSSnsResSendRecallInvitation.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the request for getting the recall award, using the shared lazy load sequence.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsReqGetRecallAward(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsReqGetRecallAward==null)
 			{
			   obj.stCSSnsReqGetRecallAward = new net.CSSnsReqGetRecallAward();
			}
			ret = obj.stCSSnsReqGetRecallAward.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the response for the recall award. Only stCSSnsResGetRecallAward in obj is
		/// written.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsResGetRecallAward(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsResGetRecallAward==null)
 			{
			   obj.stCSSnsResGetRecallAward = new net.CSSnsResGetRecallAward();
			}
			ret = obj.stCSSnsResGetRecallAward.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the notification for the loss friend info update. A second load into the same obj
		/// fills the same instance.
		/// </summary>
		private static TdrError.ErrorType load_stCSSnsNotifyLossFriendInfoUpdate(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSSnsNotifyLossFriendInfoUpdate==null)
 			{
			   obj.stCSSnsNotifyLossFriendInfoUpdate = new net.CSSnsNotifyLossFriendInfoUpdate();
			}
			ret = obj.stCSSnsNotifyLossFriendInfoUpdate.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the request to open the mall. obj must not be null.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqOpenMall(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReqOpenMall==null)
 			{
			   obj.stCSReqOpenMall = new net.CSReqOpenMall();
			}
			ret = obj.stCSReqOpenMall.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the response to opening the mall, passing load's result straight through.
		/// </summary>
		private static TdrError.ErrorType load_stCSResOpenMall(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSResOpenMall==null)
 			{
			   obj.stCSResOpenMall = new net.CSResOpenMall();
			}
			ret = obj.stCSResOpenMall.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the request for a mall tab page. The field is created only on first use.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetMallTabPage(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReqGetMallTabPage==null)
 			{
			   obj.stCSReqGetMallTabPage = new net.CSReqGetMallTabPage();
			}
			ret = obj.stCSReqGetMallTabPage.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the response for a mall tab page. cutVer goes unchanged to the nested load.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetMallTabPage(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSResGetMallTabPage==null)
 			{
			   obj.stCSResGetMallTabPage = new net.CSResGetMallTabPage();
			}
			ret = obj.stCSResGetMallTabPage.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the mall purchase request. Only this field of obj changes.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqMallBuy(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReqMallBuy==null)
 			{
			   obj.stCSReqMallBuy = new net.CSReqMallBuy();
			}
			ret = obj.stCSReqMallBuy.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the mall purchase response. The field is assigned before load, so it is non-null
		/// after any outcome except an exception thrown by the constructor.
		/// </summary>
		private static TdrError.ErrorType load_stCSResMallBuy(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSResMallBuy==null)
 			{
			   obj.stCSResMallBuy = new net.CSResMallBuy();
			}
			ret = obj.stCSResMallBuy.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Loads the request to open the shop, following the same null check, create, load and
		/// return sequence as the loaders above.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqOpenShop(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 			if(obj.stCSReqOpenShop==null)
 			{
			   obj.stCSReqOpenShop = new net.CSReqOpenShop();
			}
			ret = obj.stCSReqOpenShop.load(ref srcBuf, cutVer);
		 	if( ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
	}
}
