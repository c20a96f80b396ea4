/*
 * Ensures that each message-body field of a CSMsgBody holds an initialised object, with one
 * private static helper per field. Each helper works on the body passed in as obj. If the field is
 * null it first assigns a new instance of the field's type. It then calls that instance's
 * construct() and hands back the TdrError.ErrorType it reports. A helper reads and writes only its
 * own field, so other members of obj keep whatever they held, and the field is always non-null
 * before construct() is called on it.
 */
using System.Runtime.CompilerServices;

namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Prepares obj.stCSPlayerDoTreasureAltarRes and reports how its construct() went; the
		/// returned code is the helper's only output besides the field assignment.
		/// </summary>
		private static TdrError.ErrorType construct_stCSPlayerDoTreasureAltarRes(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// A field that is already non-null is kept, so construct() then runs on the instance
			// already there rather than on a fresh one; obj itself must not be null, or reading
			// the field throws NullReferenceException.
			if (obj.stCSPlayerDoTreasureAltarRes == null)
			{
				// The assignment has to happen before the construct() call below, because calling
				// construct() through a null field would throw instead of returning an error code.
				obj.stCSPlayerDoTreasureAltarRes = new CSPlayerDoTreasureAltarRes();
			}
			// The code from construct() becomes the helper's result: a TDR_NO_ERROR from
			// construct() gives TDR_NO_ERROR to the caller, and any other code is passed back
			// unchanged.
			errorType = obj.stCSPlayerDoTreasureAltarRes.construct();
			// When construct() fails, the instance assigned above stays in the field; nothing here
			// sets it back to null or undoes the allocation.
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Same guard-then-construct sequence for obj.stCSReqNanmanGroupWorldNameInfo; no other
		/// member of obj is read or written here.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqNanmanGroupWorldNameInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqNanmanGroupWorldNameInfo == null)
			{
				obj.stCSReqNanmanGroupWorldNameInfo = new CSReqNanmanGroupWorldNameInfo();
			}
			errorType = obj.stCSReqNanmanGroupWorldNameInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Calling this twice on one body creates obj.stCSResNanmanGroupWorldNameInfo only the
		/// first time, while construct() runs on that same object both times.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResNanmanGroupWorldNameInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResNanmanGroupWorldNameInfo == null)
			{
				obj.stCSResNanmanGroupWorldNameInfo = new CSResNanmanGroupWorldNameInfo();
			}
			errorType = obj.stCSResNanmanGroupWorldNameInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Handles obj.stCSReqTreasureMusicianGetInfo; because the method is static and private, it
		/// can be called only from CSMsgBody code, which passes the target body explicitly.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqTreasureMusicianGetInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqTreasureMusicianGetInfo == null)
			{
				obj.stCSReqTreasureMusicianGetInfo = new CSReqTreasureMusicianGetInfo();
			}
			errorType = obj.stCSReqTreasureMusicianGetInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// For obj.stCSResTreasureMusicianGetInfo the only failure path is a non-success code from
		/// construct(), which is returned as is; the helper adds no error values of its own.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResTreasureMusicianGetInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResTreasureMusicianGetInfo == null)
			{
				obj.stCSResTreasureMusicianGetInfo = new CSResTreasureMusicianGetInfo();
			}
			errorType = obj.stCSResTreasureMusicianGetInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Lazily creates obj.stCSNotifyFamilyCupBegin. Example: on a body where this field is
		/// null, one new object is assigned and its construct() result, such as TDR_NO_ERROR, is
		/// returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFamilyCupBegin(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyCupBegin == null)
			{
				obj.stCSNotifyFamilyCupBegin = new CSNotifyFamilyCupBegin();
			}
			errorType = obj.stCSNotifyFamilyCupBegin.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Works on obj.stCSReqEnterFamilyCup only; it is independent of the matching response
		/// field, so the two may be prepared in either order.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqEnterFamilyCup(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEnterFamilyCup == null)
			{
				obj.stCSReqEnterFamilyCup = new CSReqEnterFamilyCup();
			}
			errorType = obj.stCSReqEnterFamilyCup.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSResEnterFamilyCup; if the field was set earlier by other code, that
		/// object is the one whose construct() result is reported.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResEnterFamilyCup(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEnterFamilyCup == null)
			{
				obj.stCSResEnterFamilyCup = new CSResEnterFamilyCup();
			}
			errorType = obj.stCSResEnterFamilyCup.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Ensures obj.stCSNotifyFamilyCupScore is non-null and constructed. A caller that sees a
		/// code other than TDR_NO_ERROR still finds the object in the field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFamilyCupScore(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyCupScore == null)
			{
				obj.stCSNotifyFamilyCupScore = new CSNotifyFamilyCupScore();
			}
			errorType = obj.stCSNotifyFamilyCupScore.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// For obj.stCSNotifyFamilyCupEnd the return value is exactly what construct() returned, so
		/// callers compare it with TDR_NO_ERROR to tell success.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFamilyCupEnd(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyCupEnd == null)
			{
				obj.stCSNotifyFamilyCupEnd = new CSNotifyFamilyCupEnd();
			}
			errorType = obj.stCSNotifyFamilyCupEnd.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Fills obj.stCSNotifyFamilyCupStatus; the null check makes a repeated call on the same
		/// body allocate nothing new.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFamilyCupStatus(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyCupStatus == null)
			{
				obj.stCSNotifyFamilyCupStatus = new CSNotifyFamilyCupStatus();
			}
			errorType = obj.stCSNotifyFamilyCupStatus.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Same pattern for obj.stCSNotifyFamilyCupTime: allocate on null, then construct, then
		/// return that code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFamilyCupTime(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyCupTime == null)
			{
				obj.stCSNotifyFamilyCupTime = new CSNotifyFamilyCupTime();
			}
			errorType = obj.stCSNotifyFamilyCupTime.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Readies obj.stCSReqHistoryFamilyCupInfo; its construct() is called on exactly one
		/// object, the one held in the field after the null check.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqHistoryFamilyCupInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqHistoryFamilyCupInfo == null)
			{
				obj.stCSReqHistoryFamilyCupInfo = new CSReqHistoryFamilyCupInfo();
			}
			errorType = obj.stCSReqHistoryFamilyCupInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Readies obj.stCSResHistoryFamilyCupInfo; passing a null obj fails with
		/// NullReferenceException before any error code can be produced.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResHistoryFamilyCupInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResHistoryFamilyCupInfo == null)
			{
				obj.stCSResHistoryFamilyCupInfo = new CSResHistoryFamilyCupInfo();
			}
			errorType = obj.stCSResHistoryFamilyCupInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Handles obj.stCSReqSelfFamilyCupInfo alone; the matching response field is prepared by
		/// the next helper, not here.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSelfFamilyCupInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSelfFamilyCupInfo == null)
			{
				obj.stCSReqSelfFamilyCupInfo = new CSReqSelfFamilyCupInfo();
			}
			errorType = obj.stCSReqSelfFamilyCupInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Ensures obj.stCSResSelfFamilyCupInfo exists and runs its construct(); a failing
		/// construct() leaves a non-null but possibly partly set-up object behind.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResSelfFamilyCupInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSelfFamilyCupInfo == null)
			{
				obj.stCSResSelfFamilyCupInfo = new CSResSelfFamilyCupInfo();
			}
			errorType = obj.stCSResSelfFamilyCupInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSReqFamilyCupGroupRankInfo; the field reference never changes once
		/// assigned here, because the helper only writes it while it is null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFamilyCupGroupRankInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupGroupRankInfo == null)
			{
				obj.stCSReqFamilyCupGroupRankInfo = new CSReqFamilyCupGroupRankInfo();
			}
			errorType = obj.stCSReqFamilyCupGroupRankInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSResFamilyCupGroupRankInfo; it returns the construct() code, which is
		/// TDR_NO_ERROR when nothing failed.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResFamilyCupGroupRankInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupGroupRankInfo == null)
			{
				obj.stCSResFamilyCupGroupRankInfo = new CSResFamilyCupGroupRankInfo();
			}
			errorType = obj.stCSResFamilyCupGroupRankInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// For obj.stCSReqFamilyCupKnockOutInfo the allocation and construct() call always happen
		/// in that order, so construct() never sees a null receiver.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFamilyCupKnockOutInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupKnockOutInfo == null)
			{
				obj.stCSReqFamilyCupKnockOutInfo = new CSReqFamilyCupKnockOutInfo();
			}
			errorType = obj.stCSReqFamilyCupKnockOutInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Sets up obj.stCSResFamilyCupKnockOutInfo in place; callers holding a reference to an
		/// existing instance see construct() applied to that same object.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResFamilyCupKnockOutInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupKnockOutInfo == null)
			{
				obj.stCSResFamilyCupKnockOutInfo = new CSResFamilyCupKnockOutInfo();
			}
			errorType = obj.stCSResFamilyCupKnockOutInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Works on obj.stCSReqFamilyCupKnockOutRankInfo with the shared pattern; only this field
		/// of obj changes.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFamilyCupKnockOutRankInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupKnockOutRankInfo == null)
			{
				obj.stCSReqFamilyCupKnockOutRankInfo = new CSReqFamilyCupKnockOutRankInfo();
			}
			errorType = obj.stCSReqFamilyCupKnockOutRankInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Works on obj.stCSResFamilyCupKnockOutRankInfo; example: with the field already set and
		/// construct() returning TDR_NO_ERROR, nothing is allocated and TDR_NO_ERROR is returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResFamilyCupKnockOutRankInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupKnockOutRankInfo == null)
			{
				obj.stCSResFamilyCupKnockOutRankInfo = new CSResFamilyCupKnockOutRankInfo();
			}
			errorType = obj.stCSResFamilyCupKnockOutRankInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Ensures obj.stCSReqFamilyCupApplyFamilyInfo is present; the returned code tells whether
		/// its construct() succeeded.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFamilyCupApplyFamilyInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupApplyFamilyInfo == null)
			{
				obj.stCSReqFamilyCupApplyFamilyInfo = new CSReqFamilyCupApplyFamilyInfo();
			}
			errorType = obj.stCSReqFamilyCupApplyFamilyInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Ensures obj.stCSResFamilyCupApplyFamilyInfo is present and constructed, passing any
		/// failure code straight back.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResFamilyCupApplyFamilyInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupApplyFamilyInfo == null)
			{
				obj.stCSResFamilyCupApplyFamilyInfo = new CSResFamilyCupApplyFamilyInfo();
			}
			errorType = obj.stCSResFamilyCupApplyFamilyInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Handles obj.stCSReqFamilyCupCanBai; unlike most neighbours, this file has no helper for
		/// a matching response field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFamilyCupCanBai(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupCanBai == null)
			{
				obj.stCSReqFamilyCupCanBai = new CSReqFamilyCupCanBai();
			}
			errorType = obj.stCSReqFamilyCupCanBai.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSReqFamilyCupApply; a second call reuses the object created by the
		/// first.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFamilyCupApply(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupApply == null)
			{
				obj.stCSReqFamilyCupApply = new CSReqFamilyCupApply();
			}
			errorType = obj.stCSReqFamilyCupApply.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSResFamilyCupApply, returning the TdrError code of its construct() call
		/// unchanged.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResFamilyCupApply(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupApply == null)
			{
				obj.stCSResFamilyCupApply = new CSResFamilyCupApply();
			}
			errorType = obj.stCSResFamilyCupApply.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Lazily creates obj.stCSNotifyFamilyCupKnockOutRankAwardStatus and reports its
		/// construct() result.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFamilyCupKnockOutRankAwardStatus(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyCupKnockOutRankAwardStatus == null)
			{
				obj.stCSNotifyFamilyCupKnockOutRankAwardStatus = new CSNotifyFamilyCupKnockOutRankAwardStatus();
			}
			errorType = obj.stCSNotifyFamilyCupKnockOutRankAwardStatus.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Ensures obj.stCSReqFamilyCupKnockOutRankAward is non-null before constructing it, so the
		/// call cannot hit a null receiver.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFamilyCupKnockOutRankAward(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupKnockOutRankAward == null)
			{
				obj.stCSReqFamilyCupKnockOutRankAward = new CSReqFamilyCupKnockOutRankAward();
			}
			errorType = obj.stCSReqFamilyCupKnockOutRankAward.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Handles obj.stCSReqShareClickOss alone; this file has no companion helper for any other
		/// field of that name.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqShareClickOss(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqShareClickOss == null)
			{
				obj.stCSReqShareClickOss = new CSReqShareClickOss();
			}
			errorType = obj.stCSReqShareClickOss.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSReqFamilyCupSeasonBettingInfo; when construct() fails, the failure code
		/// is returned and the new object stays assigned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFamilyCupSeasonBettingInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupSeasonBettingInfo == null)
			{
				obj.stCSReqFamilyCupSeasonBettingInfo = new CSReqFamilyCupSeasonBettingInfo();
			}
			errorType = obj.stCSReqFamilyCupSeasonBettingInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSResFamilyCupSeasonBettingInfo with the same allocate-if-null, then
		/// construct, sequence.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResFamilyCupSeasonBettingInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupSeasonBettingInfo == null)
			{
				obj.stCSResFamilyCupSeasonBettingInfo = new CSResFamilyCupSeasonBettingInfo();
			}
			errorType = obj.stCSResFamilyCupSeasonBettingInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Ensures obj.stCSReqFamilyCupSeasonBetting exists; the returned code is the sole signal
		/// of success or failure.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFamilyCupSeasonBetting(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupSeasonBetting == null)
			{
				obj.stCSReqFamilyCupSeasonBetting = new CSReqFamilyCupSeasonBetting();
			}
			errorType = obj.stCSReqFamilyCupSeasonBetting.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Ensures obj.stCSResFamilyCupSeasonBetting exists and is constructed; other fields of obj
		/// are untouched.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResFamilyCupSeasonBetting(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupSeasonBetting == null)
			{
				obj.stCSResFamilyCupSeasonBetting = new CSResFamilyCupSeasonBetting();
			}
			errorType = obj.stCSResFamilyCupSeasonBetting.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSResEnterKuafuFamilyCup; here the response helper comes before the
		/// request one, and since each touches only its own field the order does not matter.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResEnterKuafuFamilyCup(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEnterKuafuFamilyCup == null)
			{
				obj.stCSResEnterKuafuFamilyCup = new CSResEnterKuafuFamilyCup();
			}
			errorType = obj.stCSResEnterKuafuFamilyCup.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Lazily creates obj.stCSNotifyKuafuFamilyCupBegin, then returns whatever its construct()
		/// yields.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyKuafuFamilyCupBegin(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyKuafuFamilyCupBegin == null)
			{
				obj.stCSNotifyKuafuFamilyCupBegin = new CSNotifyKuafuFamilyCupBegin();
			}
			errorType = obj.stCSNotifyKuafuFamilyCupBegin.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSReqEnterKuafuFamilyCup independently of the response field handled a
		/// few helpers earlier.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqEnterKuafuFamilyCup(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEnterKuafuFamilyCup == null)
			{
				obj.stCSReqEnterKuafuFamilyCup = new CSReqEnterKuafuFamilyCup();
			}
			errorType = obj.stCSReqEnterKuafuFamilyCup.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Ensures obj.stCSNotifyKuafuFamilyCupWorldID is allocated before construct() runs on it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyKuafuFamilyCupWorldID(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyKuafuFamilyCupWorldID == null)
			{
				obj.stCSNotifyKuafuFamilyCupWorldID = new CSNotifyKuafuFamilyCupWorldID();
			}
			errorType = obj.stCSNotifyKuafuFamilyCupWorldID.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Readies obj.stCSReqGetCutFlagMapInfo; an existing instance is reused rather than
		/// replaced.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetCutFlagMapInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetCutFlagMapInfo == null)
			{
				obj.stCSReqGetCutFlagMapInfo = new CSReqGetCutFlagMapInfo();
			}
			errorType = obj.stCSReqGetCutFlagMapInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Readies obj.stCSRspGetCutFlagMapInfo; this type uses the Rsp spelling, and the helper
		/// name follows the field name exactly.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspGetCutFlagMapInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetCutFlagMapInfo == null)
			{
				obj.stCSRspGetCutFlagMapInfo = new CSRspGetCutFlagMapInfo();
			}
			errorType = obj.stCSRspGetCutFlagMapInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Handles obj.stCSReqApplyCutFlag with the shared pattern, returning the construct() code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqApplyCutFlag(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqApplyCutFlag == null)
			{
				obj.stCSReqApplyCutFlag = new CSReqApplyCutFlag();
			}
			errorType = obj.stCSReqApplyCutFlag.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Handles obj.stCSRspApplyCutFlag; a null obj throws on the first field read, before
		/// anything is allocated.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspApplyCutFlag(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspApplyCutFlag == null)
			{
				obj.stCSRspApplyCutFlag = new CSRspApplyCutFlag();
			}
			errorType = obj.stCSRspApplyCutFlag.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSNotifyCutFlagStart; repeated calls allocate at most once per body.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyCutFlagStart(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCutFlagStart == null)
			{
				obj.stCSNotifyCutFlagStart = new CSNotifyCutFlagStart();
			}
			errorType = obj.stCSNotifyCutFlagStart.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSNotifyCutFlagEnd and passes through any failure from its construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyCutFlagEnd(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCutFlagEnd == null)
			{
				obj.stCSNotifyCutFlagEnd = new CSNotifyCutFlagEnd();
			}
			errorType = obj.stCSNotifyCutFlagEnd.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Ensures obj.stCSNotifyCutFlagInfo is non-null and constructed; only this field is
		/// affected.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyCutFlagInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCutFlagInfo == null)
			{
				obj.stCSNotifyCutFlagInfo = new CSNotifyCutFlagInfo();
			}
			errorType = obj.stCSNotifyCutFlagInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Ensures obj.stCSNotifyFlagNpcHP is present; the error code returned is exactly the one
		/// construct() produced.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFlagNpcHP(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFlagNpcHP == null)
			{
				obj.stCSNotifyFlagNpcHP = new CSNotifyFlagNpcHP();
			}
			errorType = obj.stCSNotifyFlagNpcHP.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Lazily creates obj.stCSNotifyCutFlagResult; after a successful call the field is
		/// non-null and has been constructed at least once.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyCutFlagResult(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCutFlagResult == null)
			{
				obj.stCSNotifyCutFlagResult = new CSNotifyCutFlagResult();
			}
			errorType = obj.stCSNotifyCutFlagResult.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSReqBeautySendGift; the request and response fields are handled by
		/// separate helpers.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqBeautySendGift(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBeautySendGift == null)
			{
				obj.stCSReqBeautySendGift = new CSReqBeautySendGift();
			}
			errorType = obj.stCSReqBeautySendGift.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSResBeautySendGift, keeping any existing instance and constructing it in
		/// place.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResBeautySendGift(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBeautySendGift == null)
			{
				obj.stCSResBeautySendGift = new CSResBeautySendGift();
			}
			errorType = obj.stCSResBeautySendGift.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Handles obj.stCSNotifyBeautyGift; failure from construct() is reported, and the field
		/// keeps the object.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyBeautyGift(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBeautyGift == null)
			{
				obj.stCSNotifyBeautyGift = new CSNotifyBeautyGift();
			}
			errorType = obj.stCSNotifyBeautyGift.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Handles obj.stCSNotifyGiftToBeauty with the allocate-then-construct order the other
		/// helpers use.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyGiftToBeauty(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyGiftToBeauty == null)
			{
				obj.stCSNotifyGiftToBeauty = new CSNotifyGiftToBeauty();
			}
			errorType = obj.stCSNotifyGiftToBeauty.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Ensures obj.stCSReqBeautyGiftRankVisibleInfo exists before constructing it and returns
		/// the result code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqBeautyGiftRankVisibleInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBeautyGiftRankVisibleInfo == null)
			{
				obj.stCSReqBeautyGiftRankVisibleInfo = new CSReqBeautyGiftRankVisibleInfo();
			}
			errorType = obj.stCSReqBeautyGiftRankVisibleInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Ensures obj.stCSResBeautyGiftRankVisibleInfo exists; example: a null field plus a
		/// failing construct() returns that failure code and leaves a new object in the field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResBeautyGiftRankVisibleInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBeautyGiftRankVisibleInfo == null)
			{
				obj.stCSResBeautyGiftRankVisibleInfo = new CSResBeautyGiftRankVisibleInfo();
			}
			errorType = obj.stCSResBeautyGiftRankVisibleInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSReqGetWorldIDName; no other field of obj is read or written.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetWorldIDName(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetWorldIDName == null)
			{
				obj.stCSReqGetWorldIDName = new CSReqGetWorldIDName();
			}
			errorType = obj.stCSReqGetWorldIDName.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSResGetWorldIDName, returning TDR_NO_ERROR only when its construct()
		/// does.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetWorldIDName(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetWorldIDName == null)
			{
				obj.stCSResGetWorldIDName = new CSResGetWorldIDName();
			}
			errorType = obj.stCSResGetWorldIDName.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Lazily creates and constructs obj.stCSNotifyBeautyRoomRadioList.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyBeautyRoomRadioList(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBeautyRoomRadioList == null)
			{
				obj.stCSNotifyBeautyRoomRadioList = new CSNotifyBeautyRoomRadioList();
			}
			errorType = obj.stCSNotifyBeautyRoomRadioList.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSCreateBattle3v3TeamReq; in this group of helpers the Req and Res suffix
		/// comes at the end of the name, and the helper follows the field name as it stands.
		/// </summary>
		private static TdrError.ErrorType construct_stCSCreateBattle3v3TeamReq(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSCreateBattle3v3TeamReq == null)
			{
				obj.stCSCreateBattle3v3TeamReq = new CSCreateBattle3v3TeamReq();
			}
			errorType = obj.stCSCreateBattle3v3TeamReq.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSCreateBattle3v3TeamRes in place, reusing any instance already held.
		/// </summary>
		private static TdrError.ErrorType construct_stCSCreateBattle3v3TeamRes(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSCreateBattle3v3TeamRes == null)
			{
				obj.stCSCreateBattle3v3TeamRes = new CSCreateBattle3v3TeamRes();
			}
			errorType = obj.stCSCreateBattle3v3TeamRes.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Ensures obj.stCSGetBattle3v3TeamInfoReq is allocated and constructed; the code from
		/// construct() is returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSGetBattle3v3TeamInfoReq(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSGetBattle3v3TeamInfoReq == null)
			{
				obj.stCSGetBattle3v3TeamInfoReq = new CSGetBattle3v3TeamInfoReq();
			}
			errorType = obj.stCSGetBattle3v3TeamInfoReq.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Ensures obj.stCSNotifyBattle3v3TeamInfo is allocated before construct() runs, so the
		/// call never goes through null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyBattle3v3TeamInfo(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBattle3v3TeamInfo == null)
			{
				obj.stCSNotifyBattle3v3TeamInfo = new CSNotifyBattle3v3TeamInfo();
			}
			errorType = obj.stCSNotifyBattle3v3TeamInfo.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Handles obj.stCSJoinBattle3v3TeamReq alone; its notify counterpart is prepared by the
		/// next helper.
		/// </summary>
		private static TdrError.ErrorType construct_stCSJoinBattle3v3TeamReq(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSJoinBattle3v3TeamReq == null)
			{
				obj.stCSJoinBattle3v3TeamReq = new CSJoinBattle3v3TeamReq();
			}
			errorType = obj.stCSJoinBattle3v3TeamReq.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		/// <summary>
		/// Prepares obj.stCSNotifyJoinBattle3v3Team with the same pattern: allocate if null,
		/// construct, then return the resulting TdrError code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyJoinBattle3v3Team(CSMsgBody obj)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyJoinBattle3v3Team == null)
			{
				obj.stCSNotifyJoinBattle3v3Team = new CSNotifyJoinBattle3v3Team();
			}
			errorType = obj.stCSNotifyJoinBattle3v3Team.construct();
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
	}
}
