/*
 * Decodes single members of a CSMsgBody from a TdrReadBuf, with one static method per member
 * field. Every method takes the same two steps. First it makes sure the member object exists on
 * the passed body, creating a new instance only when the field is null. Then it calls that
 * member's own load with the same buffer and cutVer. The buffer travels by ref down to the nested
 * load, so whatever that load changes in the buffer variable reaches this method's caller, and the
 * nested load's error code is handed back unchanged.
 */
namespace net
{
    public partial class CSMsgBody
    {
		/// <summary>
		/// Fills obj.stCSReqGetBonusInfo from srcBuf. Example: on a body whose field is null, a new
		/// CSReqGetBonusInfo is stored first and then loaded. A second call on the same body loads
		/// into that same instance instead of allocating another one.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetBonusInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			// The null test must come before the load call, because load is an instance method.
			// Without it, a body whose field was never set would throw NullReferenceException at
			// the call below.
			if (null == obj.stCSReqGetBonusInfo)
			{
				obj.stCSReqGetBonusInfo = new CSReqGetBonusInfo();
			}
			
			// srcBuf is passed on by ref, so any change the nested load makes to the buffer
			// variable is visible to this method's caller. cutVer is forwarded without change.
			tdrError = obj.stCSReqGetBonusInfo.load(ref srcBuf, cutVer);
			// Comparing with the literal 0 compiles because 0 converts implicitly to any enum
			// type. Both branches return the same variable, so the caller always gets the nested
			// load's result.
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Same create-then-load steps for stCSRspGetBonusInfo. If the nested load reports an
		/// error, the instance created here stays attached to obj anyway, because nothing removes
		/// it.
		/// </summary>
		private static TdrError.ErrorType load_stCSRspGetBonusInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSRspGetBonusInfo)
			{
				obj.stCSRspGetBonusInfo = new CSRspGetBonusInfo();
			}
			
			tdrError = obj.stCSRspGetBonusInfo.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSReqGetMyBonusInfo. An instance already on obj, for example from an earlier
		/// decode, is loaded into rather than replaced, so other references to it see the object
		/// that gets filled.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetMyBonusInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetMyBonusInfo)
			{
				obj.stCSReqGetMyBonusInfo = new CSReqGetMyBonusInfo();
			}
			
