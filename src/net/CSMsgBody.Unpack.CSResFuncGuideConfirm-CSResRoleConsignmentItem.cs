#pragma warning disable 0169
#pragma warning disable 0414
#pragma warning disable 0219


namespace net
{
	public partial class CSMsgBody
	{

		/// <summary>
		/// Fills stCSResFuncGuideConfirm from srcBuf; obj must not be null, since the first field
		/// access would throw a NullReferenceException before any decoding starts.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResFuncGuideConfirm(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This starting value is replaced by the nested unpack result below before it is
			// checked, so it is never what the method returns.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// An instance left by an earlier decode is kept: if the field is already set, that
			// same object is filled again instead of being replaced.
			if (obj.stCSResFuncGuideConfirm == null)
			{
				// Without this allocation the unpack call below would throw a
				// NullReferenceException on a null field.
				obj.stCSResFuncGuideConfirm = new CSResFuncGuideConfirm();
			}
			
			// srcBuf is forwarded by ref, so any change the nested unpack makes to the buffer, or
			// a replacement of it, is seen by the caller. cutVer is passed through untouched, so
			// the nested type decodes against the same version value.
			ret = obj.stCSResFuncGuideConfirm.unpack(ref srcBuf, cutVer);
			// On a non-success code the new or reused object stays attached to obj, so after a
			// failure the field is non-null but may hold only part of its data.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// For example, a nested result of TDR_NO_ERROR reaches here and is returned, while any
			// other code leaves through the early return above with the same value.
			return ret;
		}

		/// <summary>
		/// Same steps as the stCSResFuncGuideConfirm helper, applied to
		/// stCSReqFightPowerUpgradeInfo; the CSMsgBody passed in is changed in place and only the
		/// error code is returned.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqFightPowerUpgradeInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null field here means no earlier decode populated it, so a default instance is
			// created to receive the data.
			if (obj.stCSReqFightPowerUpgradeInfo == null)
			{
				obj.stCSReqFightPowerUpgradeInfo = new CSReqFightPowerUpgradeInfo();
			}
			
			ret = obj.stCSReqFightPowerUpgradeInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSResFightPowerUpgradeInfo; the value returned is exactly the code from
		/// CSResFightPowerUpgradeInfo.unpack, with no translation or logging here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResFightPowerUpgradeInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFightPowerUpgradeInfo == null)
			{
				obj.stCSResFightPowerUpgradeInfo = new CSResFightPowerUpgradeInfo();
			}
			
			// If this call fails, the caller learns of it only through the return value; srcBuf is
			// not rewound here.
			ret = obj.stCSResFightPowerUpgradeInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReqGetFightPowerUpgradeAward; the nested type alone decides what it reads
		/// from srcBuf and what it does with cutVer.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetFightPowerUpgradeAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetFightPowerUpgradeAward == null)
			{
				obj.stCSReqGetFightPowerUpgradeAward = new CSReqGetFightPowerUpgradeAward();
			}
			
			ret = obj.stCSReqGetFightPowerUpgradeAward.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSResGetFightPowerUpgradeAward; calling it twice on the same obj reuses the
		/// first instance, so the second call fills the object the first one created.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetFightPowerUpgradeAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetFightPowerUpgradeAward == null)
			{
				obj.stCSResGetFightPowerUpgradeAward = new CSResGetFightPowerUpgradeAward();
			}
			
			ret = obj.stCSResGetFightPowerUpgradeAward.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReqAddGuideRecord by delegating to its own unpack; no bounds or length
		/// checks are made at this level.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqAddGuideRecord(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAddGuideRecord == null)
			{
				obj.stCSReqAddGuideRecord = new CSReqAddGuideRecord();
			}
			
			ret = obj.stCSReqAddGuideRecord.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSResAddGuideRecord; a decode failure leaves that field assigned, so a null
		/// check on it cannot tell whether decoding succeeded.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResAddGuideRecord(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResAddGuideRecord == null)
			{
				obj.stCSResAddGuideRecord = new CSResAddGuideRecord();
			}
			
