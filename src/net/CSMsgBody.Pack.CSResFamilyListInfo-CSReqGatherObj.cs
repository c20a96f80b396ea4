/*
 * Writes one chosen member of a CSMsgBody into a TDR write buffer. Each private static helper here
 * reads exactly one member field of obj, and if that field is null it returns
 * TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before anything is written. Otherwise it calls that member's
 * own pack with the same buffer and cut version, and returns the member's result unchanged, so the
 * nested type decides success or failure. The helpers share no state beyond the CSMsgBody passed
 * in and the buffer, which travels by ref so the member's writes reach the caller's buffer
 * variable. No helper reads or changes any other field of obj.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Reads only obj.stCSResFamilyListInfo. obj itself must be non-null, because the field is
		/// read with no check on obj, and a null obj would throw instead of returning an error
		/// code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResFamilyListInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null member leaves nothing to serialize, so the helper stops before touching
			// destBuf and reports the null-member error code.
			if (obj.stCSResFamilyListInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// cutVer is forwarded unchanged, so any version cut-off is applied inside the member's
			// own pack. destBuf is passed by ref so the member writes into the caller's buffer
			// variable.
			tdr_ret = obj.stCSResFamilyListInfo.pack(ref destBuf, cutVer);
			// Any result whose integer value is nonzero is handed straight back. A zero result
			// reaches the final return with the same value, so the caller always gets the member's
			// own code.
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Uses the same null check and delegation as the helper above, but on
		/// obj.stCSNotifyCommandState only.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyCommandState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCommandState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// Example: if stCSNotifyCommandState is set and its pack reports an error, this helper
			// returns that same code and does nothing to undo writes the member's pack may already
			// have made.
			tdr_ret = obj.stCSNotifyCommandState.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Serializes obj.stCSReqFamilyCmd. The result is either the null-member code or exactly
		/// what that member's pack returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFamilyCmd(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The null test must come first, because calling pack through a null reference would
			// throw rather than return an error code.
			if (obj.stCSReqFamilyCmd == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSReqFamilyCmd.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Helper for obj.stCSNotifyWarCmd. Callers should test the returned code instead of
		/// assuming output was written, since a null member writes nothing.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyWarCmd(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyWarCmd == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// All buffer writing for this message part happens inside stCSNotifyWarCmd.pack, and
			// this method adds no header or length of its own.
			tdr_ret = obj.stCSNotifyWarCmd.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Delegates to obj.stCSNotifyWarState.pack when that member is set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyWarState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Example: when stCSNotifyWarState is null, the method returns
			// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and the buffer position is whatever the caller
			// left.
			if (obj.stCSNotifyWarState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSNotifyWarState.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSReqCurBattleInfo, following the same check-then-delegate order as its
		/// neighbours.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqCurBattleInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCurBattleInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The same cutVer the caller received goes to the member, so every nested level packs
			// against one shared version value.
			tdr_ret = obj.stCSReqCurBattleInfo.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSResCurBattleInfo. A non-null member is required for any bytes to be
		/// produced.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResCurBattleInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResCurBattleInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSResCurBattleInfo.pack(ref destBuf, cutVer);
			// A failure from the member's pack is returned as is, without being mapped to another
			// error code.
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSResWarCmd and returns either the null-member code or that member's pack
		/// result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResWarCmd(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Only null is rejected here, and a set member is packed whatever its contents,
			// leaving validation to its own pack.
			if (obj.stCSResWarCmd == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSResWarCmd.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSReqWarProgressInfo, using the same order of null check, delegate call and
		/// return of the result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqWarProgressInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqWarProgressInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// Passing destBuf by ref means that after this call the caller sees whatever state the
			// member's pack left in the buffer variable.
			tdr_ret = obj.stCSReqWarProgressInfo.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSResWarProgressInfo. Its own pack decides how much is written.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResWarProgressInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Example: an unset stCSResWarProgressInfo gives TDR_ERR_UNION_SELECTE_FIELD_IS_NULL,
			// while a set one gives whatever its pack returns.
			if (obj.stCSResWarProgressInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSResWarProgressInfo.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSNotifyWarCountDown and reads no other field of obj.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyWarCountDown(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyWarCountDown == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The result of this call is the only value this method can return once the member is
			// known to be non-null.
			tdr_ret = obj.stCSNotifyWarCountDown.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSReqWarChariot with the shared check-then-delegate steps.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqWarChariot(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Returning early on null also keeps this method from ever calling pack on a missing
			// member.
			if (obj.stCSReqWarChariot == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSReqWarChariot.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSNotifyMonsterState. A nonzero code from its pack ends this method at once.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyMonsterState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyMonsterState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSNotifyMonsterState.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSNotifyWarBetInfo. The buffer and version are forwarded exactly as
		/// received.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyWarBetInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyWarBetInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// Any error code stCSNotifyWarBetInfo.pack returns is passed back to the caller of
			// this helper unchanged.
			tdr_ret = obj.stCSNotifyWarBetInfo.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSReqAllWarState if it is set, and otherwise reports the null-member code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqAllWarState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAllWarState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSReqAllWarState.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Reads the field named CSResAllWarState, which, unlike its neighbours, has no st prefix.
		/// Renaming the field means changing both of its uses here.
		/// </summary>
		private static TdrError.ErrorType pack_CSResAllWarState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.CSResAllWarState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// Delegates to CSResAllWarState.pack, whose result becomes this method's result.
			tdr_ret = obj.CSResAllWarState.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSReqGetWarHistory. Null yields the null-member code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetWarHistory(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetWarHistory == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSReqGetWarHistory.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSResGetWarHistory. How its contents are laid out is decided inside its own
		/// pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetWarHistory(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetWarHistory == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// Example: if this pack returns a nonzero code, the first return inside the test fires
			// and that code goes back to the caller.
			tdr_ret = obj.stCSResGetWarHistory.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamInvitePlayerJoinReq using the same null guard as every helper in this
		/// file.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamInvitePlayerJoinReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamInvitePlayerJoinReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamInvitePlayerJoinReq.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamNotifyInviteJoinTeam. No state is kept between calls, so repeated
		/// calls pack the member again each time.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamNotifyInviteJoinTeam(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamNotifyInviteJoinTeam == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamNotifyInviteJoinTeam.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamNotifyLeaderJoinTeamReq and returns its pack result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamNotifyLeaderJoinTeamReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamNotifyLeaderJoinTeamReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The cutVer passed in here is the caller's value, with no adjustment made by this
			// helper.
			tdr_ret = obj.stCSTeamNotifyLeaderJoinTeamReq.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamKickMemberReq. A null member is reported, not skipped silently.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamKickMemberReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamKickMemberReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamKickMemberReq.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamMemberJoinAnswer, checking for null before delegating.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamMemberJoinAnswer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamMemberJoinAnswer == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamMemberJoinAnswer.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamLeaderJoinAnswer. Only this one field of obj is consulted.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamLeaderJoinAnswer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamLeaderJoinAnswer == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamLeaderJoinAnswer.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamTransLeaderReq. The outcome comes wholly from that member's pack or
		/// from the null test.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamTransLeaderReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamTransLeaderReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamTransLeaderReq.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamMemberLeaveTeamReq.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamMemberLeaveTeamReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamMemberLeaveTeamReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamMemberLeaveTeamReq.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamMemberLeaveTeamRes, the response-side counterpart name of the helper
		/// above, with an identical procedure.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamMemberLeaveTeamRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamMemberLeaveTeamRes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamMemberLeaveTeamRes.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamChangeLeaderNotify, returning the null-member code when it is unset.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamChangeLeaderNotify(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamChangeLeaderNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamChangeLeaderNotify.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamAddMemberNotify.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamAddMemberNotify(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamAddMemberNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamAddMemberNotify.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamDelMemberNotify. Its result is returned without translation.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamDelMemberNotify(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamDelMemberNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamDelMemberNotify.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamMemberOfflineNotify.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamMemberOfflineNotify(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamMemberOfflineNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamMemberOfflineNotify.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamMemberOnlineNotify, following the same steps as the offline helper
		/// above.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamMemberOnlineNotify(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamMemberOnlineNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamMemberOnlineNotify.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamGetNearTeamReq.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamGetNearTeamReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamGetNearTeamReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamGetNearTeamReq.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamGetNearTeamRes. Any list or count it holds is written by its own pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamGetNearTeamRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamGetNearTeamRes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamGetNearTeamRes.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamGetNearPlayerReq.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamGetNearPlayerReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamGetNearPlayerReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamGetNearPlayerReq.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamGetNearPlayerRes and returns its pack code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamGetNearPlayerRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamGetNearPlayerRes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamGetNearPlayerRes.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamSettingChangeNotify.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamSettingChangeNotify(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamSettingChangeNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamSettingChangeNotify.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamChangeTeamSettingReq after confirming it is set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamChangeTeamSettingReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamChangeTeamSettingReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamChangeTeamSettingReq.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamJoinAutoTeamPoolReq.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamJoinAutoTeamPoolReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamJoinAutoTeamPoolReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamJoinAutoTeamPoolReq.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamLeaveAutoTeamPoolReq.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamLeaveAutoTeamPoolReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamLeaveAutoTeamPoolReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamLeaveAutoTeamPoolReq.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamReleaseRecruitReq.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamReleaseRecruitReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamReleaseRecruitReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamReleaseRecruitReq.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamCancelRecruitReq.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamCancelRecruitReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamCancelRecruitReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamCancelRecruitReq.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamGetRecruitListReq.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamGetRecruitListReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamGetRecruitListReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamGetRecruitListReq.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamGetRecruitListRes. A null member returns before any write.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamGetRecruitListRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamGetRecruitListRes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamGetRecruitListRes.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamGetTeamInfoReq.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamGetTeamInfoReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamGetTeamInfoReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamGetTeamInfoReq.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamGetTeamInfoRes and passes its result straight back.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamGetTeamInfoRes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamGetTeamInfoRes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamGetTeamInfoRes.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamHpChangeNotify.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamHpChangeNotify(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamHpChangeNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamHpChangeNotify.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamFastJoinTeamReq.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamFastJoinTeamReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamFastJoinTeamReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamFastJoinTeamReq.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamLevelChangeNotify.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamLevelChangeNotify(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamLevelChangeNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamLevelChangeNotify.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamMemberMapChangeNotify.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamMemberMapChangeNotify(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamMemberMapChangeNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamMemberMapChangeNotify.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSTeamMemberNameChangeNotify. Any variable-length data it holds is written
		/// by its own pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSTeamMemberNameChangeNotify(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSTeamMemberNameChangeNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSTeamMemberNameChangeNotify.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSNotifyMonsterDoReady.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyMonsterDoReady(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyMonsterDoReady == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSNotifyMonsterDoReady.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSNotifyMonsterGraduallyDisappear, with the same null guard and delegation.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyMonsterGraduallyDisappear(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyMonsterGraduallyDisappear == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdr_ret = obj.stCSNotifyMonsterGraduallyDisappear.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}

		/// <summary>
		/// Packs obj.stCSReqGatherObj, the last helper here, with the same contract: null yields
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, and otherwise the member's pack result is returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGatherObj(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGatherObj == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// As in every helper above, the buffer goes by ref and cutVer is unchanged, so this
			// write composes with the caller's other writes to the same buffer.
			tdr_ret = obj.stCSReqGatherObj.pack(ref destBuf, cutVer);
			if ((int)tdr_ret != 0)
			{
				return tdr_ret;
			}
			return tdr_ret;
		}
	}//end of class
}