			tdrError = obj.stCSReqGetMyBonusInfo.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSRspGetMyBonusInfo, creating a CSRspGetMyBonusInfo only when the field is null.
		/// </summary>
		private static TdrError.ErrorType load_stCSRspGetMyBonusInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSRspGetMyBonusInfo)
			{
				obj.stCSRspGetMyBonusInfo = new CSRspGetMyBonusInfo();
			}
			
			tdrError = obj.stCSRspGetMyBonusInfo.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Handles stCSReqSendBonusAgain. This method only creates and delegates; what is read from
		/// srcBuf, and how cutVer affects it, is left to CSReqSendBonusAgain.load.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqSendBonusAgain(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqSendBonusAgain)
			{
				obj.stCSReqSendBonusAgain = new CSReqSendBonusAgain();
			}
			
			tdrError = obj.stCSReqSendBonusAgain.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSNotifyBonusConf. The body comes in as the obj parameter instead of through
		/// this, so any CSMsgBody can be filled. obj itself must not be null, or the first field
		/// access throws NullReferenceException.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyBonusConf(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyBonusConf)
			{
				obj.stCSNotifyBonusConf = new CSNotifyBonusConf();
			}
			
			tdrError = obj.stCSNotifyBonusConf.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSNotifyMyBonusNum. The returned code comes straight from
		/// CSNotifyMyBonusNum.load, with no translation or extra checks added here.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyMyBonusNum(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyMyBonusNum)
			{
				obj.stCSNotifyMyBonusNum = new CSNotifyMyBonusNum();
			}
			
			tdrError = obj.stCSNotifyMyBonusNum.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSReqBonusIconShowInfo. The order of steps matters: the field is created before
		/// load so the call has a target, and the load result alone decides the return value.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqBonusIconShowInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqBonusIconShowInfo)
			{
				obj.stCSReqBonusIconShowInfo = new CSReqBonusIconShowInfo();
			}
			
			tdrError = obj.stCSReqBonusIconShowInfo.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSRspBonusIconShowInfo. This method never produces its own error code; it only
		/// passes on the one from CSRspBonusIconShowInfo.load.
		/// </summary>
		private static TdrError.ErrorType load_stCSRspBonusIconShowInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSRspBonusIconShowInfo)
			{
				obj.stCSRspBonusIconShowInfo = new CSRspBonusIconShowInfo();
			}
			
			tdrError = obj.stCSRspBonusIconShowInfo.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSReqUpgradeAssistantLevel into a CSReqUpgradeAssistantLevel, which is created
		/// lazily when the field is null.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqUpgradeAssistantLevel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqUpgradeAssistantLevel)
			{
				obj.stCSReqUpgradeAssistantLevel = new CSReqUpgradeAssistantLevel();
			}
			
			tdrError = obj.stCSReqUpgradeAssistantLevel.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSResUpgradeAssistantLevel, creating a CSResUpgradeAssistantLevel when needed.
		/// The created type must stay assignable to the field for the assignment to compile.
		/// </summary>
		private static TdrError.ErrorType load_stCSResUpgradeAssistantLevel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResUpgradeAssistantLevel)
			{
				obj.stCSResUpgradeAssistantLevel = new CSResUpgradeAssistantLevel();
			}
			
			tdrError = obj.stCSResUpgradeAssistantLevel.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSReqSetFightAssistant. Example: when the field already holds an object, the
		/// null branch is skipped and the existing CSReqSetFightAssistant receives the decoded
		/// data.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqSetFightAssistant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqSetFightAssistant)
			{
				obj.stCSReqSetFightAssistant = new CSReqSetFightAssistant();
			}
			
			tdrError = obj.stCSReqSetFightAssistant.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSResSetFightAssistant with the same lazy creation and the same pass-through of
		/// the error code.
		/// </summary>
		private static TdrError.ErrorType load_stCSResSetFightAssistant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResSetFightAssistant)
			{
				obj.stCSResSetFightAssistant = new CSResSetFightAssistant();
			}
			
			tdrError = obj.stCSResSetFightAssistant.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSReqGetOwnAssistantInfo. A failed load still leaves the newly created
		/// CSReqGetOwnAssistantInfo on obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetOwnAssistantInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetOwnAssistantInfo)
			{
				obj.stCSReqGetOwnAssistantInfo = new CSReqGetOwnAssistantInfo();
			}
			
			tdrError = obj.stCSReqGetOwnAssistantInfo.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSNotifyOwnAssistantInfo. The buffer and cutVer are handed to
		/// CSNotifyOwnAssistantInfo.load exactly as received.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyOwnAssistantInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyOwnAssistantInfo)
			{
				obj.stCSNotifyOwnAssistantInfo = new CSNotifyOwnAssistantInfo();
			}
			
			tdrError = obj.stCSNotifyOwnAssistantInfo.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSNotifyUpdateAssistantInfo, allocating a CSNotifyUpdateAssistantInfo only for a
		/// null field, so repeated decodes into one body allocate at most once here.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyUpdateAssistantInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyUpdateAssistantInfo)
			{
				obj.stCSNotifyUpdateAssistantInfo = new CSNotifyUpdateAssistantInfo();
			}
			
			tdrError = obj.stCSNotifyUpdateAssistantInfo.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSReqCallUpAssistant. The result is whatever CSReqCallUpAssistant.load returns.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqCallUpAssistant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqCallUpAssistant)
			{
				obj.stCSReqCallUpAssistant = new CSReqCallUpAssistant();
			}
			
			tdrError = obj.stCSReqCallUpAssistant.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSReqReclaimAssistant. Creating the object before the load keeps the nested call
		/// from running on a null reference.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqReclaimAssistant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqReclaimAssistant)
			{
				obj.stCSReqReclaimAssistant = new CSReqReclaimAssistant();
			}
			
			tdrError = obj.stCSReqReclaimAssistant.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSOpenAssistantActPanelReq, creating a CSOpenAssistantActPanelReq when the field
		/// is null.
		/// </summary>
		private static TdrError.ErrorType load_stCSOpenAssistantActPanelReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSOpenAssistantActPanelReq)
			{
				obj.stCSOpenAssistantActPanelReq = new CSOpenAssistantActPanelReq();
			}
			
			tdrError = obj.stCSOpenAssistantActPanelReq.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSOpenAssistantActPanelRes. An existing instance is reused, so its state before
		/// the load is whatever CSOpenAssistantActPanelRes.load leaves behind.
		/// </summary>
		private static TdrError.ErrorType load_stCSOpenAssistantActPanelRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSOpenAssistantActPanelRes)
			{
				obj.stCSOpenAssistantActPanelRes = new CSOpenAssistantActPanelRes();
			}
			
			tdrError = obj.stCSOpenAssistantActPanelRes.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSUpdatePlayerAssistantActData. The ref buffer lets the caller continue from the
		/// buffer as the nested load left it.
		/// </summary>
		private static TdrError.ErrorType load_stCSUpdatePlayerAssistantActData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSUpdatePlayerAssistantActData)
			{
				obj.stCSUpdatePlayerAssistantActData = new CSUpdatePlayerAssistantActData();
			}
			
			tdrError = obj.stCSUpdatePlayerAssistantActData.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSUpdateAssistantActPanelRedHot, creating the object only when the field is null
		/// and then delegating to its load.
		/// </summary>
		private static TdrError.ErrorType load_stCSUpdateAssistantActPanelRedHot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSUpdateAssistantActPanelRedHot)
			{
				obj.stCSUpdateAssistantActPanelRedHot = new CSUpdateAssistantActPanelRedHot();
			}
			
			tdrError = obj.stCSUpdateAssistantActPanelRedHot.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSGetAssistantActAwardReq. The error code from CSGetAssistantActAwardReq.load is
		/// returned unchanged.
		/// </summary>
		private static TdrError.ErrorType load_stCSGetAssistantActAwardReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSGetAssistantActAwardReq)
			{
				obj.stCSGetAssistantActAwardReq = new CSGetAssistantActAwardReq();
			}
			
			tdrError = obj.stCSGetAssistantActAwardReq.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSGetAssistantActAwardRes in the same create-if-null, then load, order.
		/// </summary>
		private static TdrError.ErrorType load_stCSGetAssistantActAwardRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSGetAssistantActAwardRes)
			{
				obj.stCSGetAssistantActAwardRes = new CSGetAssistantActAwardRes();
			}
			
			tdrError = obj.stCSGetAssistantActAwardRes.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSReqModifyAssistantHaveSeeFlag. A body that already carries this member is
		/// filled in place, without a new allocation.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqModifyAssistantHaveSeeFlag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqModifyAssistantHaveSeeFlag)
			{
				obj.stCSReqModifyAssistantHaveSeeFlag = new CSReqModifyAssistantHaveSeeFlag();
			}
			
			tdrError = obj.stCSReqModifyAssistantHaveSeeFlag.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSReqModifyAssistantHaveShowActiveFlag. cutVer passes through unchanged, so any
		/// version-dependent reading is handled inside the nested load.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqModifyAssistantHaveShowActiveFlag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqModifyAssistantHaveShowActiveFlag)
			{
				obj.stCSReqModifyAssistantHaveShowActiveFlag = new CSReqModifyAssistantHaveShowActiveFlag();
			}
			
			tdrError = obj.stCSReqModifyAssistantHaveShowActiveFlag.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSChooseAssistantCardReq into a lazily created CSChooseAssistantCardReq.
		/// </summary>
		private static TdrError.ErrorType load_stCSChooseAssistantCardReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSChooseAssistantCardReq)
			{
				obj.stCSChooseAssistantCardReq = new CSChooseAssistantCardReq();
			}
			
			tdrError = obj.stCSChooseAssistantCardReq.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSChooseAssistantCardRes. If the load fails, the error goes back to the caller
		/// and the created object stays on obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSChooseAssistantCardRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSChooseAssistantCardRes)
			{
				obj.stCSChooseAssistantCardRes = new CSChooseAssistantCardRes();
			}
			
			tdrError = obj.stCSChooseAssistantCardRes.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSReqChooseAssistantCardInfo, following the same two steps as every other method
		/// in this file.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqChooseAssistantCardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqChooseAssistantCardInfo)
			{
				obj.stCSReqChooseAssistantCardInfo = new CSReqChooseAssistantCardInfo();
			}
			
			tdrError = obj.stCSReqChooseAssistantCardInfo.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSNotifyChooseAssistantCardInfo. Only a null field causes an allocation;
		/// otherwise the existing object is loaded.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyChooseAssistantCardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyChooseAssistantCardInfo)
			{
				obj.stCSNotifyChooseAssistantCardInfo = new CSNotifyChooseAssistantCardInfo();
			}
			
			tdrError = obj.stCSNotifyChooseAssistantCardInfo.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSReqQunYingTeamStatus, creating a CSReqQunYingTeamStatus when needed.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqQunYingTeamStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqQunYingTeamStatus)
			{
				obj.stCSReqQunYingTeamStatus = new CSReqQunYingTeamStatus();
			}
			
			tdrError = obj.stCSReqQunYingTeamStatus.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSNotifyQunYingTeamStatus. The returned code is exactly the one
		/// CSNotifyQunYingTeamStatus.load gave.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyQunYingTeamStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyQunYingTeamStatus)
			{
				obj.stCSNotifyQunYingTeamStatus = new CSNotifyQunYingTeamStatus();
			}
			
			tdrError = obj.stCSNotifyQunYingTeamStatus.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSReqQunYingConfirm. obj must be non-null; the field itself may be null and is
		/// created here.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqQunYingConfirm(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqQunYingConfirm)
			{
				obj.stCSReqQunYingConfirm = new CSReqQunYingConfirm();
			}
			
			tdrError = obj.stCSReqQunYingConfirm.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSReqQunYingSignUp with a lazily created CSReqQunYingSignUp, passing srcBuf by
		/// ref.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqQunYingSignUp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqQunYingSignUp)
			{
				obj.stCSReqQunYingSignUp = new CSReqQunYingSignUp();
			}
			
			tdrError = obj.stCSReqQunYingSignUp.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSReqQunYingActStatus. Like every method in this file, it adds no checks of its
		/// own beyond the null test on the field.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqQunYingActStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqQunYingActStatus)
			{
				obj.stCSReqQunYingActStatus = new CSReqQunYingActStatus();
			}
			
			tdrError = obj.stCSReqQunYingActStatus.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSNotifyQunYingActStatus, reusing any instance already present on the body.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyQunYingActStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyQunYingActStatus)
			{
				obj.stCSNotifyQunYingActStatus = new CSNotifyQunYingActStatus();
			}
			
			tdrError = obj.stCSNotifyQunYingActStatus.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSReqQunyingHistoryBattleRecord. The field and type names spell Qunying with a
		/// lowercase y, unlike the QunYing methods above, and must be matched exactly.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqQunyingHistoryBattleRecord(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqQunyingHistoryBattleRecord)
			{
				obj.stCSReqQunyingHistoryBattleRecord = new CSReqQunyingHistoryBattleRecord();
			}
			
			tdrError = obj.stCSReqQunyingHistoryBattleRecord.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSResQunyingHistoryBattleRecord, creating a CSResQunyingHistoryBattleRecord only
		/// when the field is null.
		/// </summary>
		private static TdrError.ErrorType load_stCSResQunyingHistoryBattleRecord(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResQunyingHistoryBattleRecord)
			{
				obj.stCSResQunyingHistoryBattleRecord = new CSResQunyingHistoryBattleRecord();
			}
			
			tdrError = obj.stCSResQunyingHistoryBattleRecord.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}
		
		/// <summary>
		/// Loads stCSReqGetQunyingWeekRankAward and returns the nested load's code.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetQunyingWeekRankAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetQunyingWeekRankAward)
			{
				obj.stCSReqGetQunyingWeekRankAward = new CSReqGetQunyingWeekRankAward();
			}
			
			tdrError = obj.stCSReqGetQunyingWeekRankAward.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSResGetQunyingWeekRankAward. On an error code, the created instance remains
		/// assigned to obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetQunyingWeekRankAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResGetQunyingWeekRankAward)
			{
				obj.stCSResGetQunyingWeekRankAward = new CSResGetQunyingWeekRankAward();
			}
			
			tdrError = obj.stCSResGetQunyingWeekRankAward.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSReqGetQunyingYesterdayAward using the shared create-then-load sequence.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetQunyingYesterdayAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetQunyingYesterdayAward)
			{
				obj.stCSReqGetQunyingYesterdayAward = new CSReqGetQunyingYesterdayAward();
			}
			
			tdrError = obj.stCSReqGetQunyingYesterdayAward.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSResGetQunyingYesterdayAward. srcBuf and cutVer go to the nested load exactly
		/// as received.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetQunyingYesterdayAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResGetQunyingYesterdayAward)
			{
				obj.stCSResGetQunyingYesterdayAward = new CSResGetQunyingYesterdayAward();
			}
			
			tdrError = obj.stCSResGetQunyingYesterdayAward.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}
		
		/// <summary>
		/// Loads stCSReqQunyingAwardStatus, allocating a CSReqQunyingAwardStatus only for a null
		/// field.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqQunyingAwardStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqQunyingAwardStatus)
			{
				obj.stCSReqQunyingAwardStatus = new CSReqQunyingAwardStatus();
			}
			
			tdrError = obj.stCSReqQunyingAwardStatus.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSNotifyQunyingAwardStatus. The result is the nested load's code, with nothing
		/// added here.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyQunyingAwardStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyQunyingAwardStatus)
			{
				obj.stCSNotifyQunyingAwardStatus = new CSNotifyQunyingAwardStatus();
			}
			
			tdrError = obj.stCSNotifyQunyingAwardStatus.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}
		
		/// <summary>
		/// Loads stCSReqQunyingBattleLocation. The field name uses Qunying, but the type created
		/// below is CSReqQunYingBattleLocation with a capital Y, so a rename must keep the two
		/// compatible.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqQunyingBattleLocation(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqQunyingBattleLocation)
			{
				// The type created here differs in casing from the field name; it is the type
				// whose load is called below.
				obj.stCSReqQunyingBattleLocation = new CSReqQunYingBattleLocation();
			}
			
			tdrError = obj.stCSReqQunyingBattleLocation.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSResQunyingBattleLocation with a CSResQunYingBattleLocation, which has the same
		/// casing difference between field and type as the request method above.
		/// </summary>
		private static TdrError.ErrorType load_stCSResQunyingBattleLocation(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResQunyingBattleLocation)
			{
				// Changing this type requires that it stays assignable to
				// stCSResQunyingBattleLocation and still provides load(ref TdrReadBuf, uint).
				obj.stCSResQunyingBattleLocation = new CSResQunYingBattleLocation();
			}
			
			tdrError = obj.stCSResQunyingBattleLocation.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}
		
		/// <summary>
		/// Loads stCSCanBaiQunyingReq, creating a CSCanBaiQunyingReq when the field is null.
		/// </summary>
		private static TdrError.ErrorType load_stCSCanBaiQunyingReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSCanBaiQunyingReq)
			{
				obj.stCSCanBaiQunyingReq = new CSCanBaiQunyingReq();
			}
			
			tdrError = obj.stCSCanBaiQunyingReq.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}
		
		/// <summary>
		/// Fills stCSReqQunyingCanBaiInfo. An existing instance is loaded in place.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqQunyingCanBaiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqQunyingCanBaiInfo)
			{
				obj.stCSReqQunyingCanBaiInfo = new CSReqQunyingCanBaiInfo();
			}
			
			tdrError = obj.stCSReqQunyingCanBaiInfo.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSNotifyQunyingCanBaiInfo and returns whatever CSNotifyQunyingCanBaiInfo.load
		/// reports.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyQunyingCanBaiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyQunyingCanBaiInfo)
			{
				obj.stCSNotifyQunyingCanBaiInfo = new CSNotifyQunyingCanBaiInfo();
			}
			
			tdrError = obj.stCSNotifyQunyingCanBaiInfo.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}
		
		/// <summary>
		/// Fills stCSReqQunyingSelfScoreInfo through the usual null check followed by the nested
		/// load.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqQunyingSelfScoreInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqQunyingSelfScoreInfo)
			{
				obj.stCSReqQunyingSelfScoreInfo = new CSReqQunyingSelfScoreInfo();
			}
			
			tdrError = obj.stCSReqQunyingSelfScoreInfo.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Loads stCSResQunyingSelfScoreInfo. A failing load still leaves the created object on
		/// obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSResQunyingSelfScoreInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResQunyingSelfScoreInfo)
			{
				obj.stCSResQunyingSelfScoreInfo = new CSResQunyingSelfScoreInfo();
			}
			
			tdrError = obj.stCSResQunyingSelfScoreInfo.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}
		
		/// <summary>
		/// Fills stCSNotifyQunYingBattleInfo, allocating only when the field is null, so repeated
		/// decodes reuse one object.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyQunYingBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyQunYingBattleInfo)
			{
				obj.stCSNotifyQunYingBattleInfo = new CSNotifyQunYingBattleInfo();
			}
			
			tdrError = obj.stCSNotifyQunYingBattleInfo.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}
		
		/// <summary>
		/// Loads stCSNotifyQunYingBattleEnd. The buffer is passed by ref so the caller sees any
		/// change to it.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyQunYingBattleEnd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyQunYingBattleEnd)
			{
				obj.stCSNotifyQunYingBattleEnd = new CSNotifyQunYingBattleEnd();
			}
			
			tdrError = obj.stCSNotifyQunYingBattleEnd.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}

		/// <summary>
		/// Fills stCSNotifyQunYingStartCountDown with a lazily created
		/// CSNotifyQunYingStartCountDown.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyQunYingStartCountDown(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyQunYingStartCountDown)
			{
				obj.stCSNotifyQunYingStartCountDown = new CSNotifyQunYingStartCountDown();
			}
			
			tdrError = obj.stCSNotifyQunYingStartCountDown.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}
		
		/// <summary>
		/// Loads stCSNotifyQunYingLianZhan. Example: when the field is null, a
		/// CSNotifyQunYingLianZhan is created, stored on obj and loaded from srcBuf, and its load's
		/// code is returned.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyQunYingLianZhan(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyQunYingLianZhan)
			{
				obj.stCSNotifyQunYingLianZhan = new CSNotifyQunYingLianZhan();
			}
			
			tdrError = obj.stCSNotifyQunYingLianZhan.load(ref srcBuf, cutVer);
			if (tdrError != 0)
			{
				return tdrError;
			}
			
			return tdrError;
		}
	}
}