			ret = obj.stCSResAddGuideRecord.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReqGetGuideRecord with the shared pattern: allocate when null, forward
		/// srcBuf and cutVer, and pass the TdrError code back.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetGuideRecord(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetGuideRecord == null)
			{
				obj.stCSReqGetGuideRecord = new CSReqGetGuideRecord();
			}
			
			ret = obj.stCSReqGetGuideRecord.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSResGetGuideRecord; this helper assigns only that one field of obj and leaves
		/// every other member of the message body as it was.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetGuideRecord(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetGuideRecord == null)
			{
				obj.stCSResGetGuideRecord = new CSResGetGuideRecord();
			}
			
			ret = obj.stCSResGetGuideRecord.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsGetRelaRankInfoReq; because srcBuf is a ref parameter, the caller must
		/// pass a variable and sees the buffer as the nested unpack left it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsGetRelaRankInfoReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsGetRelaRankInfoReq == null)
			{
				obj.stCSSnsGetRelaRankInfoReq = new CSSnsGetRelaRankInfoReq();
			}
			
			ret = obj.stCSSnsGetRelaRankInfoReq.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsGetRelaRankInfoRes; an existing instance is not cleared here before the
		/// nested unpack runs, so any field it does not overwrite keeps its earlier value.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsGetRelaRankInfoRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsGetRelaRankInfoRes == null)
			{
				obj.stCSSnsGetRelaRankInfoRes = new CSSnsGetRelaRankInfoRes();
			}
			
			ret = obj.stCSSnsGetRelaRankInfoRes.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsSendGiftReq; the method returns only the nested unpack's code and adds no
		/// error value of its own.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsSendGiftReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsSendGiftReq == null)
			{
				obj.stCSSnsSendGiftReq = new CSSnsSendGiftReq();
			}
			
			ret = obj.stCSSnsSendGiftReq.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsNotifyReceiveAllGiftInfo through its own unpack, forwarding cutVer as
		/// received so the outer and nested decoding use one version value.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsNotifyReceiveAllGiftInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifyReceiveAllGiftInfo == null)
			{
				obj.stCSSnsNotifyReceiveAllGiftInfo = new CSSnsNotifyReceiveAllGiftInfo();
			}
			
			ret = obj.stCSSnsNotifyReceiveAllGiftInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsGetGiftReq; like every helper here it is private and static, so it works
		/// only on the obj argument and is reachable only from within CSMsgBody.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsGetGiftReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsGetGiftReq == null)
			{
				obj.stCSSnsGetGiftReq = new CSSnsGetGiftReq();
			}
			
			ret = obj.stCSSnsGetGiftReq.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsNotifyReceiveOneGiftInfo. For example, on a fresh CSMsgBody the field is
		/// null, so one instance is created and filled, and the nested code is returned.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsNotifyReceiveOneGiftInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifyReceiveOneGiftInfo == null)
			{
				obj.stCSSnsNotifyReceiveOneGiftInfo = new CSSnsNotifyReceiveOneGiftInfo();
			}
			
			ret = obj.stCSSnsNotifyReceiveOneGiftInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsNotifySendAllGiftInfo with the create-if-null and delegate steps; a
		/// failing code is returned at once.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsNotifySendAllGiftInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifySendAllGiftInfo == null)
			{
				obj.stCSSnsNotifySendAllGiftInfo = new CSSnsNotifySendAllGiftInfo();
			}
			
			ret = obj.stCSSnsNotifySendAllGiftInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsNotifySendOneGiftInfo; the success path and the failure path both end by
		/// returning the nested unpack's code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsNotifySendOneGiftInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifySendOneGiftInfo == null)
			{
				obj.stCSSnsNotifySendOneGiftInfo = new CSSnsNotifySendOneGiftInfo();
			}
			
			ret = obj.stCSSnsNotifySendOneGiftInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsNotifyQQVipInfo; a new instance comes from the parameterless constructor,
		/// so its state before unpack is whatever that constructor sets.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsNotifyQQVipInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifyQQVipInfo == null)
			{
				obj.stCSSnsNotifyQQVipInfo = new CSSnsNotifyQQVipInfo();
			}
			
