/*
 * Serializes the selected member of the CSMsgBody union for a run of message kinds, one private
 * static helper per member. Each helper receives the body, checks that its own member field is
 * set, and then hands the caller's write buffer and cut version to that member's pack method. The
 * helpers keep no state. The only thing they share with the caller is destBuf, which is passed by
 * ref, so any change a member's pack makes to the caller's buffer variable carries back out. A
 * null member yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before pack is reached, and any error
 * from pack is returned unchanged.
 */
using System;
using TimeStamp = System.Int32;

namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Writes the stCSReqNanmanWorldList member. The result is TDR_NO_ERROR only when that
		/// member is non-null and its own pack succeeds; otherwise the first error met is returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqNanmanWorldList (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			// ret starts as success, so the value that pack reports is what flows to the final
			// return.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Calling pack on a null member would throw, so the null case is checked first and
			// turned into the union's own error code. Nothing is written to destBuf in that case.
			if (obj.stCSReqNanmanWorldList == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// destBuf goes on by ref, so the caller sees whatever the member's pack does to its
			// buffer variable after this helper returns. cutVer is forwarded untouched and is
			// never read here.
			ret = obj.stCSReqNanmanWorldList.pack (ref destBuf, cutVer);
			// A failure from the member stops the helper and is reported as is, without being
			// mapped to another code.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			// By this point ret can only be TDR_NO_ERROR, because every other value has already
			// been returned above.
			return ret;
		}
		/// <summary>
		/// Same null-then-pack sequence, applied to the stCSResNanmanWorldList member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResNanmanWorldList (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// For example, if the body was meant to carry this response but stCSResNanmanWorldList
			// was never assigned, the caller gets TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
			if (obj.stCSResNanmanWorldList == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResNanmanWorldList.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSPlayerDoMusicianReq. The helper adds no bytes of its own before or after the
		/// member's output, so the bytes written come entirely from that member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSPlayerDoMusicianReq (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSPlayerDoMusicianReq == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSPlayerDoMusicianReq.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSPlayerDoTreasureAltarReq, handing cutVer over unchanged. The helper neither
		/// checks nor adjusts that value.
		/// </summary>
		private static TdrError.ErrorType pack_stCSPlayerDoTreasureAltarReq (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSPlayerDoTreasureAltarReq == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The error code from this call is the helper's result on both the failure path and
			// the success path.
			ret = obj.stCSPlayerDoTreasureAltarReq.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSPlayerDoMusicianRes. A null member is reported with the union error rather
		/// than as success, so an empty body is never silently accepted.
		/// </summary>
		private static TdrError.ErrorType pack_stCSPlayerDoMusicianRes (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSPlayerDoMusicianRes == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSPlayerDoMusicianRes.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSPlayerDoTreasureAltarRes by passing straight through to the member's pack once
		/// the null test has passed.
		/// </summary>
		private static TdrError.ErrorType pack_stCSPlayerDoTreasureAltarRes (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSPlayerDoTreasureAltarRes == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSPlayerDoTreasureAltarRes.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqNanmanGroupWorldNameInfo. The helper reads only this one field of obj and
		/// touches no other member of the body.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqNanmanGroupWorldNameInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqNanmanGroupWorldNameInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqNanmanGroupWorldNameInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSResNanmanGroupWorldNameInfo. If the member's pack fails, that code is returned
		/// at once and the final return is never reached.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResNanmanGroupWorldNameInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResNanmanGroupWorldNameInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResNanmanGroupWorldNameInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqTreasureMusicianGetInfo once the member has been confirmed non-null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqTreasureMusicianGetInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqTreasureMusicianGetInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqTreasureMusicianGetInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSResTreasureMusicianGetInfo. The body is taken as a parameter rather than
		/// through this, because the helper is static.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResTreasureMusicianGetInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResTreasureMusicianGetInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResTreasureMusicianGetInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyFamilyCupBegin. The same two exits apply: the union null error, or
		/// whatever pack returns.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyFamilyCupBegin (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyCupBegin == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyFamilyCupBegin.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqEnterFamilyCup into the caller's buffer, forwarding cutVer as given.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqEnterFamilyCup (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The null test comes first, so a body whose selected member is unset never reaches
			// the buffer write.
			if (obj.stCSReqEnterFamilyCup == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqEnterFamilyCup.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSResEnterFamilyCup, returning the member's own error code if its pack fails.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResEnterFamilyCup (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEnterFamilyCup == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResEnterFamilyCup.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyFamilyCupScore. The buffer is shared by reference with the caller, so
		/// output from earlier writes stays in place and the member writes after it only if
		/// TdrWriteBuf behaves that way.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyFamilyCupScore (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyCupScore == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyFamilyCupScore.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyFamilyCupEnd. For example, if that member is null, the helper returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and pack is never called.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyFamilyCupEnd (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyCupEnd == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyFamilyCupEnd.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyFamilyCupStatus. Success here means only that the member's pack returned
		/// TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyFamilyCupStatus (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyCupStatus == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyFamilyCupStatus.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyFamilyCupTime through the member's pack, with the same null guard as the
		/// other helpers.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyFamilyCupTime (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyCupTime == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyFamilyCupTime.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqHistoryFamilyCupInfo. The returned code is the member's result whenever the
		/// member exists.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqHistoryFamilyCupInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqHistoryFamilyCupInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqHistoryFamilyCupInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSResHistoryFamilyCupInfo. Any error from the member passes through unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResHistoryFamilyCupInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResHistoryFamilyCupInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResHistoryFamilyCupInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqSelfFamilyCupInfo. The caller's cutVer reaches the member exactly as passed
		/// in.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqSelfFamilyCupInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSelfFamilyCupInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqSelfFamilyCupInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSResSelfFamilyCupInfo, stopping early with the union error if the member is
		/// missing.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResSelfFamilyCupInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSelfFamilyCupInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResSelfFamilyCupInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqFamilyCupGroupRankInfo. ref on destBuf lets the member's pack update the
		/// very variable the caller holds.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFamilyCupGroupRankInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupGroupRankInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqFamilyCupGroupRankInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSResFamilyCupGroupRankInfo. The final return carries TDR_NO_ERROR after a
		/// successful pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResFamilyCupGroupRankInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupGroupRankInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResFamilyCupGroupRankInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqFamilyCupKnockOutInfo once the member is known to be set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFamilyCupKnockOutInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupKnockOutInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqFamilyCupKnockOutInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSResFamilyCupKnockOutInfo. A null member and a failed pack are the only two
		/// ways to get a non-success code here.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResFamilyCupKnockOutInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupKnockOutInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResFamilyCupKnockOutInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqFamilyCupKnockOutRankInfo, with cutVer forwarded as given.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFamilyCupKnockOutRankInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupKnockOutRankInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqFamilyCupKnockOutRankInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSResFamilyCupKnockOutRankInfo. The helper writes nothing itself; all output
		/// comes from the member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResFamilyCupKnockOutRankInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupKnockOutRankInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResFamilyCupKnockOutRankInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqFamilyCupApplyFamilyInfo, guarded by the same null check as its neighbours.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFamilyCupApplyFamilyInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupApplyFamilyInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqFamilyCupApplyFamilyInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSResFamilyCupApplyFamilyInfo. Errors from the member's pack come back to the
		/// caller unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResFamilyCupApplyFamilyInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupApplyFamilyInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResFamilyCupApplyFamilyInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqFamilyCupCanBai. If the field is null, TDR_ERR_UNION_SELECTE_FIELD_IS_NULL
		/// is returned without touching destBuf.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFamilyCupCanBai (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupCanBai == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqFamilyCupCanBai.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqFamilyCupApply, returning the member's pack result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFamilyCupApply (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupApply == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqFamilyCupApply.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSResFamilyCupApply. The order matters: the null test, then pack, then the error
		/// check.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResFamilyCupApply (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupApply == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResFamilyCupApply.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyFamilyCupKnockOutRankAwardStatus. Only this member field is read from
		/// obj.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyFamilyCupKnockOutRankAwardStatus (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyCupKnockOutRankAwardStatus == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyFamilyCupKnockOutRankAwardStatus.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqFamilyCupKnockOutRankAward, passing the caller's buffer by ref and cutVer
		/// by value.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFamilyCupKnockOutRankAward (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupKnockOutRankAward == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqFamilyCupKnockOutRankAward.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqShareClickOss. A missing member gives the union null error, and any other
		/// failure comes from the member itself.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqShareClickOss (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqShareClickOss == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqShareClickOss.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqFamilyCupSeasonBettingInfo once the member has been confirmed non-null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFamilyCupSeasonBettingInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupSeasonBettingInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqFamilyCupSeasonBettingInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSResFamilyCupSeasonBettingInfo. The result is TDR_NO_ERROR only if the member's
		/// pack says so.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResFamilyCupSeasonBettingInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupSeasonBettingInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResFamilyCupSeasonBettingInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqFamilyCupSeasonBetting, forwarding the buffer and cutVer unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqFamilyCupSeasonBetting (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupSeasonBetting == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqFamilyCupSeasonBetting.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSResFamilyCupSeasonBetting. An early return on error means nothing after the
		/// call runs once pack fails.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResFamilyCupSeasonBetting (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupSeasonBetting == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResFamilyCupSeasonBetting.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSResEnterKuafuFamilyCup, guarded against a null member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResEnterKuafuFamilyCup (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEnterKuafuFamilyCup == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResEnterKuafuFamilyCup.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyKuafuFamilyCupBegin. The member's error code becomes the helper's
		/// result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyKuafuFamilyCupBegin (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyKuafuFamilyCupBegin == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyKuafuFamilyCupBegin.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		private static TdrError.ErrorType pack_stCSReqEnterKuafuFamilyCup (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEnterKuafuFamilyCup == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqEnterKuafuFamilyCup.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyKuafuFamilyCupWorldID, with the same null guard and error pass-through
		/// as the other helpers.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyKuafuFamilyCupWorldID (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyKuafuFamilyCupWorldID == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyKuafuFamilyCupWorldID.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqGetCutFlagMapInfo. cutVer is not inspected here and reaches the member as
		/// given.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetCutFlagMapInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetCutFlagMapInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqGetCutFlagMapInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSRspGetCutFlagMapInfo. A null member is reported with the union error code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspGetCutFlagMapInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetCutFlagMapInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSRspGetCutFlagMapInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqApplyCutFlag into destBuf once the field is known to be set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqApplyCutFlag (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqApplyCutFlag == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqApplyCutFlag.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSRspApplyCutFlag. Its pack result is returned whether or not it succeeded.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspApplyCutFlag (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspApplyCutFlag == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSRspApplyCutFlag.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyCutFlagStart, stopping before pack when the member is null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyCutFlagStart (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCutFlagStart == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyCutFlagStart.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyCutFlagEnd. The caller sees any buffer changes through the ref
		/// parameter.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyCutFlagEnd (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCutFlagEnd == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyCutFlagEnd.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyCutFlagInfo, passing cutVer through untouched.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyCutFlagInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCutFlagInfo == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyCutFlagInfo.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyFlagNpcHP. No output is added beyond what the member's pack writes.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyFlagNpcHP (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFlagNpcHP == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyFlagNpcHP.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSNotifyCutFlagResult. A null member and a failed pack are the two non-success
		/// exits.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyCutFlagResult (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCutFlagResult == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyCutFlagResult.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Packs stCSReqBeautySendGift, following the same null test and error pass-through as
		/// every helper above.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqBeautySendGift (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBeautySendGift == null) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqBeautySendGift.pack (ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			// Reached only after the member's pack returned TDR_NO_ERROR, so the value returned is
			// success.
			return ret;
		}
	}
}
