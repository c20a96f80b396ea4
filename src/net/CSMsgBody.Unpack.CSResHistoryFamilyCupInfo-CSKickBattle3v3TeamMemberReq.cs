/*
 * Decodes one message kind at a time by filling the matching sub-object field of a CSMsgBody from
 * a TDR read buffer. Every method here runs the same steps: it creates the field's object if the
 * field is null, calls that object's own unpack with the same buffer and cutVer, and returns the
 * resulting error code unchanged. The buffer is passed by ref into the nested unpack, so whatever
 * reading that call does carries back to whoever called these methods. The methods share no state
 * other than obj and the buffer, and none of them calls another. All are private static, so only
 * code inside CSMsgBody can reach them.
 */
using UnityEngine;

namespace net
{
    public partial class CSMsgBody
    {
		/// <summary>
		/// Fills obj.stCSResHistoryFamilyCupInfo from srcBuf and gives back the nested unpack's
		/// error code as its own result.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResHistoryFamilyCupInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The nested unpack's result replaces this starting value before either return, so it
			// never reaches the caller.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null field gets a fresh object. A non-null field is kept and unpacked into, so
			// decoding into the same CSMsgBody again reuses that instance.
			if (obj.stCSResHistoryFamilyCupInfo == null)
			{
				obj.stCSResHistoryFamilyCupInfo = new CSResHistoryFamilyCupInfo();
			}
			// cutVer is passed through unchanged. This method makes no version decision of its own
			// and leaves all field-level reading to CSResHistoryFamilyCupInfo.unpack.
			ret = obj.stCSResHistoryFamilyCupInfo.unpack(ref srcBuf, cutVer);
			// Both paths return the same code, so any TdrError value from the nested call, success
			// or failure, reaches the caller as it is.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Handles stCSReqSelfFamilyCupInfo the same way. If unpack fails, the object created here
		/// still stays assigned to the field.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSelfFamilyCupInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSelfFamilyCupInfo == null)
			{
				obj.stCSReqSelfFamilyCupInfo = new CSReqSelfFamilyCupInfo();
			}
			ret = obj.stCSReqSelfFamilyCupInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Example: with obj.stCSResSelfFamilyCupInfo null, the first call creates a
		/// CSResSelfFamilyCupInfo and unpacks into it. A second call on the same obj skips creation
		/// and reads into that same instance.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSelfFamilyCupInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSelfFamilyCupInfo == null)
			{
				obj.stCSResSelfFamilyCupInfo = new CSResSelfFamilyCupInfo();
			}
			ret = obj.stCSResSelfFamilyCupInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Reads stCSReqFamilyCupGroupRankInfo. Because srcBuf is passed by ref, the caller sees
		/// the buffer state the nested unpack leaves behind.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqFamilyCupGroupRankInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupGroupRankInfo == null)
			{
				obj.stCSReqFamilyCupGroupRankInfo = new CSReqFamilyCupGroupRankInfo();
			}
			ret = obj.stCSReqFamilyCupGroupRankInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSResFamilyCupGroupRankInfo. obj has no guard here, so a null obj would throw
		/// NullReferenceException at the first field access.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResFamilyCupGroupRankInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupGroupRankInfo == null)
			{
				obj.stCSResFamilyCupGroupRankInfo = new CSResFamilyCupGroupRankInfo();
			}
			ret = obj.stCSResFamilyCupGroupRankInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Reads and writes only stCSReqFamilyCupKnockOutInfo on obj; every other sub-message field
		/// is left as it was.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqFamilyCupKnockOutInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupKnockOutInfo == null)
			{
				obj.stCSReqFamilyCupKnockOutInfo = new CSReqFamilyCupKnockOutInfo();
			}
			ret = obj.stCSReqFamilyCupKnockOutInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Returns TDR_NO_ERROR exactly when CSResFamilyCupKnockOutInfo.unpack reports
		/// TDR_NO_ERROR. Every other code passes through untouched.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResFamilyCupKnockOutInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupKnockOutInfo == null)
			{
				obj.stCSResFamilyCupKnockOutInfo = new CSResFamilyCupKnockOutInfo();
			}
			ret = obj.stCSResFamilyCupKnockOutInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// The object is created before any byte is read, so even an empty or short buffer leaves a
		/// non-null stCSReqFamilyCupKnockOutRankInfo in the field.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqFamilyCupKnockOutRankInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupKnockOutRankInfo == null)
			{
				obj.stCSReqFamilyCupKnockOutRankInfo = new CSReqFamilyCupKnockOutRankInfo();
			}
			ret = obj.stCSReqFamilyCupKnockOutRankInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// For stCSResFamilyCupKnockOutRankInfo, the error code is neither translated nor logged
		/// here; the caller decides what a failure means.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResFamilyCupKnockOutRankInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupKnockOutRankInfo == null)
			{
				obj.stCSResFamilyCupKnockOutRankInfo = new CSResFamilyCupKnockOutRankInfo();
			}
			ret = obj.stCSResFamilyCupKnockOutRankInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// An existing stCSReqFamilyCupApplyFamilyInfo instance is unpacked into rather than
		/// replaced. Any references to it held elsewhere keep pointing at the object this call
		/// fills.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqFamilyCupApplyFamilyInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupApplyFamilyInfo == null)
			{
				obj.stCSReqFamilyCupApplyFamilyInfo = new CSReqFamilyCupApplyFamilyInfo();
			}
			ret = obj.stCSReqFamilyCupApplyFamilyInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Forwards the ref buffer and cutVer to CSResFamilyCupApplyFamilyInfo.unpack exactly as it
		/// received them.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResFamilyCupApplyFamilyInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupApplyFamilyInfo == null)
			{
				obj.stCSResFamilyCupApplyFamilyInfo = new CSResFamilyCupApplyFamilyInfo();
			}
			ret = obj.stCSResFamilyCupApplyFamilyInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Lazily creates a CSReqFamilyCupCanBai and hands srcBuf to it. The nested type alone
		/// decides how much of the buffer it consumes.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqFamilyCupCanBai(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupCanBai == null)
			{
				obj.stCSReqFamilyCupCanBai = new CSReqFamilyCupCanBai();
			}
			ret = obj.stCSReqFamilyCupCanBai.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSReqFamilyCupApply. The only work done here is making sure the target exists
		/// before its unpack runs.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqFamilyCupApply(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupApply == null)
			{
				obj.stCSReqFamilyCupApply = new CSReqFamilyCupApply();
			}
			// The instance call needs a non-null target, which the null check above guarantees.
			ret = obj.stCSReqFamilyCupApply.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSResFamilyCupApply by the same create-if-null, then unpack, then return
		/// sequence.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResFamilyCupApply(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupApply == null)
			{
				obj.stCSResFamilyCupApply = new CSResFamilyCupApply();
			}
			ret = obj.stCSResFamilyCupApply.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSNotifyFamilyCupKnockOutRankAwardStatus. On a failed unpack the field stays
		/// set, so a later null check on it cannot tell whether decoding succeeded; only the
		/// returned code can.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyFamilyCupKnockOutRankAwardStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyCupKnockOutRankAwardStatus == null)
			{
				obj.stCSNotifyFamilyCupKnockOutRankAwardStatus = new CSNotifyFamilyCupKnockOutRankAwardStatus();
			}
			ret = obj.stCSNotifyFamilyCupKnockOutRankAwardStatus.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSReqFamilyCupKnockOutRankAward. obj itself is not replaced; only this one field
		/// may be assigned.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqFamilyCupKnockOutRankAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupKnockOutRankAward == null)
			{
				obj.stCSReqFamilyCupKnockOutRankAward = new CSReqFamilyCupKnockOutRankAward();
			}
			ret = obj.stCSReqFamilyCupKnockOutRankAward.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSReqShareClickOss. The new CSReqShareClickOss is built with its parameterless
		/// constructor before unpack reads into it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqShareClickOss(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqShareClickOss == null)
			{
				obj.stCSReqShareClickOss = new CSReqShareClickOss();
			}
			ret = obj.stCSReqShareClickOss.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSReqFamilyCupSeasonBettingInfo. Calling it twice on one buffer reads two
		/// consecutive stretches of data into the same object, because the buffer passed by ref
		/// stays wherever the first unpack left it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqFamilyCupSeasonBettingInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupSeasonBettingInfo == null)
			{
				obj.stCSReqFamilyCupSeasonBettingInfo = new CSReqFamilyCupSeasonBettingInfo();
			}
			ret = obj.stCSReqFamilyCupSeasonBettingInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSResFamilyCupSeasonBettingInfo. The result is whatever the nested unpack
		/// returned; this method adds no error of its own.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResFamilyCupSeasonBettingInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupSeasonBettingInfo == null)
			{
				obj.stCSResFamilyCupSeasonBettingInfo = new CSResFamilyCupSeasonBettingInfo();
			}
			ret = obj.stCSResFamilyCupSeasonBettingInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSReqFamilyCupSeasonBetting, creating it on first use and reusing it afterwards.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqFamilyCupSeasonBetting(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCupSeasonBetting == null)
			{
				obj.stCSReqFamilyCupSeasonBetting = new CSReqFamilyCupSeasonBetting();
			}
			ret = obj.stCSReqFamilyCupSeasonBetting.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSResFamilyCupSeasonBetting. All decoding logic lives in the nested type; this
		/// wrapper only routes the buffer to it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResFamilyCupSeasonBetting(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyCupSeasonBetting == null)
			{
				obj.stCSResFamilyCupSeasonBetting = new CSResFamilyCupSeasonBetting();
			}
			ret = obj.stCSResFamilyCupSeasonBetting.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSResEnterKuafuFamilyCup. A field that is already non-null skips allocation
		/// entirely.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResEnterKuafuFamilyCup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEnterKuafuFamilyCup == null)
			{
				obj.stCSResEnterKuafuFamilyCup = new CSResEnterKuafuFamilyCup();
			}
			ret = obj.stCSResEnterKuafuFamilyCup.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSNotifyKuafuFamilyCupBegin. The error code comes back even on failure, and the
		/// partly filled object stays in the field.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyKuafuFamilyCupBegin(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyKuafuFamilyCupBegin == null)
			{
				obj.stCSNotifyKuafuFamilyCupBegin = new CSNotifyKuafuFamilyCupBegin();
			}
			ret = obj.stCSNotifyKuafuFamilyCupBegin.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSReqEnterKuafuFamilyCup with the same single-field, single-call sequence as its
		/// neighbours.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqEnterKuafuFamilyCup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEnterKuafuFamilyCup == null)
			{
				obj.stCSReqEnterKuafuFamilyCup = new CSReqEnterKuafuFamilyCup();
			}
			ret = obj.stCSReqEnterKuafuFamilyCup.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSNotifyKuafuFamilyCupWorldID. cutVer is not compared or adjusted before being
		/// passed on.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyKuafuFamilyCupWorldID(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyKuafuFamilyCupWorldID == null)
			{
				obj.stCSNotifyKuafuFamilyCupWorldID = new CSNotifyKuafuFamilyCupWorldID();
			}
			ret = obj.stCSNotifyKuafuFamilyCupWorldID.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSReqGetCutFlagMapInfo. This is a static method, so it has no CSMsgBody of its
		/// own; the instance it fills is always the obj argument.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetCutFlagMapInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetCutFlagMapInfo == null)
			{
				obj.stCSReqGetCutFlagMapInfo = new CSReqGetCutFlagMapInfo();
			}
			ret = obj.stCSReqGetCutFlagMapInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSRspGetCutFlagMapInfo, creating the object only when the field is null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspGetCutFlagMapInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetCutFlagMapInfo == null)
			{
				obj.stCSRspGetCutFlagMapInfo = new CSRspGetCutFlagMapInfo();
			}
			ret = obj.stCSRspGetCutFlagMapInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Example: if obj.stCSReqApplyCutFlag already holds an object, no new CSReqApplyCutFlag is
		/// made and unpack reads straight into the existing one.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqApplyCutFlag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqApplyCutFlag == null)
			{
				obj.stCSReqApplyCutFlag = new CSReqApplyCutFlag();
			}
			ret = obj.stCSReqApplyCutFlag.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSRspApplyCutFlag and returns the nested unpack's TdrError value unchanged.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspApplyCutFlag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspApplyCutFlag == null)
			{
				obj.stCSRspApplyCutFlag = new CSRspApplyCutFlag();
			}
			ret = obj.stCSRspApplyCutFlag.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSNotifyCutFlagStart. Only this field is involved; stCSNotifyCutFlagEnd and the
		/// other flag fields are untouched.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyCutFlagStart(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCutFlagStart == null)
			{
				obj.stCSNotifyCutFlagStart = new CSNotifyCutFlagStart();
			}
			ret = obj.stCSNotifyCutFlagStart.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSNotifyCutFlagEnd, following the same sequence as stCSNotifyCutFlagStart above.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyCutFlagEnd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCutFlagEnd == null)
			{
				obj.stCSNotifyCutFlagEnd = new CSNotifyCutFlagEnd();
			}
			ret = obj.stCSNotifyCutFlagEnd.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSNotifyCutFlagInfo. Where srcBuf ends up after the call is decided by
		/// CSNotifyCutFlagInfo.unpack, not here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyCutFlagInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCutFlagInfo == null)
			{
				obj.stCSNotifyCutFlagInfo = new CSNotifyCutFlagInfo();
			}
			ret = obj.stCSNotifyCutFlagInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSNotifyFlagNpcHP, allocating a CSNotifyFlagNpcHP on first use.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyFlagNpcHP(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFlagNpcHP == null)
			{
				obj.stCSNotifyFlagNpcHP = new CSNotifyFlagNpcHP();
			}
			ret = obj.stCSNotifyFlagNpcHP.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSNotifyCutFlagResult. A non-TDR_NO_ERROR result leaves the field assigned and
		/// returns that result as is.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyCutFlagResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCutFlagResult == null)
			{
				obj.stCSNotifyCutFlagResult = new CSNotifyCutFlagResult();
			}
			ret = obj.stCSNotifyCutFlagResult.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSReqBeautySendGift with the create-if-null, then unpack sequence shared by
		/// every method here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqBeautySendGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBeautySendGift == null)
			{
				obj.stCSReqBeautySendGift = new CSReqBeautySendGift();
			}
			ret = obj.stCSReqBeautySendGift.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSResBeautySendGift. The object is only created here, never cleared, so the
		/// field stays non-null after the first call.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResBeautySendGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBeautySendGift == null)
			{
				obj.stCSResBeautySendGift = new CSResBeautySendGift();
			}
			ret = obj.stCSResBeautySendGift.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSNotifyBeautyGift. Its counterpart stCSNotifyGiftToBeauty is a separate field
		/// and is not touched.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyBeautyGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBeautyGift == null)
			{
				obj.stCSNotifyBeautyGift = new CSNotifyBeautyGift();
			}
			ret = obj.stCSNotifyBeautyGift.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSNotifyGiftToBeauty, reusing an existing instance where one is present.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyGiftToBeauty(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyGiftToBeauty == null)
			{
				obj.stCSNotifyGiftToBeauty = new CSNotifyGiftToBeauty();
			}
			ret = obj.stCSNotifyGiftToBeauty.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSReqBeautyGiftRankVisibleInfo. The buffer and cutVer pass straight through to
		/// the nested unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqBeautyGiftRankVisibleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBeautyGiftRankVisibleInfo == null)
			{
				obj.stCSReqBeautyGiftRankVisibleInfo = new CSReqBeautyGiftRankVisibleInfo();
			}
			ret = obj.stCSReqBeautyGiftRankVisibleInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSResBeautyGiftRankVisibleInfo and returns the nested call's code for the caller
		/// to act on.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResBeautyGiftRankVisibleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBeautyGiftRankVisibleInfo == null)
			{
				obj.stCSResBeautyGiftRankVisibleInfo = new CSResBeautyGiftRankVisibleInfo();
			}
			ret = obj.stCSResBeautyGiftRankVisibleInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSReqGetWorldIDName. Creation comes first because unpack is an instance method
		/// on the field's object.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetWorldIDName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetWorldIDName == null)
			{
				obj.stCSReqGetWorldIDName = new CSReqGetWorldIDName();
			}
			ret = obj.stCSReqGetWorldIDName.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSResGetWorldIDName, handling a null field the same way as every other method
		/// here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetWorldIDName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetWorldIDName == null)
			{
				obj.stCSResGetWorldIDName = new CSResGetWorldIDName();
			}
			ret = obj.stCSResGetWorldIDName.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSNotifyBeautyRoomRadioList. How much data that list holds is up to the nested
		/// unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyBeautyRoomRadioList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBeautyRoomRadioList == null)
			{
				obj.stCSNotifyBeautyRoomRadioList = new CSNotifyBeautyRoomRadioList();
			}
			ret = obj.stCSNotifyBeautyRoomRadioList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSCreateBattle3v3TeamReq, the first of the Battle3v3 team fields decoded by this
		/// same sequence.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSCreateBattle3v3TeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSCreateBattle3v3TeamReq == null)
			{
				obj.stCSCreateBattle3v3TeamReq = new CSCreateBattle3v3TeamReq();
			}
			ret = obj.stCSCreateBattle3v3TeamReq.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSCreateBattle3v3TeamRes. Request and response use separate fields, so unpacking
		/// one never overwrites the other.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSCreateBattle3v3TeamRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSCreateBattle3v3TeamRes == null)
			{
				obj.stCSCreateBattle3v3TeamRes = new CSCreateBattle3v3TeamRes();
			}
			ret = obj.stCSCreateBattle3v3TeamRes.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSGetBattle3v3TeamInfoReq, creating a CSGetBattle3v3TeamInfoReq when the field
		/// is null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSGetBattle3v3TeamInfoReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSGetBattle3v3TeamInfoReq == null)
			{
				obj.stCSGetBattle3v3TeamInfoReq = new CSGetBattle3v3TeamInfoReq();
			}
			ret = obj.stCSGetBattle3v3TeamInfoReq.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSNotifyBattle3v3TeamInfo and passes back the nested unpack's error code
		/// unchanged.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyBattle3v3TeamInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBattle3v3TeamInfo == null)
			{
				obj.stCSNotifyBattle3v3TeamInfo = new CSNotifyBattle3v3TeamInfo();
			}
			ret = obj.stCSNotifyBattle3v3TeamInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSJoinBattle3v3TeamReq. This wrapper reads nothing from srcBuf itself; all
		/// reading happens inside the nested call.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSJoinBattle3v3TeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSJoinBattle3v3TeamReq == null)
			{
				obj.stCSJoinBattle3v3TeamReq = new CSJoinBattle3v3TeamReq();
			}
			ret = obj.stCSJoinBattle3v3TeamReq.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSNotifyJoinBattle3v3Team, reusing any object already assigned to that field.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyJoinBattle3v3Team(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyJoinBattle3v3Team == null)
			{
				obj.stCSNotifyJoinBattle3v3Team = new CSNotifyJoinBattle3v3Team();
			}
			ret = obj.stCSNotifyJoinBattle3v3Team.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSNotifyUpdateBattle3v3TeamMemberInfo. A failure code from its unpack is
		/// returned as is, with the object still stored on obj.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyUpdateBattle3v3TeamMemberInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyUpdateBattle3v3TeamMemberInfo == null)
			{
				obj.stCSNotifyUpdateBattle3v3TeamMemberInfo = new CSNotifyUpdateBattle3v3TeamMemberInfo();
			}
			ret = obj.stCSNotifyUpdateBattle3v3TeamMemberInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSLeaveBattle3v3TeamReq by the same create-if-null, then unpack sequence.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSLeaveBattle3v3TeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSLeaveBattle3v3TeamReq == null)
			{
				obj.stCSLeaveBattle3v3TeamReq = new CSLeaveBattle3v3TeamReq();
			}
			ret = obj.stCSLeaveBattle3v3TeamReq.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
		/// <summary>
		/// Fills stCSKickBattle3v3TeamMemberReq. It returns TDR_NO_ERROR only when
		/// CSKickBattle3v3TeamMemberReq.unpack does, and otherwise returns that call's error.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSKickBattle3v3TeamMemberReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSKickBattle3v3TeamMemberReq == null)
			{
				obj.stCSKickBattle3v3TeamMemberReq = new CSKickBattle3v3TeamMemberReq();
			}
			ret = obj.stCSKickBattle3v3TeamMemberReq.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return ret;
			return ret;
		}
    }
}