			ret = obj.stCSSnsNotifyQQVipInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsNotifyGameCenterInfo by filling that field in place; the buffer is shared
		/// by ref with the nested unpack rather than passed as a copy.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsNotifyGameCenterInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifyGameCenterInfo == null)
			{
				obj.stCSSnsNotifyGameCenterInfo = new CSSnsNotifyGameCenterInfo();
			}
			
			ret = obj.stCSSnsNotifyGameCenterInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsNotifyJoinVipAwardInfo; if the nested unpack throws instead of returning
		/// a code, the exception passes through, since nothing here catches it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsNotifyJoinVipAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifyJoinVipAwardInfo == null)
			{
				obj.stCSSnsNotifyJoinVipAwardInfo = new CSSnsNotifyJoinVipAwardInfo();
			}
			
			ret = obj.stCSSnsNotifyJoinVipAwardInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsReqGetJoinVipAward; a field that is already set is reused, so references
		/// to that object held elsewhere see the newly decoded data.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsReqGetJoinVipAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsReqGetJoinVipAward == null)
			{
				obj.stCSSnsReqGetJoinVipAward = new CSSnsReqGetJoinVipAward();
			}
			
			ret = obj.stCSSnsReqGetJoinVipAward.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsResGetJoinVipAward; obj is changed only by a possible assignment of this
		/// field and by whatever the nested unpack does to that instance.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsResGetJoinVipAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsResGetJoinVipAward == null)
			{
				obj.stCSSnsResGetJoinVipAward = new CSSnsResGetJoinVipAward();
			}
			
			ret = obj.stCSSnsResGetJoinVipAward.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReportStartGameCenterFlag with the same allocate, delegate and return steps;
		/// cutVer reaches the nested type unchanged.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReportStartGameCenterFlag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReportStartGameCenterFlag == null)
			{
				obj.stCSReportStartGameCenterFlag = new CSReportStartGameCenterFlag();
			}
			
			ret = obj.stCSReportStartGameCenterFlag.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSXinYueNotifyMarkDot; after a successful return the field is non-null and
		/// holds what CSXinYueNotifyMarkDot.unpack read.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSXinYueNotifyMarkDot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSXinYueNotifyMarkDot == null)
			{
				obj.stCSXinYueNotifyMarkDot = new CSXinYueNotifyMarkDot();
			}
			
			ret = obj.stCSXinYueNotifyMarkDot.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReqClickXinYueDot; the returned TdrError code is the only failure signal, so
		/// callers must check it before relying on the field.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqClickXinYueDot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqClickXinYueDot == null)
			{
				obj.stCSReqClickXinYueDot = new CSReqClickXinYueDot();
			}
			
			ret = obj.stCSReqClickXinYueDot.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsNotifyTodayReceiveGiftCntInfo; the early return on error and the final
		/// return give the same code, so the caller sees the nested result either way.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsNotifyTodayReceiveGiftCntInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifyTodayReceiveGiftCntInfo == null)
			{
				obj.stCSSnsNotifyTodayReceiveGiftCntInfo = new CSSnsNotifyTodayReceiveGiftCntInfo();
			}
			
			ret = obj.stCSSnsNotifyTodayReceiveGiftCntInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsReqGetLossFriendList, creating the instance on first use and reusing it
		/// on later decodes into the same obj.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsReqGetLossFriendList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsReqGetLossFriendList == null)
			{
				obj.stCSSnsReqGetLossFriendList = new CSSnsReqGetLossFriendList();
			}
			
			ret = obj.stCSSnsReqGetLossFriendList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsResGetLossFriendList; if decoding fails partway, the instance stays on
		/// obj, so reading the field after a non-success code gives partly decoded data.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsResGetLossFriendList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsResGetLossFriendList == null)
			{
				obj.stCSSnsResGetLossFriendList = new CSSnsResGetLossFriendList();
			}
			
			ret = obj.stCSSnsResGetLossFriendList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsReqSendRecallInvitation; obj itself is not returned, so the caller reads
		/// the decoded data from obj.stCSSnsReqSendRecallInvitation.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsReqSendRecallInvitation(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsReqSendRecallInvitation == null)
			{
				obj.stCSSnsReqSendRecallInvitation = new CSSnsReqSendRecallInvitation();
			}
			
