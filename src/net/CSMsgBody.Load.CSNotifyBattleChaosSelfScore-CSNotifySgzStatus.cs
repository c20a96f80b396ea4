/*
 * Decodes one member of the message body at a time from a read buffer, with one static helper per
 * member type. Each helper takes the body being filled, the shared reader and a version value. It
 * reuses the member the body already holds, or allocates a fresh one when that field is null, then
 * passes the reader and version to that member's own load. The reader is passed by reference, so
 * each helper reads from the caller's position and leaves the reader wherever the nested load
 * stops. The nested load's error code is returned unchanged to whichever caller invoked the
 * helper.
 */
namespace net
{
public partial class CSMsgBody{
	/// <summary>
	/// Fills obj.stCSNotifyBattleChaosSelfScore from srcBuf. obj must not be null, because its
	/// field is read before anything else happens.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyBattleChaosSelfScore(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Starts as success, but the nested load overwrites it before any return, so this initial
		// value never reaches the caller.
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						// Allocates only when the field is empty. An instance left from an earlier
						// decode is reused and loaded into in place.
						if (obj.stCSNotifyBattleChaosSelfScore == null) {
			obj.stCSNotifyBattleChaosSelfScore = new CSNotifyBattleChaosSelfScore();
		}
		// The member is assigned before this call, so if load fails the body keeps a partly filled
		// object rather than null. cutVer is forwarded unchanged.
		iRet = obj.stCSNotifyBattleChaosSelfScore.load(ref srcBuf, cutVer);
		// This early return and the final one both yield iRet, so the helper's result equals the
		// nested load's code in every case.
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Follows the same lazy-create-then-load steps for stCSNotifyBattleChaosRtScoreRank. A failing
	/// code is passed straight back, and srcBuf is not rewound here.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyBattleChaosRtScoreRank(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyBattleChaosRtScoreRank == null) {
			obj.stCSNotifyBattleChaosRtScoreRank = new CSNotifyBattleChaosRtScoreRank();
		}
		iRet = obj.stCSNotifyBattleChaosRtScoreRank.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSNotifyBattleChaosResult. When the field already holds an object, that same object
	/// is loaded into, so earlier references to it see this call's data.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyBattleChaosResult(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyBattleChaosResult == null) {
			obj.stCSNotifyBattleChaosResult = new CSNotifyBattleChaosResult();
		}
		iRet = obj.stCSNotifyBattleChaosResult.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSNotifyRideQianNengSlotInfo. The helper only creates and delegates, so how many
	/// bytes are read and what counts as an error is decided entirely by that type's load.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyRideQianNengSlotInfo(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyRideQianNengSlotInfo == null) {
			obj.stCSNotifyRideQianNengSlotInfo = new CSNotifyRideQianNengSlotInfo();
		}
		iRet = obj.stCSNotifyRideQianNengSlotInfo.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSReqFeedRideQianNeng from the shared reader. Whatever position srcBuf holds on
	/// entry is where this member's bytes must begin.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqFeedRideQianNeng(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqFeedRideQianNeng == null) {
			obj.stCSReqFeedRideQianNeng = new CSReqFeedRideQianNeng();
		}
		iRet = obj.stCSReqFeedRideQianNeng.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSRspFeedRideQianNeng, allocating it on first use. A null body argument throws at
	/// the field check, before any reading.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspFeedRideQianNeng(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspFeedRideQianNeng == null) {
			obj.stCSRspFeedRideQianNeng = new CSRspFeedRideQianNeng();
		}
		iRet = obj.stCSRspFeedRideQianNeng.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSNotifyRideQianNengSlotUpdate. cutVer goes through untouched, so any
	/// version-dependent skipping of fields happens only inside the nested load.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyRideQianNengSlotUpdate(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyRideQianNengSlotUpdate == null) {
			obj.stCSNotifyRideQianNengSlotUpdate = new CSNotifyRideQianNengSlotUpdate();
		}
		iRet = obj.stCSNotifyRideQianNengSlotUpdate.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSNotifyLegionInfo. On failure the field is still set, so callers that test it for
	/// null cannot use that to detect a failed decode.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyLegionInfo(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyLegionInfo == null) {
			obj.stCSNotifyLegionInfo = new CSNotifyLegionInfo();
		}
		iRet = obj.stCSNotifyLegionInfo.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSReqCreateLegion, reusing any instance left from a previous message. The result is
	/// exactly the nested load's error code.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqCreateLegion(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqCreateLegion == null) {
			obj.stCSReqCreateLegion = new CSReqCreateLegion();
		}
		iRet = obj.stCSReqCreateLegion.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSReqApplyLegionList. Because srcBuf is passed by ref, the reader changes made by
	/// the nested load are visible to the caller.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqApplyLegionList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqApplyLegionList == null) {
			obj.stCSReqApplyLegionList = new CSReqApplyLegionList();
		}
		iRet = obj.stCSReqApplyLegionList.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSRspApplyLegionList, creating it only when the field is null, then delegating all
	/// parsing to its load.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspApplyLegionList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspApplyLegionList == null) {
			obj.stCSRspApplyLegionList = new CSRspApplyLegionList();
		}
		iRet = obj.stCSRspApplyLegionList.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSReqApplyJoinLegion. Loading is never skipped, even when the field already holds
	/// data; the existing object is loaded again.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqApplyJoinLegion(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqApplyJoinLegion == null) {
			obj.stCSReqApplyJoinLegion = new CSReqApplyJoinLegion();
		}
		iRet = obj.stCSReqApplyJoinLegion.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSRspApplyJoinLegion. No validation is done here beyond what the nested load reports
	/// through its return code.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspApplyJoinLegion(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspApplyJoinLegion == null) {
			obj.stCSRspApplyJoinLegion = new CSRspApplyJoinLegion();
		}
		iRet = obj.stCSRspApplyJoinLegion.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSReqApplyLegionFamilyList with the same steps as its neighbours: null check,
	/// allocate if needed, delegate, propagate the error.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqApplyLegionFamilyList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqApplyLegionFamilyList == null) {
			obj.stCSReqApplyLegionFamilyList = new CSReqApplyLegionFamilyList();
		}
		iRet = obj.stCSReqApplyLegionFamilyList.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSRspApplyLegionFamilyList. Reading starts at the reader's current position, so the
	/// caller must already have consumed any preceding header bytes.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspApplyLegionFamilyList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspApplyLegionFamilyList == null) {
			obj.stCSRspApplyLegionFamilyList = new CSRspApplyLegionFamilyList();
		}
		iRet = obj.stCSRspApplyLegionFamilyList.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSReqAnswerApplyLegion. The object is attached to obj before reading, so a failure
	/// still leaves it reachable from the body.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqAnswerApplyLegion(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqAnswerApplyLegion == null) {
			obj.stCSReqAnswerApplyLegion = new CSReqAnswerApplyLegion();
		}
		iRet = obj.stCSReqAnswerApplyLegion.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSRspAnswerApplyLegion, reusing an existing instance where present. The version
	/// value reaches the nested load unchanged.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspAnswerApplyLegion(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspAnswerApplyLegion == null) {
			obj.stCSRspAnswerApplyLegion = new CSRspAnswerApplyLegion();
		}
		iRet = obj.stCSRspAnswerApplyLegion.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSReqSetLegionRecruitStat. Any error code other than success is returned at once,
	/// and nothing after the load runs in that case.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqSetLegionRecruitStat(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqSetLegionRecruitStat == null) {
			obj.stCSReqSetLegionRecruitStat = new CSReqSetLegionRecruitStat();
		}
		iRet = obj.stCSReqSetLegionRecruitStat.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSRspSetLegionRecruitStat, creating it on first use and passing on whatever code its
	/// load produces.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspSetLegionRecruitStat(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspSetLegionRecruitStat == null) {
			obj.stCSRspSetLegionRecruitStat = new CSRspSetLegionRecruitStat();
		}
		iRet = obj.stCSRspSetLegionRecruitStat.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSNotifyLegionRedPoint. Only this one field of obj is touched; other members of the
	/// body keep their values.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyLegionRedPoint(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyLegionRedPoint == null) {
			obj.stCSNotifyLegionRedPoint = new CSNotifyLegionRedPoint();
		}
		iRet = obj.stCSNotifyLegionRedPoint.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSReqSetLegionFlagName. The helper adds no length or content checks of its own;
	/// those belong to the nested load.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqSetLegionFlagName(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqSetLegionFlagName == null) {
			obj.stCSReqSetLegionFlagName = new CSReqSetLegionFlagName();
		}
		iRet = obj.stCSReqSetLegionFlagName.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSReqSetLegionDeclaration with lazy allocation. srcBuf advances only as far as the
	/// nested load reads.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqSetLegionDeclaration(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqSetLegionDeclaration == null) {
			obj.stCSReqSetLegionDeclaration = new CSReqSetLegionDeclaration();
		}
		iRet = obj.stCSReqSetLegionDeclaration.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSReqKickLegionFamily. Calling it twice on one body reuses the first object instead
	/// of allocating a second.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqKickLegionFamily(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqKickLegionFamily == null) {
			obj.stCSReqKickLegionFamily = new CSReqKickLegionFamily();
		}
		iRet = obj.stCSReqKickLegionFamily.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSReqLegionRecruitFamilyList, delegating every byte of parsing to its load and
	/// returning that load's code.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqLegionRecruitFamilyList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqLegionRecruitFamilyList == null) {
			obj.stCSReqLegionRecruitFamilyList = new CSReqLegionRecruitFamilyList();
		}
		iRet = obj.stCSReqLegionRecruitFamilyList.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSRspLegionRecruitFamilyList. If the field is null it is created here, so after this
	/// call the field is never null.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspLegionRecruitFamilyList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspLegionRecruitFamilyList == null) {
			obj.stCSRspLegionRecruitFamilyList = new CSRspLegionRecruitFamilyList();
		}
		iRet = obj.stCSRspLegionRecruitFamilyList.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSReqLegionRecruitFamily. The body is modified in place, so the caller sees the
	/// result through obj rather than through a return value.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqLegionRecruitFamily(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqLegionRecruitFamily == null) {
			obj.stCSReqLegionRecruitFamily = new CSReqLegionRecruitFamily();
		}
		iRet = obj.stCSReqLegionRecruitFamily.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSNotifyLegionRecruitFamily with the shared pattern. On a non-success code the
	/// member may hold only part of the message.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyLegionRecruitFamily(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyLegionRecruitFamily == null) {
			obj.stCSNotifyLegionRecruitFamily = new CSNotifyLegionRecruitFamily();
		}
		iRet = obj.stCSNotifyLegionRecruitFamily.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSReqAnswerLegionRecruitFamily. cutVer is handed down unchanged so the nested type
	/// applies its own version rules.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqAnswerLegionRecruitFamily(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqAnswerLegionRecruitFamily == null) {
			obj.stCSReqAnswerLegionRecruitFamily = new CSReqAnswerLegionRecruitFamily();
		}
		iRet = obj.stCSReqAnswerLegionRecruitFamily.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSReqLeaveLegion, creating the member if absent. The return value is the nested
	/// load's code without translation.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqLeaveLegion(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqLeaveLegion == null) {
			obj.stCSReqLeaveLegion = new CSReqLeaveLegion();
		}
		iRet = obj.stCSReqLeaveLegion.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSReqLegionInfo. It reads from the same reader position the caller had, so it
	/// depends on the caller's ordering of reads.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqLegionInfo(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqLegionInfo == null) {
			obj.stCSReqLegionInfo = new CSReqLegionInfo();
		}
		iRet = obj.stCSReqLegionInfo.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSReqSgzConfInfo. Existing instances are loaded into rather than replaced, so object
	/// identity survives repeated decodes.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqSgzConfInfo(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqSgzConfInfo == null) {
			obj.stCSReqSgzConfInfo = new CSReqSgzConfInfo();
		}
		iRet = obj.stCSReqSgzConfInfo.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSRspSgzConfInfo. Allocation happens before reading, so even a load that fails
	/// immediately leaves a non-null field.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspSgzConfInfo(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspSgzConfInfo == null) {
			obj.stCSRspSgzConfInfo = new CSRspSgzConfInfo();
		}
		iRet = obj.stCSRspSgzConfInfo.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSRspSetLegionFlagName, delegating to its load with the caller's reader and version
	/// and returning the resulting code.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspSetLegionFlagName(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspSetLegionFlagName == null) {
			obj.stCSRspSetLegionFlagName = new CSRspSetLegionFlagName();
		}
		iRet = obj.stCSRspSetLegionFlagName.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSRspSetLegionDeclaration. No state beyond this field and the reader is changed by
	/// the helper itself.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspSetLegionDeclaration(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspSetLegionDeclaration == null) {
			obj.stCSRspSetLegionDeclaration = new CSRspSetLegionDeclaration();
		}
		iRet = obj.stCSRspSetLegionDeclaration.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSRspKickLegionFamily with the same create-if-null then load steps, so a failure
	/// leaves the member attached to obj.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspKickLegionFamily(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspKickLegionFamily == null) {
			obj.stCSRspKickLegionFamily = new CSRspKickLegionFamily();
		}
		iRet = obj.stCSRspKickLegionFamily.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSNotifyLeaveLegion. Whatever the nested load reads is consumed from srcBuf for the
	/// caller as well, because of the ref parameter.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyLeaveLegion(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyLeaveLegion == null) {
			obj.stCSNotifyLeaveLegion = new CSNotifyLeaveLegion();
		}
		iRet = obj.stCSNotifyLeaveLegion.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSReqDepositLegionFund. Numeric ranges of the decoded values are not checked here;
	/// only the nested load's code is reported.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqDepositLegionFund(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqDepositLegionFund == null) {
			obj.stCSReqDepositLegionFund = new CSReqDepositLegionFund();
		}
		iRet = obj.stCSReqDepositLegionFund.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSReqTakeLegionFund, creating the member on first use and returning its load's
	/// result unchanged.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqTakeLegionFund(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqTakeLegionFund == null) {
			obj.stCSReqTakeLegionFund = new CSReqTakeLegionFund();
		}
		iRet = obj.stCSReqTakeLegionFund.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSReqRecruitLegionList. A second call on the same body reloads the existing object
	/// rather than making a new one.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqRecruitLegionList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqRecruitLegionList == null) {
			obj.stCSReqRecruitLegionList = new CSReqRecruitLegionList();
		}
		iRet = obj.stCSReqRecruitLegionList.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSRspRecruitLegionList. The field is guaranteed non-null on return, whether the load
	/// succeeded or not.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspRecruitLegionList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspRecruitLegionList == null) {
			obj.stCSRspRecruitLegionList = new CSRspRecruitLegionList();
		}
		iRet = obj.stCSRspRecruitLegionList.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSReqRecruitLegion, passing the reader by reference so its position after the call
	/// reflects what was consumed.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqRecruitLegion(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqRecruitLegion == null) {
			obj.stCSReqRecruitLegion = new CSReqRecruitLegion();
		}
		iRet = obj.stCSReqRecruitLegion.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSRspRecruitLegion with lazy allocation, returning the nested load's error code
	/// directly.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspRecruitLegion(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspRecruitLegion == null) {
			obj.stCSRspRecruitLegion = new CSRspRecruitLegion();
		}
		iRet = obj.stCSRspRecruitLegion.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSNotifyRecruitLegion. Reading begins at the reader's current position and ends
	/// where the nested load stops.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyRecruitLegion(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyRecruitLegion == null) {
			obj.stCSNotifyRecruitLegion = new CSNotifyRecruitLegion();
		}
		iRet = obj.stCSNotifyRecruitLegion.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSReqAnswerLegionRecruit. The version value is forwarded untouched, so this helper
	/// behaves the same for every cutVer.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqAnswerLegionRecruit(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqAnswerLegionRecruit == null) {
			obj.stCSReqAnswerLegionRecruit = new CSReqAnswerLegionRecruit();
		}
		iRet = obj.stCSReqAnswerLegionRecruit.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSReqForceLegionList, allocating it if the field is null and propagating any failure
	/// at once.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqForceLegionList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqForceLegionList == null) {
			obj.stCSReqForceLegionList = new CSReqForceLegionList();
		}
		iRet = obj.stCSReqForceLegionList.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSRspForceLegionList. Like every helper here, it makes one nested load call and
	/// performs no retry.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspForceLegionList(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspForceLegionList == null) {
			obj.stCSRspForceLegionList = new CSRspForceLegionList();
		}
		iRet = obj.stCSRspForceLegionList.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSReqKickForceLegion. An object left from earlier use is reloaded in place rather
	/// than discarded.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqKickForceLegion(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqKickForceLegion == null) {
			obj.stCSReqKickForceLegion = new CSReqKickForceLegion();
		}
		iRet = obj.stCSReqKickForceLegion.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSRspKickForceLegion, attaching the member before reading so the body holds it even
	/// when decoding stops early.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspKickForceLegion(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspKickForceLegion == null) {
			obj.stCSRspKickForceLegion = new CSRspKickForceLegion();
		}
		iRet = obj.stCSRspKickForceLegion.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSReqLeaveForce with the create-if-null then delegate steps. Its result equals the
	/// nested load's code.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqLeaveForce(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqLeaveForce == null) {
			obj.stCSReqLeaveForce = new CSReqLeaveForce();
		}
		iRet = obj.stCSReqLeaveForce.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSRspLeaveForce. obj must be non-null, because the field is checked before the
	/// reader is touched.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspLeaveForce(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspLeaveForce == null) {
			obj.stCSRspLeaveForce = new CSRspLeaveForce();
		}
		iRet = obj.stCSRspLeaveForce.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSReqLegionFundInfo. No bytes are read by the helper itself; all reading is done by
	/// the member's load.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqLegionFundInfo(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqLegionFundInfo == null) {
			obj.stCSReqLegionFundInfo = new CSReqLegionFundInfo();
		}
		iRet = obj.stCSReqLegionFundInfo.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSNotifyLegionFundInfo, reusing or creating the member and returning whatever code
	/// its load produces.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyLegionFundInfo(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyLegionFundInfo == null) {
			obj.stCSNotifyLegionFundInfo = new CSNotifyLegionFundInfo();
		}
		iRet = obj.stCSNotifyLegionFundInfo.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSReqLegionFundFlow. The reader passed by ref lets the caller continue from the
	/// position where this load finished.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqLegionFundFlow(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqLegionFundFlow == null) {
			obj.stCSReqLegionFundFlow = new CSReqLegionFundFlow();
		}
		iRet = obj.stCSReqLegionFundFlow.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSRspLegionFundFlow. On failure the caller gets the nested code, and the partly
	/// filled member stays on obj.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspLegionFundFlow(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspLegionFundFlow == null) {
			obj.stCSRspLegionFundFlow = new CSRspLegionFundFlow();
		}
		iRet = obj.stCSRspLegionFundFlow.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSReqGetManorMedal, creating it on first use and forwarding the reader and version
	/// to its load.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqGetManorMedal(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqGetManorMedal == null) {
			obj.stCSReqGetManorMedal = new CSReqGetManorMedal();
		}
		iRet = obj.stCSReqGetManorMedal.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fills stCSNotifySgzEntry. It follows the same steps as the other helpers, so changing one
	/// helper's pattern means changing them all alike.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifySgzEntry(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifySgzEntry == null) {
			obj.stCSNotifySgzEntry = new CSNotifySgzEntry();
		}
		iRet = obj.stCSNotifySgzEntry.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Loads stCSNotifySgzStatus with lazy allocation. The helper returns the nested load's code;
	/// an early failure leaves the field non-null.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifySgzStatus(CSMsgBody obj,ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifySgzStatus == null) {
			obj.stCSNotifySgzStatus = new CSNotifySgzStatus();
		}
		iRet = obj.stCSNotifySgzStatus.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}

		return iRet;
	}

}
}
