
/*
 * Decodes individual members of a CSMsgBody from a TDR read buffer, with one private static helper
 * per member field. Every helper follows the same path: if its target field on obj is null, the
 * field gets a new instance of that member's type; that instance's own unpack then reads from
 * srcBuf with the same cutVer, and the resulting status is handed back unchanged. Each helper
 * reads or writes exactly one field of obj, and shares nothing with the others beyond obj and the
 * caller's buffer variable. A member created here stays on obj even when its decode fails.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Fills obj.stCSRspFeedRideQianNeng from srcBuf and returns the nested decoder's status.
		/// The field is created on first use and kept afterwards, so a second call on the same obj
		/// decodes into the instance left by the first.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspFeedRideQianNeng(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Starts as TDR_NO_ERROR but is overwritten by the nested unpack result before either
			// return, so this initial value is never what the method reports.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null member is replaced by a fresh instance before decoding. A non-null one is
			// reused as it is, and what it holds afterwards is decided by its own unpack.
			if (obj.stCSRspFeedRideQianNeng == null) {
				obj.stCSRspFeedRideQianNeng = new CSRspFeedRideQianNeng();
			}
			// srcBuf is passed on by ref, so the nested unpack works on the caller's own buffer
			// variable rather than a copy of it; cutVer goes through unchanged.
			ret = obj.stCSRspFeedRideQianNeng.unpack(ref srcBuf, cutVer);
			// On failure the error code is returned at once, but a member created above stays
			// assigned to obj with whatever the nested unpack left in it.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			// Reached only when ret equals TDR_NO_ERROR, so both returns yield exactly the nested
			// unpack's status.
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSNotifyRideQianNengSlotUpdate in place, allocating a
		/// CSNotifyRideQianNengSlotUpdate only while the field is still null; the nested status is
		/// returned as is.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyRideQianNengSlotUpdate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyRideQianNengSlotUpdate == null) {
				obj.stCSNotifyRideQianNengSlotUpdate = new CSNotifyRideQianNengSlotUpdate();
			}
			ret = obj.stCSNotifyRideQianNengSlotUpdate.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Uses the same create-if-null-then-unpack steps for obj.stCSNotifyLegionInfo; any error
		/// from CSNotifyLegionInfo.unpack is returned without being wrapped or translated.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyLegionInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLegionInfo == null) {
				obj.stCSNotifyLegionInfo = new CSNotifyLegionInfo();
			}
			ret = obj.stCSNotifyLegionInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Reads obj.stCSReqCreateLegion from the buffer. If decoding fails, the field still points
		/// at the instance allocated here, or at the one that was already there.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqCreateLegion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCreateLegion == null) {
				obj.stCSReqCreateLegion = new CSReqCreateLegion();
			}
			ret = obj.stCSReqCreateLegion.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Ensures obj.stCSReqApplyLegionList exists, then lets that instance consume its own data
		/// from srcBuf under the given cutVer.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqApplyLegionList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqApplyLegionList == null) {
				obj.stCSReqApplyLegionList = new CSReqApplyLegionList();
			}
			ret = obj.stCSReqApplyLegionList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Populates obj.stCSRspApplyLegionList. An instance already present on obj is decoded into
		/// rather than discarded and replaced.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspApplyLegionList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspApplyLegionList == null) {
				obj.stCSRspApplyLegionList = new CSRspApplyLegionList();
			}
			ret = obj.stCSRspApplyLegionList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSReqApplyJoinLegion. Apart from creating the field when it is null, this
		/// helper adds no checks of its own; every rule about the data lives in
		/// CSReqApplyJoinLegion.unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqApplyJoinLegion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqApplyJoinLegion == null) {
				obj.stCSReqApplyJoinLegion = new CSReqApplyJoinLegion();
			}
			ret = obj.stCSReqApplyJoinLegion.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Unpacks obj.stCSRspApplyJoinLegion through its own unpack method and reports
		/// TDR_NO_ERROR only when that call does.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspApplyJoinLegion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspApplyJoinLegion == null) {
				obj.stCSRspApplyJoinLegion = new CSRspApplyJoinLegion();
			}
			ret = obj.stCSRspApplyJoinLegion.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Lazily creates obj.stCSReqApplyLegionFamilyList and fills it from srcBuf; the returned
		/// status comes straight from the member's decoder.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqApplyLegionFamilyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqApplyLegionFamilyList == null) {
				obj.stCSReqApplyLegionFamilyList = new CSReqApplyLegionFamilyList();
			}
			ret = obj.stCSReqApplyLegionFamilyList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Fills obj.stCSRspApplyLegionFamilyList from the buffer. How much of srcBuf is read is
		/// left entirely to CSRspApplyLegionFamilyList.unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspApplyLegionFamilyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspApplyLegionFamilyList == null) {
				obj.stCSRspApplyLegionFamilyList = new CSRspApplyLegionFamilyList();
			}
			ret = obj.stCSRspApplyLegionFamilyList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSReqAnswerApplyLegion. A null field is filled before the call, so the
		/// nested unpack never runs on a null reference.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqAnswerApplyLegion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAnswerApplyLegion == null) {
				obj.stCSReqAnswerApplyLegion = new CSReqAnswerApplyLegion();
			}
			ret = obj.stCSReqAnswerApplyLegion.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Reads obj.stCSRspAnswerApplyLegion, allocating it on first use. Any failure code is
		/// passed back to the caller unchanged.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspAnswerApplyLegion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspAnswerApplyLegion == null) {
				obj.stCSRspAnswerApplyLegion = new CSRspAnswerApplyLegion();
			}
			ret = obj.stCSRspAnswerApplyLegion.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes into obj.stCSReqSetLegionRecruitStat, reusing the existing instance when there
		/// is one, and returns the member decoder's result.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSetLegionRecruitStat(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSetLegionRecruitStat == null) {
				obj.stCSReqSetLegionRecruitStat = new CSReqSetLegionRecruitStat();
			}
			ret = obj.stCSReqSetLegionRecruitStat.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Fills obj.stCSRspSetLegionRecruitStat. Because cutVer is forwarded untouched, any
		/// version-dependent handling belongs to CSRspSetLegionRecruitStat.unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspSetLegionRecruitStat(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspSetLegionRecruitStat == null) {
				obj.stCSRspSetLegionRecruitStat = new CSRspSetLegionRecruitStat();
			}
			ret = obj.stCSRspSetLegionRecruitStat.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Unpacks obj.stCSNotifyLegionRedPoint, creating a CSNotifyLegionRedPoint first if the
		/// field is null; the status is not altered here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyLegionRedPoint(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLegionRedPoint == null) {
				obj.stCSNotifyLegionRedPoint = new CSNotifyLegionRedPoint();
			}
			ret = obj.stCSNotifyLegionRedPoint.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSReqSetLegionFlagName from srcBuf. After an error, obj keeps the member
		/// in whatever state its unpack stopped in.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSetLegionFlagName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSetLegionFlagName == null) {
				obj.stCSReqSetLegionFlagName = new CSReqSetLegionFlagName();
			}
			ret = obj.stCSReqSetLegionFlagName.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Populates obj.stCSReqSetLegionDeclaration through its own decoder, creating the field on
		/// first use.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSetLegionDeclaration(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSetLegionDeclaration == null) {
				obj.stCSReqSetLegionDeclaration = new CSReqSetLegionDeclaration();
			}
			ret = obj.stCSReqSetLegionDeclaration.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Reads obj.stCSReqKickLegionFamily. Only this one field of obj is written; every other
		/// member keeps its value.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqKickLegionFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqKickLegionFamily == null) {
				obj.stCSReqKickLegionFamily = new CSReqKickLegionFamily();
			}
			ret = obj.stCSReqKickLegionFamily.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSReqLegionRecruitFamilyList; a fresh CSReqLegionRecruitFamilyList is made
		/// only when none is attached yet.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqLegionRecruitFamilyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqLegionRecruitFamilyList == null) {
				obj.stCSReqLegionRecruitFamilyList = new CSReqLegionRecruitFamilyList();
			}
			ret = obj.stCSReqLegionRecruitFamilyList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Fills obj.stCSRspLegionRecruitFamilyList from the buffer and returns TDR_NO_ERROR or the
		/// first error its unpack produced.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspLegionRecruitFamilyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspLegionRecruitFamilyList == null) {
				obj.stCSRspLegionRecruitFamilyList = new CSRspLegionRecruitFamilyList();
			}
			ret = obj.stCSRspLegionRecruitFamilyList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Unpacks obj.stCSReqLegionRecruitFamily, reusing any instance already on obj instead of
		/// allocating a new one.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqLegionRecruitFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqLegionRecruitFamily == null) {
				obj.stCSReqLegionRecruitFamily = new CSReqLegionRecruitFamily();
			}
			ret = obj.stCSReqLegionRecruitFamily.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSNotifyLegionRecruitFamily. The shared buffer variable is handed on by
		/// ref, so the caller sees any change the nested unpack makes to it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyLegionRecruitFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLegionRecruitFamily == null) {
				obj.stCSNotifyLegionRecruitFamily = new CSNotifyLegionRecruitFamily();
			}
			ret = obj.stCSNotifyLegionRecruitFamily.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Reads obj.stCSReqAnswerLegionRecruitFamily with the lazy allocation used throughout this
		/// class, returning the nested status verbatim.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqAnswerLegionRecruitFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAnswerLegionRecruitFamily == null) {
				obj.stCSReqAnswerLegionRecruitFamily = new CSReqAnswerLegionRecruitFamily();
			}
			ret = obj.stCSReqAnswerLegionRecruitFamily.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Fills obj.stCSReqLeaveLegion. Both exits return the same ret, so callers only ever
		/// receive what CSReqLeaveLegion.unpack reported.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqLeaveLegion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqLeaveLegion == null) {
				obj.stCSReqLeaveLegion = new CSReqLeaveLegion();
			}
			ret = obj.stCSReqLeaveLegion.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSReqLegionInfo, creating a CSReqLegionInfo when the field is null, and
		/// leaves all validation to that type's unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqLegionInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqLegionInfo == null) {
				obj.stCSReqLegionInfo = new CSReqLegionInfo();
			}
			ret = obj.stCSReqLegionInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Populates obj.stCSReqSgzConfInfo from srcBuf under the caller's cutVer; the field is
		/// allocated only if it is missing.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSgzConfInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSgzConfInfo == null) {
				obj.stCSReqSgzConfInfo = new CSReqSgzConfInfo();
			}
			ret = obj.stCSReqSgzConfInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Unpacks obj.stCSRspSgzConfInfo. A failed decode is reported through the return value
		/// only, since nothing is thrown or reset here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspSgzConfInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspSgzConfInfo == null) {
				obj.stCSRspSgzConfInfo = new CSRspSgzConfInfo();
			}
			ret = obj.stCSRspSgzConfInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSRspSetLegionFlagName, reusing an existing instance, and forwards the
		/// result of its unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspSetLegionFlagName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspSetLegionFlagName == null) {
				obj.stCSRspSetLegionFlagName = new CSRspSetLegionFlagName();
			}
			ret = obj.stCSRspSetLegionFlagName.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Fills obj.stCSRspSetLegionDeclaration; the helper performs no reads of its own on srcBuf
		/// and delegates all reading to the member.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspSetLegionDeclaration(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspSetLegionDeclaration == null) {
				obj.stCSRspSetLegionDeclaration = new CSRspSetLegionDeclaration();
			}
			ret = obj.stCSRspSetLegionDeclaration.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Reads obj.stCSRspKickLegionFamily, allocating a CSRspKickLegionFamily on first use and
		/// returning its decoder's status.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspKickLegionFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspKickLegionFamily == null) {
				obj.stCSRspKickLegionFamily = new CSRspKickLegionFamily();
			}
			ret = obj.stCSRspKickLegionFamily.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSNotifyLeaveLegion. If the nested unpack fails, the member remains
		/// attached to obj rather than being cleared back to null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyLeaveLegion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLeaveLegion == null) {
				obj.stCSNotifyLeaveLegion = new CSNotifyLeaveLegion();
			}
			ret = obj.stCSNotifyLeaveLegion.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Unpacks obj.stCSReqDepositLegionFund through CSReqDepositLegionFund.unpack, creating the
		/// field first when it is null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqDepositLegionFund(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDepositLegionFund == null) {
				obj.stCSReqDepositLegionFund = new CSReqDepositLegionFund();
			}
			ret = obj.stCSReqDepositLegionFund.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Populates obj.stCSReqTakeLegionFund from the buffer; the version argument cutVer passes
		/// through without being checked here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqTakeLegionFund(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqTakeLegionFund == null) {
				obj.stCSReqTakeLegionFund = new CSReqTakeLegionFund();
			}
			ret = obj.stCSReqTakeLegionFund.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSReqRecruitLegionList, creating it on demand and returning the member
		/// decoder's error code unchanged.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqRecruitLegionList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRecruitLegionList == null) {
				obj.stCSReqRecruitLegionList = new CSReqRecruitLegionList();
			}
			ret = obj.stCSReqRecruitLegionList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Fills obj.stCSRspRecruitLegionList, decoding into any existing instance so that the
		/// object reference on obj stays the same.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspRecruitLegionList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspRecruitLegionList == null) {
				obj.stCSRspRecruitLegionList = new CSRspRecruitLegionList();
			}
			ret = obj.stCSRspRecruitLegionList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Reads obj.stCSReqRecruitLegion. The null check guarantees a target exists before unpack
		/// is called on it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqRecruitLegion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRecruitLegion == null) {
				obj.stCSReqRecruitLegion = new CSReqRecruitLegion();
			}
			ret = obj.stCSReqRecruitLegion.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Unpacks obj.stCSRspRecruitLegion from srcBuf and returns that call's status, with
		/// TDR_NO_ERROR meaning it succeeded.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspRecruitLegion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspRecruitLegion == null) {
				obj.stCSRspRecruitLegion = new CSRspRecruitLegion();
			}
			ret = obj.stCSRspRecruitLegion.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSNotifyRecruitLegion using the shared lazy-create pattern; no other field
		/// of obj is read or changed.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyRecruitLegion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyRecruitLegion == null) {
				obj.stCSNotifyRecruitLegion = new CSNotifyRecruitLegion();
			}
			ret = obj.stCSNotifyRecruitLegion.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Fills obj.stCSReqAnswerLegionRecruit, allocating a CSReqAnswerLegionRecruit only when
		/// the field is empty, and forwards its result.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqAnswerLegionRecruit(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAnswerLegionRecruit == null) {
				obj.stCSReqAnswerLegionRecruit = new CSReqAnswerLegionRecruit();
			}
			ret = obj.stCSReqAnswerLegionRecruit.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSReqForceLegionList from the buffer; the member's own unpack decides what
		/// counts as an error.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqForceLegionList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqForceLegionList == null) {
				obj.stCSReqForceLegionList = new CSReqForceLegionList();
			}
			ret = obj.stCSReqForceLegionList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Populates obj.stCSRspForceLegionList, reusing whatever instance obj already carries in
		/// that field.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspForceLegionList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspForceLegionList == null) {
				obj.stCSRspForceLegionList = new CSRspForceLegionList();
			}
			ret = obj.stCSRspForceLegionList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Unpacks obj.stCSReqKickForceLegion. On error, the partly filled member stays on obj and
		/// the code goes back to the caller.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqKickForceLegion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqKickForceLegion == null) {
				obj.stCSReqKickForceLegion = new CSReqKickForceLegion();
			}
			ret = obj.stCSReqKickForceLegion.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Reads obj.stCSRspKickForceLegion via its decoder, creating it first if needed; the
		/// status is neither inspected further nor changed.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspKickForceLegion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspKickForceLegion == null) {
				obj.stCSRspKickForceLegion = new CSRspKickForceLegion();
			}
			ret = obj.stCSRspKickForceLegion.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSReqLeaveForce, allocating it on first use, and hands srcBuf and cutVer
		/// through to its unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqLeaveForce(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqLeaveForce == null) {
				obj.stCSReqLeaveForce = new CSReqLeaveForce();
			}
			ret = obj.stCSReqLeaveForce.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Fills obj.stCSRspLeaveForce; a null field becomes a new CSRspLeaveForce before any data
		/// is read into it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspLeaveForce(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspLeaveForce == null) {
				obj.stCSRspLeaveForce = new CSRspLeaveForce();
			}
			ret = obj.stCSRspLeaveForce.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Unpacks obj.stCSReqLegionFundInfo from srcBuf and returns exactly what
		/// CSReqLegionFundInfo.unpack returned.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqLegionFundInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqLegionFundInfo == null) {
				obj.stCSReqLegionFundInfo = new CSReqLegionFundInfo();
			}
			ret = obj.stCSReqLegionFundInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSNotifyLegionFundInfo, keeping an existing instance if present and
		/// creating one otherwise.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyLegionFundInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLegionFundInfo == null) {
				obj.stCSNotifyLegionFundInfo = new CSNotifyLegionFundInfo();
			}
			ret = obj.stCSNotifyLegionFundInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Populates obj.stCSReqLegionFundFlow through its own unpack, which receives the caller's
		/// buffer variable by ref.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqLegionFundFlow(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqLegionFundFlow == null) {
				obj.stCSReqLegionFundFlow = new CSReqLegionFundFlow();
			}
			ret = obj.stCSReqLegionFundFlow.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Reads obj.stCSRspLegionFundFlow; after a failure the field still holds the instance that
		/// was being decoded.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspLegionFundFlow(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspLegionFundFlow == null) {
				obj.stCSRspLegionFundFlow = new CSRspLegionFundFlow();
			}
			ret = obj.stCSRspLegionFundFlow.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSReqGetManorMedal, creating a CSReqGetManorMedal if none exists, and
		/// returns the nested status.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetManorMedal(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetManorMedal == null) {
				obj.stCSReqGetManorMedal = new CSReqGetManorMedal();
			}
			ret = obj.stCSReqGetManorMedal.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Fills obj.stCSNotifySgzEntry from the buffer; all parsing rules sit in
		/// CSNotifySgzEntry.unpack, not here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifySgzEntry(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifySgzEntry == null) {
				obj.stCSNotifySgzEntry = new CSNotifySgzEntry();
			}
			ret = obj.stCSNotifySgzEntry.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Unpacks obj.stCSNotifySgzStatus with lazy allocation; the result is TDR_NO_ERROR only if
		/// the member decoded cleanly.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifySgzStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifySgzStatus == null) {
				obj.stCSNotifySgzStatus = new CSNotifySgzStatus();
			}
			ret = obj.stCSNotifySgzStatus.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSReqQuerySgzBattleRegionInfo, reusing any instance already attached and
		/// forwarding cutVer unchanged.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqQuerySgzBattleRegionInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQuerySgzBattleRegionInfo == null) {
				obj.stCSReqQuerySgzBattleRegionInfo = new CSReqQuerySgzBattleRegionInfo();
			}
			ret = obj.stCSReqQuerySgzBattleRegionInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Fills obj.stCSResQuerySgzBattleRegionInfo. The field name is used as declared, and the
		/// member is allocated only when it is null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResQuerySgzBattleRegionInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResQuerySgzBattleRegionInfo == null) {
				obj.stCSResQuerySgzBattleRegionInfo = new CSResQuerySgzBattleRegionInfo();
			}
			ret = obj.stCSResQuerySgzBattleRegionInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Reads obj.stCSReqAuctionSgzCity through its decoder, creating it on first use and
		/// returning that decoder's status.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqAuctionSgzCity(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAuctionSgzCity == null) {
				obj.stCSReqAuctionSgzCity = new CSReqAuctionSgzCity();
			}
			ret = obj.stCSReqAuctionSgzCity.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
		/// <summary>
		/// Decodes obj.stCSReqReadinessSgzCity. Like every helper in this class, it writes only its
		/// own field and leaves the meaning of cutVer to the member type.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqReadinessSgzCity(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqReadinessSgzCity == null) {
				obj.stCSReqReadinessSgzCity = new CSReqReadinessSgzCity();
			}
			ret = obj.stCSReqReadinessSgzCity.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			return ret;
		}
	}
}