			ret = obj.stCSSnsReqSendRecallInvitation.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsResSendRecallInvitation through the shared steps: null check, construct,
		/// nested unpack with srcBuf and cutVer, then return the code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsResSendRecallInvitation(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsResSendRecallInvitation == null)
			{
				obj.stCSSnsResSendRecallInvitation = new CSSnsResSendRecallInvitation();
			}
			
			ret = obj.stCSSnsResSendRecallInvitation.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsReqGetRecallAward; CSMsgBody is a class, so the field assignment made
		/// through obj is visible to the caller.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsReqGetRecallAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsReqGetRecallAward == null)
			{
				obj.stCSSnsReqGetRecallAward = new CSSnsReqGetRecallAward();
			}
			
			ret = obj.stCSSnsReqGetRecallAward.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsResGetRecallAward; it returns exactly the TdrError.ErrorType from the
		/// nested unpack, which is TDR_NO_ERROR on success.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsResGetRecallAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsResGetRecallAward == null)
			{
				obj.stCSSnsResGetRecallAward = new CSSnsResGetRecallAward();
			}
			
			ret = obj.stCSSnsResGetRecallAward.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSSnsNotifyLossFriendInfoUpdate by allocating on null and delegating; a
		/// failing code skips the rest of the method.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSSnsNotifyLossFriendInfoUpdate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifyLossFriendInfoUpdate == null)
			{
				obj.stCSSnsNotifyLossFriendInfoUpdate = new CSSnsNotifyLossFriendInfoUpdate();
			}
			
			ret = obj.stCSSnsNotifyLossFriendInfoUpdate.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReqOpenMall. For example, on a second decode into the same obj the null
		/// check is false, no constructor runs, and unpack refills the existing CSReqOpenMall.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqOpenMall(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOpenMall == null)
			{
				obj.stCSReqOpenMall = new CSReqOpenMall();
			}
			
			ret = obj.stCSReqOpenMall.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSResOpenMall; after return, srcBuf is in whatever state CSResOpenMall.unpack
		/// left it, including after an error.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResOpenMall(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResOpenMall == null)
			{
				obj.stCSResOpenMall = new CSResOpenMall();
			}
			
			ret = obj.stCSResOpenMall.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReqGetMallTabPage with the lazy-create pattern; the nested type reads all of
		/// its own fields.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetMallTabPage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetMallTabPage == null)
			{
				obj.stCSReqGetMallTabPage = new CSReqGetMallTabPage();
			}
			
