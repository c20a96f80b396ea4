/*
 * Decodes the body of one message kind at a time into a CSMsgBody, for assistant, card-choice,
 * QunYing/Qunying, free-flow, game-target, growth-fund and new-year-fund messages. Every method
 * here takes the body, a read buffer by ref and a cut version. It creates the matching member with
 * its parameterless constructor when that member is null, then hands the buffer and version to the
 * member's own unpack. The nested status is returned unchanged: TDR_NO_ERROR on success, the
 * nested error otherwise. In the shown code each method assigns only its own member of the body,
 * and all of them share one signature.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Fills stCSReqGetOwnAssistantInfo from srcBuf. A member left over from an earlier decode
		/// is reused, not replaced, so only a null member gets a new object.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetOwnAssistantInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetOwnAssistantInfo == null)
			{
				obj.stCSReqGetOwnAssistantInfo = new CSReqGetOwnAssistantInfo();
			}
			errorType = obj.stCSReqGetOwnAssistantInfo.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSNotifyOwnAssistantInfo. The member is assigned before unpack runs, so it
		/// stays non-null even when the nested unpack reports an error, holding whatever that call
		/// left in it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyOwnAssistantInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyOwnAssistantInfo == null)
			{
				obj.stCSNotifyOwnAssistantInfo = new CSNotifyOwnAssistantInfo();
			}
			errorType = obj.stCSNotifyOwnAssistantInfo.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSNotifyUpdateAssistantInfo. cutVer is passed on untouched, so how the version
		/// limits the fields read is decided inside CSNotifyUpdateAssistantInfo.unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyUpdateAssistantInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyUpdateAssistantInfo == null)
			{
				obj.stCSNotifyUpdateAssistantInfo = new CSNotifyUpdateAssistantInfo();
			}
			errorType = obj.stCSNotifyUpdateAssistantInfo.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqCallUpAssistant. srcBuf is passed on by ref, so any change the nested
		/// unpack makes to the buffer variable is seen by this method's caller too.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqCallUpAssistant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCallUpAssistant == null)
			{
				obj.stCSReqCallUpAssistant = new CSReqCallUpAssistant();
			}
			errorType = obj.stCSReqCallUpAssistant.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqReclaimAssistant. obj must be non-null, because its member is read before
		/// anything else happens.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqReclaimAssistant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqReclaimAssistant == null)
			{
				obj.stCSReqReclaimAssistant = new CSReqReclaimAssistant();
			}
			errorType = obj.stCSReqReclaimAssistant.unpack(ref srcBuf, cutVer);
			// Any status other than TDR_NO_ERROR returns here at once. Past this check errorType
			// can only be TDR_NO_ERROR, and the final return passes that value on.
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSOpenAssistantActPanelReq. The value set on the first line is replaced by the
		/// nested result on every path, so the returned status always comes from unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSOpenAssistantActPanelReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSOpenAssistantActPanelReq == null)
			{
				obj.stCSOpenAssistantActPanelReq = new CSOpenAssistantActPanelReq();
			}
			errorType = obj.stCSOpenAssistantActPanelReq.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSOpenAssistantActPanelRes. If two messages of this kind are decoded into one
		/// body, the second reads into the same object the first one created.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSOpenAssistantActPanelRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSOpenAssistantActPanelRes == null)
			{
				obj.stCSOpenAssistantActPanelRes = new CSOpenAssistantActPanelRes();
			}
			errorType = obj.stCSOpenAssistantActPanelRes.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSUpdatePlayerAssistantActData. Example: on a fresh body the member is null,
		/// so a new CSUpdatePlayerAssistantActData is made, and a TDR_NO_ERROR result from its
		/// unpack is returned as is.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSUpdatePlayerAssistantActData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSUpdatePlayerAssistantActData == null)
			{
				obj.stCSUpdatePlayerAssistantActData = new CSUpdatePlayerAssistantActData();
			}
			errorType = obj.stCSUpdatePlayerAssistantActData.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSUpdateAssistantActPanelRedHot. No field of obj other than this one is
		/// assigned here, so the other members keep their values from before the call.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSUpdateAssistantActPanelRedHot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSUpdateAssistantActPanelRedHot == null)
			{
				obj.stCSUpdateAssistantActPanelRedHot = new CSUpdateAssistantActPanelRedHot();
			}
			errorType = obj.stCSUpdateAssistantActPanelRedHot.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSGetAssistantActAwardReq. The status is neither translated nor wrapped, so
		/// the caller gets exactly the TdrError.ErrorType the nested unpack produced.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSGetAssistantActAwardReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSGetAssistantActAwardReq == null)
			{
				obj.stCSGetAssistantActAwardReq = new CSGetAssistantActAwardReq();
			}
			errorType = obj.stCSGetAssistantActAwardReq.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSGetAssistantActAwardRes. Like its neighbours it takes (body, buffer by ref,
		/// cut version), so every decoder here is called the same way.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSGetAssistantActAwardRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSGetAssistantActAwardRes == null)
			{
				obj.stCSGetAssistantActAwardRes = new CSGetAssistantActAwardRes();
			}
			errorType = obj.stCSGetAssistantActAwardRes.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqModifyAssistantHaveSeeFlag. A new object is created only on null, so a
		/// caller that needs a fresh object has to set the member to null first.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqModifyAssistantHaveSeeFlag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqModifyAssistantHaveSeeFlag == null)
			{
				obj.stCSReqModifyAssistantHaveSeeFlag = new CSReqModifyAssistantHaveSeeFlag();
			}
			errorType = obj.stCSReqModifyAssistantHaveSeeFlag.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqModifyAssistantHaveShowActiveFlag and creates it on first use. A failed
		/// decode does not set the member back to null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqModifyAssistantHaveShowActiveFlag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqModifyAssistantHaveShowActiveFlag == null)
			{
				obj.stCSReqModifyAssistantHaveShowActiveFlag = new CSReqModifyAssistantHaveShowActiveFlag();
			}
			errorType = obj.stCSReqModifyAssistantHaveShowActiveFlag.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSChooseAssistantCardReq into its member, which is built with the
		/// parameterless constructor when absent.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSChooseAssistantCardReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSChooseAssistantCardReq == null)
			{
				obj.stCSChooseAssistantCardReq = new CSChooseAssistantCardReq();
			}
			errorType = obj.stCSChooseAssistantCardReq.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSChooseAssistantCardRes. This method reads nothing from srcBuf itself; all
		/// reading is done by CSChooseAssistantCardRes.unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSChooseAssistantCardRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSChooseAssistantCardRes == null)
			{
				obj.stCSChooseAssistantCardRes = new CSChooseAssistantCardRes();
			}
			errorType = obj.stCSChooseAssistantCardRes.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqChooseAssistantCardInfo. Only TDR_NO_ERROR is treated as success here,
		/// and any other value is returned right away.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqChooseAssistantCardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChooseAssistantCardInfo == null)
			{
				obj.stCSReqChooseAssistantCardInfo = new CSReqChooseAssistantCardInfo();
			}
			errorType = obj.stCSReqChooseAssistantCardInfo.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSNotifyChooseAssistantCardInfo. The member object stays reachable only
		/// through obj, because the method returns just the status, not the object.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyChooseAssistantCardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyChooseAssistantCardInfo == null)
			{
				obj.stCSNotifyChooseAssistantCardInfo = new CSNotifyChooseAssistantCardInfo();
			}
			errorType = obj.stCSNotifyChooseAssistantCardInfo.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqQunYingTeamStatus. The first decode into a body costs one allocation, and
		/// later decodes into the same body reuse that object.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqQunYingTeamStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunYingTeamStatus == null)
			{
				obj.stCSReqQunYingTeamStatus = new CSReqQunYingTeamStatus();
			}
			errorType = obj.stCSReqQunYingTeamStatus.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSNotifyQunYingTeamStatus. Example: when the member is already set by a
		/// previous message, no new object is made and unpack writes into that same instance.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyQunYingTeamStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunYingTeamStatus == null)
			{
				obj.stCSNotifyQunYingTeamStatus = new CSNotifyQunYingTeamStatus();
			}
			errorType = obj.stCSNotifyQunYingTeamStatus.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqQunYingConfirm. How many bytes are taken from the buffer is decided by
		/// CSReqQunYingConfirm.unpack, not by this method.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqQunYingConfirm(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunYingConfirm == null)
			{
				obj.stCSReqQunYingConfirm = new CSReqQunYingConfirm();
			}
			errorType = obj.stCSReqQunYingConfirm.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqQunYingSignUp, creating it lazily. Check the returned status before
		/// reading the member's fields.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqQunYingSignUp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunYingSignUp == null)
			{
				obj.stCSReqQunYingSignUp = new CSReqQunYingSignUp();
			}
			errorType = obj.stCSReqQunYingSignUp.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqQunYingActStatus with the same create-if-null step. cutVer is neither
		/// compared nor changed here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqQunYingActStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunYingActStatus == null)
			{
				obj.stCSReqQunYingActStatus = new CSReqQunYingActStatus();
			}
			errorType = obj.stCSReqQunYingActStatus.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSNotifyQunYingActStatus. After an error the member is still attached to obj,
		/// so callers should check the result before relying on its contents.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyQunYingActStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunYingActStatus == null)
			{
				obj.stCSNotifyQunYingActStatus = new CSNotifyQunYingActStatus();
			}
			errorType = obj.stCSNotifyQunYingActStatus.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqQunyingHistoryBattleRecord. From here on several members use the Qunying
		/// spelling, and the code refers to them exactly as they are written.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqQunyingHistoryBattleRecord(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunyingHistoryBattleRecord == null)
			{
				obj.stCSReqQunyingHistoryBattleRecord = new CSReqQunyingHistoryBattleRecord();
			}
			errorType = obj.stCSReqQunyingHistoryBattleRecord.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSResQunyingHistoryBattleRecord. Because the member is reused across calls,
		/// the object's identity stays the same for as long as obj keeps it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResQunyingHistoryBattleRecord(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResQunyingHistoryBattleRecord == null)
			{
				obj.stCSResQunyingHistoryBattleRecord = new CSResQunyingHistoryBattleRecord();
			}
			errorType = obj.stCSResQunyingHistoryBattleRecord.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqGetQunyingWeekRankAward. The status comes straight from
		/// CSReqGetQunyingWeekRankAward.unpack, with nothing added.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetQunyingWeekRankAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetQunyingWeekRankAward == null)
			{
				obj.stCSReqGetQunyingWeekRankAward = new CSReqGetQunyingWeekRankAward();
			}
			errorType = obj.stCSReqGetQunyingWeekRankAward.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSResGetQunyingWeekRankAward. The member is created only when null and then
		/// filled from the same srcBuf the caller passed in.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetQunyingWeekRankAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetQunyingWeekRankAward == null)
			{
				obj.stCSResGetQunyingWeekRankAward = new CSResGetQunyingWeekRankAward();
			}
			errorType = obj.stCSResGetQunyingWeekRankAward.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqGetQunyingYesterdayAward. A null member becomes a new instance before
		/// unpack, so unpack is never called on null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetQunyingYesterdayAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetQunyingYesterdayAward == null)
			{
				obj.stCSReqGetQunyingYesterdayAward = new CSReqGetQunyingYesterdayAward();
			}
			errorType = obj.stCSReqGetQunyingYesterdayAward.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSResGetQunyingYesterdayAward. Example: if the nested unpack fails, that error
		/// code is returned and the half-used member stays in obj.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetQunyingYesterdayAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetQunyingYesterdayAward == null)
			{
				obj.stCSResGetQunyingYesterdayAward = new CSResGetQunyingYesterdayAward();
			}
			errorType = obj.stCSResGetQunyingYesterdayAward.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqQunyingAwardStatus. Both ways out of the method return errorType, so the
		/// result depends only on the nested call.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqQunyingAwardStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunyingAwardStatus == null)
			{
				obj.stCSReqQunyingAwardStatus = new CSReqQunyingAwardStatus();
			}
			errorType = obj.stCSReqQunyingAwardStatus.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSNotifyQunyingAwardStatus and leaves the other members of obj untouched.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyQunyingAwardStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunyingAwardStatus == null)
			{
				obj.stCSNotifyQunyingAwardStatus = new CSNotifyQunyingAwardStatus();
			}
			errorType = obj.stCSNotifyQunyingAwardStatus.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqQunyingBattleLocation. The field is spelled Qunying but holds a
		/// CSReqQunYingBattleLocation, so a rename must match both letter casings.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqQunyingBattleLocation(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunyingBattleLocation == null)
			{
				obj.stCSReqQunyingBattleLocation = new CSReqQunYingBattleLocation();
			}
			errorType = obj.stCSReqQunyingBattleLocation.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		private static TdrError.ErrorType unpack_stCSResQunyingBattleLocation(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResQunyingBattleLocation == null)
			{
				// As with the request, the field stCSResQunyingBattleLocation holds the
				// differently cased type CSResQunYingBattleLocation.
				obj.stCSResQunyingBattleLocation = new CSResQunYingBattleLocation();
			}
			errorType = obj.stCSResQunyingBattleLocation.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSCanBaiQunyingReq. Its member is created on demand and then read through its
		/// own unpack with the caller's cutVer.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSCanBaiQunyingReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSCanBaiQunyingReq == null)
			{
				obj.stCSCanBaiQunyingReq = new CSCanBaiQunyingReq();
			}
			errorType = obj.stCSCanBaiQunyingReq.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqQunyingCanBaiInfo. A body that has already decoded one such message keeps
		/// and refills the same object.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqQunyingCanBaiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunyingCanBaiInfo == null)
			{
				obj.stCSReqQunyingCanBaiInfo = new CSReqQunyingCanBaiInfo();
			}
			errorType = obj.stCSReqQunyingCanBaiInfo.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSNotifyQunyingCanBaiInfo. Errors are not logged or recorded here; the
		/// returned status is the only trace of a failure.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyQunyingCanBaiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunyingCanBaiInfo == null)
			{
				obj.stCSNotifyQunyingCanBaiInfo = new CSNotifyQunyingCanBaiInfo();
			}
			errorType = obj.stCSNotifyQunyingCanBaiInfo.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqQunyingSelfScoreInfo. The only work done here is the null check and the
		/// call on to the member's unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqQunyingSelfScoreInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunyingSelfScoreInfo == null)
			{
				obj.stCSReqQunyingSelfScoreInfo = new CSReqQunyingSelfScoreInfo();
			}
			errorType = obj.stCSReqQunyingSelfScoreInfo.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSResQunyingSelfScoreInfo. A non-null member means only that a decode was
		/// attempted, not that it succeeded.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResQunyingSelfScoreInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResQunyingSelfScoreInfo == null)
			{
				obj.stCSResQunyingSelfScoreInfo = new CSResQunyingSelfScoreInfo();
			}
			errorType = obj.stCSResQunyingSelfScoreInfo.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSNotifyQunYingBattleInfo. The creation step runs before unpack, so unpack
		/// always has an object to fill.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyQunYingBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunYingBattleInfo == null)
			{
				obj.stCSNotifyQunYingBattleInfo = new CSNotifyQunYingBattleInfo();
			}
			errorType = obj.stCSNotifyQunYingBattleInfo.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSNotifyQunYingBattleEnd. The buffer and version go unchanged to
		/// CSNotifyQunYingBattleEnd.unpack, and its status comes back unchanged.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyQunYingBattleEnd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunYingBattleEnd == null)
			{
				obj.stCSNotifyQunYingBattleEnd = new CSNotifyQunYingBattleEnd();
			}
			errorType = obj.stCSNotifyQunYingBattleEnd.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSNotifyQunYingStartCountDown. Repeated decodes into one body overwrite the
		/// same object instead of creating a new one.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyQunYingStartCountDown(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunYingStartCountDown == null)
			{
				obj.stCSNotifyQunYingStartCountDown = new CSNotifyQunYingStartCountDown();
			}
			errorType = obj.stCSNotifyQunYingStartCountDown.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSNotifyQunYingLianZhan. When the member is null, a default-constructed object
		/// is the starting point for unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyQunYingLianZhan(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunYingLianZhan == null)
			{
				obj.stCSNotifyQunYingLianZhan = new CSNotifyQunYingLianZhan();
			}
			errorType = obj.stCSNotifyQunYingLianZhan.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqQunYingTestPlay. A failure status here does not null the member, so a
		/// leftover object is not proof of a good decode.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqQunYingTestPlay(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunYingTestPlay == null)
			{
				obj.stCSReqQunYingTestPlay = new CSReqQunYingTestPlay();
			}
			errorType = obj.stCSReqQunYingTestPlay.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSNotifyQunYingLeaveOption. Nothing about the buffer is checked here; any
		/// shortage shows up only in the nested status.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyQunYingLeaveOption(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQunYingLeaveOption == null)
			{
				obj.stCSNotifyQunYingLeaveOption = new CSNotifyQunYingLeaveOption();
			}
			errorType = obj.stCSNotifyQunYingLeaveOption.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqQunYingLeave. The member is created on first need, and the nested result
		/// is passed through as is.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqQunYingLeave(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQunYingLeave == null)
			{
				obj.stCSReqQunYingLeave = new CSReqQunYingLeave();
			}
			errorType = obj.stCSReqQunYingLeave.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSNotifyDumpmanRevive. Its only effect on obj is through this one member.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyDumpmanRevive(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDumpmanRevive == null)
			{
				obj.stCSNotifyDumpmanRevive = new CSNotifyDumpmanRevive();
			}
			errorType = obj.stCSNotifyDumpmanRevive.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqGetFreeFlow. Example: on a body with no prior value, one CSReqGetFreeFlow
		/// is created and then filled from srcBuf.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetFreeFlow(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetFreeFlow == null)
			{
				obj.stCSReqGetFreeFlow = new CSReqGetFreeFlow();
			}
			errorType = obj.stCSReqGetFreeFlow.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSResGetFreeFlow. A member that already exists is kept, so references to it
		/// held elsewhere see the new contents.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetFreeFlow(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetFreeFlow == null)
			{
				obj.stCSResGetFreeFlow = new CSResGetFreeFlow();
			}
			errorType = obj.stCSResGetFreeFlow.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSNotifyGameTargetInfo. cutVer passes straight through, so version handling
		/// lives in CSNotifyGameTargetInfo.unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyGameTargetInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyGameTargetInfo == null)
			{
				obj.stCSNotifyGameTargetInfo = new CSNotifyGameTargetInfo();
			}
			errorType = obj.stCSNotifyGameTargetInfo.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqGetGameTargetAward. The method returns TDR_NO_ERROR only when the nested
		/// unpack did.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetGameTargetAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetGameTargetAward == null)
			{
				obj.stCSReqGetGameTargetAward = new CSReqGetGameTargetAward();
			}
			errorType = obj.stCSReqGetGameTargetAward.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqBuyGrowthFund. The object is built lazily and then read from the caller's
		/// buffer.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqBuyGrowthFund(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyGrowthFund == null)
			{
				obj.stCSReqBuyGrowthFund = new CSReqBuyGrowthFund();
			}
			errorType = obj.stCSReqBuyGrowthFund.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSResBuyGrowthFund. On error the early return skips nothing else, because no
		/// further step follows the nested call.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResBuyGrowthFund(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBuyGrowthFund == null)
			{
				obj.stCSResBuyGrowthFund = new CSResBuyGrowthFund();
			}
			errorType = obj.stCSResBuyGrowthFund.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqBuyNewYearFund. The create-if-null step and the status passed through are
		/// the same as in every other method here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqBuyNewYearFund(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyNewYearFund == null)
			{
				obj.stCSReqBuyNewYearFund = new CSReqBuyNewYearFund();
			}
			errorType = obj.stCSReqBuyNewYearFund.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Decodes stCSReqPresentNewYearFund. As everywhere in this class, the member is created
		/// when null and the nested status is returned unchanged.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqPresentNewYearFund(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqPresentNewYearFund == null)
			{
				obj.stCSReqPresentNewYearFund = new CSReqPresentNewYearFund();
			}
			errorType = obj.stCSReqPresentNewYearFund.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
	}
}
