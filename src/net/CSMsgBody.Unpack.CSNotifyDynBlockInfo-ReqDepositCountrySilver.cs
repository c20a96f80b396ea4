/*
 * Decodes single members of a CSMsgBody from a TDR read buffer, with one private static helper per
 * member. Each helper checks whether the target field on obj is null and allocates it only then.
 * It hands the same srcBuf and cutVer to that member's own unpack and returns its TdrError code
 * unchanged. Because an existing member is reused, decoding into the same CSMsgBody again runs the
 * nested unpack on the earlier object rather than a fresh one. The helpers share no state besides
 * obj and the buffer, need no particular call order, and none of them chooses which member a
 * message carries.
 */
namespace net
{
public partial class CSMsgBody
{

	/// <summary>
	/// Decodes the CSNotifyDynBlockInfo member of obj; like every helper here it works only through
	/// the obj parameter, so obj must be non-null or the first field access throws.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifyDynBlockInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		// This initial TDR_NO_ERROR is always replaced by the nested unpack's result before
		// anything is returned.
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// Allocation happens only on null, so decoding a second message into the same obj reuses
		// the existing CSNotifyDynBlockInfo and its unpack runs on that object.
		if (obj.stCSNotifyDynBlockInfo == null) {
			obj.stCSNotifyDynBlockInfo = new CSNotifyDynBlockInfo();
		}
		// srcBuf is passed on by ref, so any change the nested unpack makes to the caller's buffer
		// variable is kept for whatever the caller reads next; cutVer is forwarded unchanged.
		ret = obj.stCSNotifyDynBlockInfo.unpack(ref srcBuf, cutVer);
		// Both exits return ret, so the caller receives the nested code exactly; a failure still
		// leaves the newly allocated member attached to obj.
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Same steps for stCSNotifyAddDynBlock: allocate a CSNotifyAddDynBlock only if the field is
	/// null, then return that object's unpack result.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifyAddDynBlock(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyAddDynBlock == null) {
			obj.stCSNotifyAddDynBlock = new CSNotifyAddDynBlock();
		}
		ret = obj.stCSNotifyAddDynBlock.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stCSNotifyDelDynBlock; an existing CSNotifyDelDynBlock instance is reused, so no new
	/// object is created when obj has been decoded into before.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifyDelDynBlock(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyDelDynBlock == null) {
			obj.stCSNotifyDelDynBlock = new CSNotifyDelDynBlock();
		}
		ret = obj.stCSNotifyDelDynBlock.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stCSNotifyDynTransInfo; the error code from CSNotifyDynTransInfo.unpack is passed
	/// through without being mapped or logged.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifyDynTransInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyDynTransInfo == null) {
			obj.stCSNotifyDynTransInfo = new CSNotifyDynTransInfo();
		}
		ret = obj.stCSNotifyDynTransInfo.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stCSNotifyAddDynTrans with a lazily created CSNotifyAddDynTrans and returns whatever
	/// its unpack reports.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifyAddDynTrans(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyAddDynTrans == null) {
			obj.stCSNotifyAddDynTrans = new CSNotifyAddDynTrans();
		}
		ret = obj.stCSNotifyAddDynTrans.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// stCSNotifyDelDynTrans is filled the same way; the buffer and cutVer reach
	/// CSNotifyDelDynTrans.unpack exactly as the caller passed them.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifyDelDynTrans(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyDelDynTrans == null) {
			obj.stCSNotifyDelDynTrans = new CSNotifyDelDynTrans();
		}
		ret = obj.stCSNotifyDelDynTrans.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stCSNotifySafeAreaInfo; on any code other than TDR_NO_ERROR the member is still
	/// non-null, so a caller cannot use a null field to detect a failed decode.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifySafeAreaInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifySafeAreaInfo == null) {
			obj.stCSNotifySafeAreaInfo = new CSNotifySafeAreaInfo();
		}
		ret = obj.stCSNotifySafeAreaInfo.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// stCSNotifyAddSafeArea gets a CSNotifyAddSafeArea only when it has none; the returned code
	/// comes straight from that object's unpack.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifyAddSafeArea(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyAddSafeArea == null) {
			obj.stCSNotifyAddSafeArea = new CSNotifyAddSafeArea();
		}
		ret = obj.stCSNotifyAddSafeArea.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stCSNotifyDelSafeArea; nothing here inspects cutVer, so any handling of it belongs to
	/// CSNotifyDelSafeArea.unpack.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifyDelSafeArea(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyDelSafeArea == null) {
			obj.stCSNotifyDelSafeArea = new CSNotifyDelSafeArea();
		}
		ret = obj.stCSNotifyDelSafeArea.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stCSNotifyActorNotExistInServer through CSNotifyActorNotExistInServer.unpack,
	/// allocating the object first if obj lacks one.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifyActorNotExistInServer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyActorNotExistInServer == null) {
			obj.stCSNotifyActorNotExistInServer = new CSNotifyActorNotExistInServer();
		}
		ret = obj.stCSNotifyActorNotExistInServer.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// stCSNotifyFarViewNpcLeaveMap follows the same allocate-if-null, delegate and return-code
	/// sequence as the helpers above.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifyFarViewNpcLeaveMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyFarViewNpcLeaveMap == null) {
			obj.stCSNotifyFarViewNpcLeaveMap = new CSNotifyFarViewNpcLeaveMap();
		}
		ret = obj.stCSNotifyFarViewNpcLeaveMap.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stCSReqGetFollowActorPos into a reused or fresh CSReqGetFollowActorPos; the result
	/// is whatever that unpack reports.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSReqGetFollowActorPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGetFollowActorPos == null) {
			obj.stCSReqGetFollowActorPos = new CSReqGetFollowActorPos();
		}
		ret = obj.stCSReqGetFollowActorPos.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stCSResGetFollowActorPos; this helper and the one above fill separate fields, so
	/// running one leaves the other as it was.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSResGetFollowActorPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResGetFollowActorPos == null) {
			obj.stCSResGetFollowActorPos = new CSResGetFollowActorPos();
		}
		ret = obj.stCSResGetFollowActorPos.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	/// <summary>
	/// Fills stCSNotifySpeedCheckData from srcBuf via CSNotifySpeedCheckData.unpack, creating the
	/// object only when the field is null.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifySpeedCheckData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifySpeedCheckData == null) {
			obj.stCSNotifySpeedCheckData = new CSNotifySpeedCheckData();
		}
		ret = obj.stCSNotifySpeedCheckData.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// stRequestDoSkill holds a RequestDoSkill, a type without the CS prefix; it is allocated on
	/// null and its unpack code is returned.
	/// </summary>
	private static TdrError.ErrorType unpack_stRequestDoSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stRequestDoSkill == null) {
			obj.stRequestDoSkill = new RequestDoSkill();
		}
		ret = obj.stRequestDoSkill.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}


	/// <summary>
	/// Decodes stRequestCancelSkill through RequestCancelSkill.unpack; an already-present
	/// RequestCancelSkill is decoded into in place.
	/// </summary>
	private static TdrError.ErrorType unpack_stRequestCancelSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stRequestCancelSkill == null) {
			obj.stRequestCancelSkill = new RequestCancelSkill();
		}
		ret = obj.stRequestCancelSkill.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}


	/// <summary>
	/// stResponseSkillResult is filled by ResponseSkillResult.unpack; no other member of obj is
	/// touched by this call.
	/// </summary>
	private static TdrError.ErrorType unpack_stResponseSkillResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stResponseSkillResult == null) {
			obj.stResponseSkillResult = new ResponseSkillResult();
		}
		ret = obj.stResponseSkillResult.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stNotifyDoSkill; the NotifyDoSkill instance is created lazily and stays on obj
	/// whether or not unpack succeeds.
	/// </summary>
	private static TdrError.ErrorType unpack_stNotifyDoSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stNotifyDoSkill == null) {
			obj.stNotifyDoSkill = new NotifyDoSkill();
		}
		ret = obj.stNotifyDoSkill.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stNotifySkillEffect with NotifySkillEffect.unpack, passing cutVer through unchanged so
	/// the nested type sees the caller's value.
	/// </summary>
	private static TdrError.ErrorType unpack_stNotifySkillEffect(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stNotifySkillEffect == null) {
			obj.stNotifySkillEffect = new NotifySkillEffect();
		}
		ret = obj.stNotifySkillEffect.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stNotifyBuffSKill into a NotifyBuffSKill, allocating it only on null and returning
	/// its unpack code.
	/// </summary>
	private static TdrError.ErrorType unpack_stNotifyBuffSKill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stNotifyBuffSKill == null) {
			obj.stNotifyBuffSKill = new NotifyBuffSKill();
		}
		ret = obj.stNotifyBuffSKill.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// stRequestLearnSkill receives a RequestLearnSkill if absent, then that object's unpack
	/// supplies the returned error code.
	/// </summary>
	private static TdrError.ErrorType unpack_stRequestLearnSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stRequestLearnSkill == null) {
			obj.stRequestLearnSkill = new RequestLearnSkill();
		}
		ret = obj.stRequestLearnSkill.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stResponseLearnSkill; the helper adds no checks of its own, so a malformed buffer is
	/// reported only through ResponseLearnSkill.unpack's code.
	/// </summary>
	private static TdrError.ErrorType unpack_stResponseLearnSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stResponseLearnSkill == null) {
			obj.stResponseLearnSkill = new ResponseLearnSkill();
		}
		ret = obj.stResponseLearnSkill.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stRequestForgetSkill via RequestForgetSkill.unpack, reusing an existing instance when
	/// obj already has one.
	/// </summary>
	private static TdrError.ErrorType unpack_stRequestForgetSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stRequestForgetSkill == null) {
			obj.stRequestForgetSkill = new RequestForgetSkill();
		}
		ret = obj.stRequestForgetSkill.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stResponseForgetSkill into a ResponseForgetSkill and passes its TdrError code back
	/// unchanged.
	/// </summary>
	private static TdrError.ErrorType unpack_stResponseForgetSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stResponseForgetSkill == null) {
			obj.stResponseForgetSkill = new ResponseForgetSkill();
		}
		ret = obj.stResponseForgetSkill.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// stNotifySkillList is filled by NotifySkillList.unpack; since the object may be reused, what
	/// a second decode leaves in it depends on that unpack.
	/// </summary>
	private static TdrError.ErrorType unpack_stNotifySkillList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stNotifySkillList == null) {
			obj.stNotifySkillList = new NotifySkillList();
		}
		ret = obj.stNotifySkillList.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stRequestStopSkill through RequestStopSkill.unpack, creating the object first when
	/// the field is null.
	/// </summary>
	private static TdrError.ErrorType unpack_stRequestStopSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stRequestStopSkill == null) {
			obj.stRequestStopSkill = new RequestStopSkill();
		}
		ret = obj.stRequestStopSkill.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stNotifyStopSkill; as with every helper here, the only state touched is that one field
	/// and the buffer passed by ref.
	/// </summary>
	private static TdrError.ErrorType unpack_stNotifyStopSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stNotifyStopSkill == null) {
			obj.stNotifyStopSkill = new NotifyStopSkill();
		}
		ret = obj.stNotifyStopSkill.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stCSInstallSkillReq into a lazily created CSInstallSkillReq and returns the nested
	/// result.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSInstallSkillReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSInstallSkillReq == null) {
			obj.stCSInstallSkillReq = new CSInstallSkillReq();
		}
		ret = obj.stCSInstallSkillReq.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// stCSInstallSkillRes is filled by CSInstallSkillRes.unpack; a failure returns at once, but
	/// the allocated object remains on obj.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSInstallSkillRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSInstallSkillRes == null) {
			obj.stCSInstallSkillRes = new CSInstallSkillRes();
		}
		ret = obj.stCSInstallSkillRes.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stCSNotifyInstalledSkillList via CSNotifyInstalledSkillList.unpack, reusing an
	/// existing object when present.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifyInstalledSkillList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyInstalledSkillList == null) {
			obj.stCSNotifyInstalledSkillList = new CSNotifyInstalledSkillList();
		}
		ret = obj.stCSNotifyInstalledSkillList.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stCSNotifyClearSkillResult, allocating a CSNotifyClearSkillResult only when none is
	/// attached yet.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifyClearSkillResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyClearSkillResult == null) {
			obj.stCSNotifyClearSkillResult = new CSNotifyClearSkillResult();
		}
		ret = obj.stCSNotifyClearSkillResult.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stCSQueryActorHpReq; this request and the response below live in separate fields and
	/// are decoded independently.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSQueryActorHpReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSQueryActorHpReq == null) {
			obj.stCSQueryActorHpReq = new CSQueryActorHpReq();
		}
		ret = obj.stCSQueryActorHpReq.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stCSQueryActorHpRes from srcBuf with CSQueryActorHpRes.unpack and returns that code.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSQueryActorHpRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSQueryActorHpRes == null) {
			obj.stCSQueryActorHpRes = new CSQueryActorHpRes();
		}
		ret = obj.stCSQueryActorHpRes.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stCSNotifySkillConjureMonsterInfo, creating the CSNotifySkillConjureMonsterInfo on
	/// null before delegating.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifySkillConjureMonsterInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifySkillConjureMonsterInfo == null) {
			obj.stCSNotifySkillConjureMonsterInfo = new CSNotifySkillConjureMonsterInfo();
		}
		ret = obj.stCSNotifySkillConjureMonsterInfo.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// stCSReportHeroSpecialSceneHpReq is filled through CSReportHeroSpecialSceneHpReq.unpack with
	/// the caller's buffer and cutVer.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSReportHeroSpecialSceneHpReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReportHeroSpecialSceneHpReq == null) {
			obj.stCSReportHeroSpecialSceneHpReq = new CSReportHeroSpecialSceneHpReq();
		}
		ret = obj.stCSReportHeroSpecialSceneHpReq.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stCSNotifyAddAdvanceSkill; the nested code is returned whether it signals success or
	/// failure.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifyAddAdvanceSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyAddAdvanceSkill == null) {
			obj.stCSNotifyAddAdvanceSkill = new CSNotifyAddAdvanceSkill();
		}
		ret = obj.stCSNotifyAddAdvanceSkill.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	/// <summary>
	/// The field stCliNotitySvrSeq is given a CSCliNotitySvrSeq, whose name adds a CS prefix to the
	/// field's; the steps are otherwise identical.
	/// </summary>
	private static TdrError.ErrorType unpack_stCliNotitySvrSeq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCliNotitySvrSeq == null) {
			obj.stCliNotitySvrSeq = new CSCliNotitySvrSeq();
		}
		ret = obj.stCliNotitySvrSeq.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	/// <summary>
	/// Decodes stReqGetCountryInfo into a CSReqGetCountryInfo; here the field name omits the CS
	/// prefix its type carries.
	/// </summary>
	private static TdrError.ErrorType unpack_stReqGetCountryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stReqGetCountryInfo == null) {
			obj.stReqGetCountryInfo = new CSReqGetCountryInfo();
		}
		ret = obj.stReqGetCountryInfo.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stResGetCountryInfo through CSResGetCountryInfo.unpack, allocating on null.
	/// </summary>
	private static TdrError.ErrorType unpack_stResGetCountryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stResGetCountryInfo == null) {
			obj.stResGetCountryInfo = new CSResGetCountryInfo();
		}
		ret = obj.stResGetCountryInfo.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stNotifyUpdateCountryInfo into a CSNotifyUpdateCountryInfo and returns its unpack
	/// result.
	/// </summary>
	private static TdrError.ErrorType unpack_stNotifyUpdateCountryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stNotifyUpdateCountryInfo == null) {
			obj.stNotifyUpdateCountryInfo = new CSNotifyUpdateCountryInfo();
		}
		ret = obj.stNotifyUpdateCountryInfo.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// stReqFormAlly gets a CSReqFormAlly when null; the returned code is the nested one.
	/// </summary>
	private static TdrError.ErrorType unpack_stReqFormAlly(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stReqFormAlly == null) {
			obj.stReqFormAlly = new CSReqFormAlly();
		}
		ret = obj.stReqFormAlly.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stResFormAlly via CSResFormAlly.unpack, reusing an existing object when obj has one.
	/// </summary>
	private static TdrError.ErrorType unpack_stResFormAlly(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stResFormAlly == null) {
			obj.stResFormAlly = new CSResFormAlly();
		}
		ret = obj.stResFormAlly.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// The field stNotifyFromAllyInvitaion is assigned a CSNotifyFormAllyInvitation; the spellings
	/// differ, but this helper is the one that fills that field.
	/// </summary>
	private static TdrError.ErrorType unpack_stNotifyFromAllyInvitaion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stNotifyFromAllyInvitaion == null) {
			obj.stNotifyFromAllyInvitaion = new CSNotifyFormAllyInvitation();
		}
		ret = obj.stNotifyFromAllyInvitaion.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stReqFormAllyAnswer into a CSReqFormAllyAnswer and hands back the unpack code.
	/// </summary>
	private static TdrError.ErrorType unpack_stReqFormAllyAnswer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stReqFormAllyAnswer == null) {
			obj.stReqFormAllyAnswer = new CSReqFormAllyAnswer();
		}
		ret = obj.stReqFormAllyAnswer.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stNotifyAllyChange through CSNotifyAllyChange.unpack, creating the object only if
	/// absent.
	/// </summary>
	private static TdrError.ErrorType unpack_stNotifyAllyChange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stNotifyAllyChange == null) {
			obj.stNotifyAllyChange = new CSNotifyAllyChange();
		}
		ret = obj.stNotifyAllyChange.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stReqDismissAlly; the CSReqDismissAlly stays attached to obj after a failed unpack.
	/// </summary>
	private static TdrError.ErrorType unpack_stReqDismissAlly(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stReqDismissAlly == null) {
			obj.stReqDismissAlly = new CSReqDismissAlly();
		}
		ret = obj.stReqDismissAlly.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}
	/// <summary>
	/// stReqAnnounce is filled by CSReqAnnounce.unpack; stNotifyAnnounce is a separate field
	/// decoded by its own helper further down.
	/// </summary>
	private static TdrError.ErrorType unpack_stReqAnnounce(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stReqAnnounce == null) {
			obj.stReqAnnounce = new CSReqAnnounce();
		}
		ret = obj.stReqAnnounce.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stReqAppointOfficial into a lazily created CSReqAppointOfficial and returns its
	/// unpack code.
	/// </summary>
	private static TdrError.ErrorType unpack_stReqAppointOfficial(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stReqAppointOfficial == null) {
			obj.stReqAppointOfficial = new CSReqAppointOfficial();
		}
		ret = obj.stReqAppointOfficial.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stReqDeposeOfficial via CSReqDeposeOfficial.unpack and returns that code unchanged.
	/// </summary>
	private static TdrError.ErrorType unpack_stReqDeposeOfficial(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stReqDeposeOfficial == null) {
			obj.stReqDeposeOfficial = new CSReqDeposeOfficial();
		}
		ret = obj.stReqDeposeOfficial.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stNotifyOfficialChange, allocating a CSNotifyOfficialChange when the field is null.
	/// </summary>
	private static TdrError.ErrorType unpack_stNotifyOfficialChange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stNotifyOfficialChange == null) {
			obj.stNotifyOfficialChange = new CSNotifyOfficialChange();
		}
		ret = obj.stNotifyOfficialChange.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// stReqSeeMilitaryRank is filled by CSReqSeeMilitaryRank.unpack with the same buffer and
	/// cutVer.
	/// </summary>
	private static TdrError.ErrorType unpack_stReqSeeMilitaryRank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stReqSeeMilitaryRank == null) {
			obj.stReqSeeMilitaryRank = new CSReqSeeMilitaryRank();
		}
		ret = obj.stReqSeeMilitaryRank.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stResSeeMilitaryRank, reusing any CSResSeeMilitaryRank already on obj.
	/// </summary>
	private static TdrError.ErrorType unpack_stResSeeMilitaryRank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stResSeeMilitaryRank == null) {
			obj.stResSeeMilitaryRank = new CSResSeeMilitaryRank();
		}
		ret = obj.stResSeeMilitaryRank.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stNotifyAnnounce through CSNotifyAnnounce.unpack, independently of stReqAnnounce
	/// above.
	/// </summary>
	private static TdrError.ErrorType unpack_stNotifyAnnounce(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stNotifyAnnounce == null) {
			obj.stNotifyAnnounce = new CSNotifyAnnounce();
		}
		ret = obj.stNotifyAnnounce.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stReqSetCountryStateTime into a CSReqSetCountryStateTime and returns the nested
	/// result.
	/// </summary>
	private static TdrError.ErrorType unpack_stReqSetCountryStateTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stReqSetCountryStateTime == null) {
			obj.stReqSetCountryStateTime = new CSReqSetCountryStateTime();
		}
		ret = obj.stReqSetCountryStateTime.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// stReqGetNoRedKillInfo is assigned a CSReqGetNoReqKillInfo, so a search for the field's
	/// spelling will not find the type; the steps match the other helpers.
	/// </summary>
	private static TdrError.ErrorType unpack_stReqGetNoRedKillInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stReqGetNoRedKillInfo == null) {
			obj.stReqGetNoRedKillInfo = new CSReqGetNoReqKillInfo();
		}
		ret = obj.stReqGetNoRedKillInfo.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Likewise, stResGetNoRedKillInfo holds a CSResGetNoReqKillInfo, allocated on null and filled
	/// by its unpack.
	/// </summary>
	private static TdrError.ErrorType unpack_stResGetNoRedKillInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stResGetNoRedKillInfo == null) {
			obj.stResGetNoRedKillInfo = new CSResGetNoReqKillInfo();
		}
		ret = obj.stResGetNoRedKillInfo.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Decodes stCSNotifyToujingStatus via CSNotifyToujingStatus.unpack, allocating the object
	/// first if needed.
	/// </summary>
	private static TdrError.ErrorType unpack_stCSNotifyToujingStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyToujingStatus == null) {
			obj.stCSNotifyToujingStatus = new CSNotifyToujingStatus();
		}
		ret = obj.stCSNotifyToujingStatus.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Fills stReqDepositCountrySilver with CSReqDepositCountrySilver.unpack; as in every helper
	/// here, the returned code is exactly the nested one.
	/// </summary>
	private static TdrError.ErrorType unpack_stReqDepositCountrySilver(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stReqDepositCountrySilver == null) {
			obj.stReqDepositCountrySilver = new CSReqDepositCountrySilver();
		}
		ret = obj.stReqDepositCountrySilver.unpack(ref srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}
		return ret;
	}

}

}