			ret = obj.stCSReqGetMallTabPage.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSResGetMallTabPage; only this field of obj may be assigned here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetMallTabPage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetMallTabPage == null)
			{
				obj.stCSResGetMallTabPage = new CSResGetMallTabPage();
			}
			
			ret = obj.stCSResGetMallTabPage.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReqMallBuy by delegating to CSReqMallBuy.unpack with the caller's buffer and
		/// cutVer.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqMallBuy(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMallBuy == null)
			{
				obj.stCSReqMallBuy = new CSReqMallBuy();
			}
			
			ret = obj.stCSReqMallBuy.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSResMallBuy; a nested failure is reported by returning that code, and the
		/// partly filled object stays in the field.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResMallBuy(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResMallBuy == null)
			{
				obj.stCSResMallBuy = new CSResMallBuy();
			}
			
			ret = obj.stCSResMallBuy.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReqOpenShop; an instance created on null is stored on obj before unpack
		/// runs, so it stays there whether or not unpack succeeds.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqOpenShop(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOpenShop == null)
			{
				obj.stCSReqOpenShop = new CSReqOpenShop();
			}
			
			ret = obj.stCSReqOpenShop.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSResOpenShop with the same create-if-null and delegate steps as the
		/// stCSResOpenMall helper.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResOpenShop(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResOpenShop == null)
			{
				obj.stCSResOpenShop = new CSResOpenShop();
			}
			
			ret = obj.stCSResOpenShop.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReqGetShopTabPage; cutVer is neither compared nor changed here, only
		/// forwarded.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetShopTabPage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetShopTabPage == null)
			{
				obj.stCSReqGetShopTabPage = new CSReqGetShopTabPage();
			}
			
			ret = obj.stCSReqGetShopTabPage.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSResGetShopTabPage; no value in srcBuf is inspected at this level, and the
		/// nested unpack does all the reading.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetShopTabPage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetShopTabPage == null)
			{
				obj.stCSResGetShopTabPage = new CSResGetShopTabPage();
			}
			
			ret = obj.stCSResGetShopTabPage.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReqShopBuy, reusing any existing instance and returning the nested unpack's
		/// code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqShopBuy(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqShopBuy == null)
			{
				obj.stCSReqShopBuy = new CSReqShopBuy();
			}
			
			ret = obj.stCSReqShopBuy.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSResShopBuy; on success the field holds the decoded object and TDR_NO_ERROR
		/// is returned.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResShopBuy(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResShopBuy == null)
			{
				obj.stCSResShopBuy = new CSResShopBuy();
			}
			
			ret = obj.stCSResShopBuy.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReqGetConsignmentAddInfo with the allocate-then-delegate steps; nothing is
		/// read from srcBuf before the nested call.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetConsignmentAddInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetConsignmentAddInfo == null)
			{
				obj.stCSReqGetConsignmentAddInfo = new CSReqGetConsignmentAddInfo();
			}
			
			ret = obj.stCSReqGetConsignmentAddInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSResGetConsignmentAddInfo; because the buffer is passed by ref, the next
		/// decoding step sees srcBuf as this nested unpack left it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetConsignmentAddInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetConsignmentAddInfo == null)
			{
				obj.stCSResGetConsignmentAddInfo = new CSResGetConsignmentAddInfo();
			}
			
			ret = obj.stCSResGetConsignmentAddInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReqAddConsignmentItem; the result code is passed on as is, with no mapping
		/// to other error values.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqAddConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAddConsignmentItem == null)
			{
				obj.stCSReqAddConsignmentItem = new CSReqAddConsignmentItem();
			}
			
			ret = obj.stCSReqAddConsignmentItem.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSResAddConsignmentItem, creating it on first use so the nested unpack never
		/// runs on a null field.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResAddConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResAddConsignmentItem == null)
			{
				obj.stCSResAddConsignmentItem = new CSResAddConsignmentItem();
			}
			
			ret = obj.stCSResAddConsignmentItem.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReqFilterConsignmentList with the shared steps; a failure ends the method
		/// and returns the nested code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqFilterConsignmentList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFilterConsignmentList == null)
			{
				obj.stCSReqFilterConsignmentList = new CSReqFilterConsignmentList();
			}
			
			ret = obj.stCSReqFilterConsignmentList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSResFilterConsignmentList; repeated decodes into the same obj refill one
		/// instance instead of allocating new ones.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResFilterConsignmentList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFilterConsignmentList == null)
			{
				obj.stCSResFilterConsignmentList = new CSResFilterConsignmentList();
			}
			
			ret = obj.stCSResFilterConsignmentList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReqBuyConsignmentItem; the helper adds no checks of its own beyond the null
		/// test on the field.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqBuyConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyConsignmentItem == null)
			{
				obj.stCSReqBuyConsignmentItem = new CSReqBuyConsignmentItem();
			}
			
			ret = obj.stCSReqBuyConsignmentItem.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSResBuyConsignmentItem, returning whatever code
		/// CSResBuyConsignmentItem.unpack produces.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResBuyConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBuyConsignmentItem == null)
			{
				obj.stCSResBuyConsignmentItem = new CSResBuyConsignmentItem();
			}
			
			ret = obj.stCSResBuyConsignmentItem.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSReqRoleConsignmentItem by creating it if null, then passing srcBuf and
		/// cutVer to the nested unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqRoleConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRoleConsignmentItem == null)
			{
				obj.stCSReqRoleConsignmentItem = new CSReqRoleConsignmentItem();
			}
			
			ret = obj.stCSReqRoleConsignmentItem.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Decodes stCSResRoleConsignmentItem; like the other helpers, it leaves the field set
		/// after either outcome and returns the nested code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResRoleConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResRoleConsignmentItem == null)
			{
				obj.stCSResRoleConsignmentItem = new CSResRoleConsignmentItem();
			}
			
			ret = obj.stCSResRoleConsignmentItem.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

	}

}
