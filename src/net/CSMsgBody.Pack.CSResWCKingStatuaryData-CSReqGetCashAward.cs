/*
 * Serializes one member of a CSMsgBody into a TdrWriteBuf, with one static helper per member
 * covered here. Each helper takes the message body, the destination buffer by reference and a cut
 * version. If its member field is null it returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; otherwise
 * it passes the buffer and cut version unchanged to that member's own pack method. The TdrError
 * code from the nested pack comes back unaltered, so success is TDR_NO_ERROR and any failure is
 * reported by the member type itself. The helpers share no state beyond the buffer passed in, and
 * none of them calls another.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Packs stCSResWCKingStatuaryData. Because it is static and takes obj explicitly, it reads
		/// the field from the body the caller passes in rather than from an instance, so the caller
		/// decides which body is written.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResWCKingStatuaryData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			// This starting value is never what comes back: the null branch returns its own
			// constant, and the pack call overwrites result before either later return.
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// The null check runs before anything is written. A missing member therefore leaves
			// destBuf as the caller passed it and reports the union error code, instead of
			// throwing a NullReferenceException at the pack call.
			if (obj.stCSResWCKingStatuaryData == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// destBuf is forwarded by ref, so any change the nested pack makes to the buffer
			// variable is visible to the caller, and cutVer is passed through untouched.
			result = obj.stCSResWCKingStatuaryData.pack(ref destBuf, cutVer);
			// This branch and the final return both hand back result. A nested code E comes back
			// as E, and TDR_NO_ERROR comes back as TDR_NO_ERROR; no error value is translated at
			// this level.
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Follows the same null-then-delegate steps for stCSNotifyWCKingStatuaryDrop. With the
		/// field null the result is TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, and
		/// stCSNotifyWCKingStatuaryDrop.pack is never reached.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyWCKingStatuaryDrop(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyWCKingStatuaryDrop == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyWCKingStatuaryDrop.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Writes stCSNoitfyStatuaryImportantItem through its own pack. The field must be assigned
		/// beforehand, because this helper creates no default instance when it is null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNoitfyStatuaryImportantItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNoitfyStatuaryImportantItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNoitfyStatuaryImportantItem.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Delegates to stCSReqDoPlayerLike.pack. Every byte written comes from that type, since
		/// this method writes nothing to destBuf itself.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqDoPlayerLike(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDoPlayerLike == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqDoPlayerLike.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqBettingInfo, a null field yields the union error with no write. A non-null
		/// field yields exactly the code its pack returns, for example TDR_NO_ERROR on success.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqBettingInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBettingInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqBettingInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Packs stCSResBettingInfo using the same cutVer this helper received, so the nested
		/// structure is cut to the same version value.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResBettingInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBettingInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResBettingInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSResDoPlayerLike, a failure inside the nested pack is returned immediately, and
		/// the caller gets that code instead of TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResDoPlayerLike(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDoPlayerLike == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResDoPlayerLike.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Packs stCSLearnBingShuReq. The one precondition checked here is that the field is
		/// non-null; checking its contents is left to its own pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSLearnBingShuReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSLearnBingShuReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSLearnBingShuReq.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSLearnBingShuRes the shape is the same: test the field, call its pack with
		/// destBuf by ref, and return that pack's code as is.
		/// </summary>
		private static TdrError.ErrorType pack_stCSLearnBingShuRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSLearnBingShuRes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSLearnBingShuRes.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// stCSQueryBingShuLearnInfoReq is written only when present. When it is absent, nothing
		/// reaches destBuf and the caller receives the union error code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSQueryBingShuLearnInfoReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSQueryBingShuLearnInfoReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSQueryBingShuLearnInfoReq.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Serializes stCSNotifyLearnBingShuList via its own pack. How any list inside it is
		/// bounded or counted is decided by that type, not here.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyLearnBingShuList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLearnBingShuList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyLearnBingShuList.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSNotifyBenefitButtonRedHint, the returned code is the nested pack's result, or
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL if the field was never assigned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyBenefitButtonRedHint(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBenefitButtonRedHint == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyBenefitButtonRedHint.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Packs stCSNotifyBenefitTabList. Because destBuf is passed by ref, the caller keeps using
		/// the same buffer variable after this returns.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyBenefitTabList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBenefitTabList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyBenefitTabList.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqOpenBenefitPanel, null input stops the helper before any nested call, so it
		/// has no side effect on the buffer.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqOpenBenefitPanel(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOpenBenefitPanel == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqOpenBenefitPanel.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Writes stCSResOpenBenefitPanel. Any error code its pack produces propagates unchanged to
		/// whatever called this helper.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResOpenBenefitPanel(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResOpenBenefitPanel == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResOpenBenefitPanel.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqGetBenefitData, the caller must check the returned code for TDR_NO_ERROR,
		/// since no exception signals a null field here.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetBenefitData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetBenefitData == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqGetBenefitData.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Packs stCSResGetBenefitData with the given cutVer. This layer neither raises nor lowers
		/// that value before handing it on.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetBenefitData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetBenefitData == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResGetBenefitData.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqGetBenefitAward: null returns the union error; otherwise
		/// stCSReqGetBenefitAward.pack decides both the output bytes and the result code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetBenefitAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetBenefitAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqGetBenefitAward.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Serializes stCSResGetBenefitAward. As in every helper here, the early-return check on
		/// result returns the same value the final line would.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetBenefitAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetBenefitAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResGetBenefitAward.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqGoSurvey, the helper reads the field once for the null test and once for the
		/// call, so it must not be cleared between them by other code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGoSurvey(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGoSurvey == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqGoSurvey.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Packs stCSResGoSurvey through its own pack method. A null field is reported as
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL rather than being skipped silently.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGoSurvey(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGoSurvey == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResGoSurvey.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqClickBenefitTab, a successful nested pack makes this helper return
		/// TDR_NO_ERROR, and nothing else is appended afterwards.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqClickBenefitTab(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqClickBenefitTab == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqClickBenefitTab.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Writes stCSNotifyXsgiftExtraInfo. This helper adds no data around the member, so the
		/// output is exactly what that member's pack produces.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyXsgiftExtraInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyXsgiftExtraInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyXsgiftExtraInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSResGetXsgiftAward, the result is either the null-field error or the nested
		/// pack's code; there is no third outcome.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetXsgiftAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetXsgiftAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResGetXsgiftAward.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Packs stCSNotifyXsgiftTabList. The field must already be populated by the caller,
		/// because this method does not fill it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyXsgiftTabList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyXsgiftTabList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyXsgiftTabList.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSNotifyXsgiftAllEntry, the buffer and cut version go straight through, and its
		/// pack's TdrError code is the return value.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyXsgiftAllEntry(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyXsgiftAllEntry == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyXsgiftAllEntry.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Serializes stCSNotifyXsgiftEntryChange. When the field is null, the call to its pack is
		/// skipped entirely and the union error is returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyXsgiftEntryChange(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyXsgiftEntryChange == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyXsgiftEntryChange.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqGetXsgiftAward, the obj argument must itself be non-null, since the first
		/// statement reads obj.stCSReqGetXsgiftAward.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetXsgiftAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetXsgiftAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqGetXsgiftAward.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Packs stCSNotifyBeginnerSigninInfo by delegation. If its pack reports an error, that
		/// exact error is what the caller sees.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyBeginnerSigninInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBeginnerSigninInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyBeginnerSigninInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqBeginnerSigninAward, the null test is the only validation this helper does
		/// before handing the buffer to the member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqBeginnerSigninAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBeginnerSigninAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqBeginnerSigninAward.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Writes stCSResBeginnerSigninAward with the caller's destBuf and cutVer, returning the
		/// nested code without change.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResBeginnerSigninAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBeginnerSigninAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResBeginnerSigninAward.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSNotifyOperationActCtrlInfo, an unassigned field returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and leaves the buffer untouched by this helper.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyOperationActCtrlInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyOperationActCtrlInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyOperationActCtrlInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Packs stCSReqOperationActBriefInfo. The returned TdrError code is the sole signal of
		/// success, since the method has no other output.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqOperationActBriefInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOperationActBriefInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqOperationActBriefInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSResOperationActBriefInfo, the member's pack runs exactly once when the field is
		/// non-null and never when it is null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResOperationActBriefInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResOperationActBriefInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResOperationActBriefInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Serializes stCSReqSetSimpleActAttr. Its pack controls the layout, while this helper only
		/// gates on null and forwards the code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqSetSimpleActAttr(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSetSimpleActAttr == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqSetSimpleActAttr.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSNotifySimpleActAttr, for example, a nested pack returning some error E makes
		/// this helper return E straight away.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifySimpleActAttr(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifySimpleActAttr == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifySimpleActAttr.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Packs stCSNotifyShowBeginnerSignPage. A null field is turned into an error code rather
		/// than into an exception.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyShowBeginnerSignPage(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyShowBeginnerSignPage == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyShowBeginnerSignPage.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqOpenOperationBossActTag, destBuf is shared by reference with the nested pack,
		/// so both act on one buffer variable.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqOpenOperationBossActTag(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOpenOperationBossActTag == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqOpenOperationBossActTag.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Writes stCSResOpenOperationBossActTag, passing cutVer unchanged and returning the nested
		/// result unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResOpenOperationBossActTag(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResOpenOperationBossActTag == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResOpenOperationBossActTag.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqFeedOperationBoss, the field is checked for null before use; a null field
		/// gives the union error and no pack call.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFeedOperationBoss(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFeedOperationBoss == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqFeedOperationBoss.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Packs stCSResFeedOperationBoss. Success is reported as TDR_NO_ERROR only when its own
		/// pack reports it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResFeedOperationBoss(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFeedOperationBoss == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResFeedOperationBoss.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSNotifyBackflowActInfo, the helper adds no bytes of its own; the content written
		/// is wholly that member's serialization.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyBackflowActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBackflowActInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyBackflowActInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Serializes stCSNotifyBackflowActUpdateStatus. A null field gives
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; otherwise the nested code is returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyBackflowActUpdateStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBackflowActUpdateStatus == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyBackflowActUpdateStatus.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqBackflowLevelAct, the caller's cutVer reaches the nested pack as given, and
		/// destBuf is forwarded by ref.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqBackflowLevelAct(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBackflowLevelAct == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqBackflowLevelAct.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Packs stCSNotifyQiTianLeAward. It makes one null check and at most one call to that
		/// member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyQiTianLeAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyQiTianLeAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyQiTianLeAward.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqGetQiTianLeActInfo, an error raised by the nested pack is not retried or
		/// converted; it is returned directly.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetQiTianLeActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetQiTianLeActInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqGetQiTianLeActInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Writes stCSRspGetQiTianLeActInfo through its pack. The field must be non-null, or the
		/// union error code comes back instead.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspGetQiTianLeActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetQiTianLeActInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSRspGetQiTianLeActInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqGetQiTianLeAward, the return value is what the caller inspects to tell a
		/// successful write from a failed or skipped one.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetQiTianLeAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetQiTianLeAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqGetQiTianLeAward.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Packs stCSRspGetQiTianLeAward. With a non-null field, the TdrError code from its pack is
		/// passed through as it is.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspGetQiTianLeAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetQiTianLeAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSRspGetQiTianLeAward.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqGetQiTianLeFinalAward, a null member stops the helper at once with
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetQiTianLeFinalAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetQiTianLeFinalAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqGetQiTianLeFinalAward.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Serializes stCSRspGetQiTianLeFinalAward by delegation, with the buffer by ref and cutVer
		/// unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspGetQiTianLeFinalAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetQiTianLeFinalAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSRspGetQiTianLeFinalAward.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqOpenCashAwardPanel, this method writes nothing itself and relies on that
		/// member's pack for the whole encoding.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqOpenCashAwardPanel(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOpenCashAwardPanel == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqOpenCashAwardPanel.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Packs stCSRspOpenCashAwardPanel. A null field yields the union error, and otherwise the
		/// nested result is returned unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspOpenCashAwardPanel(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspOpenCashAwardPanel == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSRspOpenCashAwardPanel.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// For stCSReqGetCashAward, the same gate applies: a null field returns the union error
		/// before any write, and otherwise its pack's code is returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetCashAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetCashAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqGetCashAward.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
	}
}
