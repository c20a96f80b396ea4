/*
 * Decodes individual members of a CSMsgBody from a TdrReadBuf, with one private static helper per
 * member field, covering stCSTeamJoinAutoTeamPoolReq through stCSResGetAppendixList. Every helper
 * follows the same steps. It creates the target field only when it is null. It then calls that
 * field's own load with srcBuf by ref and cutVer unchanged, and returns load's error code as is.
 * The helpers share no state beyond the obj they are given and the buffer passed through them,
 * none reads srcBuf itself, and none chooses which member a message needs.
 */
namespace net
{
public partial class CSMsgBody
{
	/// <summary>
	/// Loads the stCSTeamJoinAutoTeamPoolReq member of obj from srcBuf; obj must be non-null or the
	/// first field access throws NullReferenceException.
	/// </summary>
	private static TdrError.ErrorType load_stCSTeamJoinAutoTeamPoolReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		// An existing instance is reused rather than replaced, so decoding into the same CSMsgBody
		// twice hands load the object left by the earlier decode; only a null field gets a fresh
		// one.
		if (obj.stCSTeamJoinAutoTeamPoolReq == null)
		{
			obj.stCSTeamJoinAutoTeamPoolReq = new CSTeamJoinAutoTeamPoolReq();
		}
		
		// Passing srcBuf by ref means whatever load does to the buffer reaches the caller's
		// variable, and the next helper called on it starts from there; cutVer is forwarded
		// untouched.
		ret = obj.stCSTeamJoinAutoTeamPoolReq.load(ref  srcBuf, cutVer);
		// Both branches return the same ret, so the caller gets load's result unchanged; on error
		// the member object stays assigned to obj in whatever state load left it.
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Same steps for stCSTeamLeaveAutoTeamPoolReq. Example: with the field null, one instance is
	/// created; a second call finds it set and loads into that same instance.
	/// </summary>
	private static TdrError.ErrorType load_stCSTeamLeaveAutoTeamPoolReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSTeamLeaveAutoTeamPoolReq == null)
		{
			obj.stCSTeamLeaveAutoTeamPoolReq = new CSTeamLeaveAutoTeamPoolReq();
		}
		
		ret = obj.stCSTeamLeaveAutoTeamPoolReq.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Fills stCSTeamReleaseRecruitReq; no other field of obj is read or written here, so members
	/// decoded earlier keep their values.
	/// </summary>
	private static TdrError.ErrorType load_stCSTeamReleaseRecruitReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSTeamReleaseRecruitReq == null)
		{
			obj.stCSTeamReleaseRecruitReq = new CSTeamReleaseRecruitReq();
		}
		
		ret = obj.stCSTeamReleaseRecruitReq.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Decodes into stCSTeamCancelRecruitReq; the helper reads no bytes itself, all buffer handling
	/// belongs to CSTeamCancelRecruitReq.load.
	/// </summary>
	private static TdrError.ErrorType load_stCSTeamCancelRecruitReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSTeamCancelRecruitReq == null)
		{
			obj.stCSTeamCancelRecruitReq = new CSTeamCancelRecruitReq();
		}
		
		ret = obj.stCSTeamCancelRecruitReq.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// For stCSTeamGetRecruitListReq the result is whatever its load returns; this helper adds no
	/// error codes of its own.
	/// </summary>
	private static TdrError.ErrorType load_stCSTeamGetRecruitListReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSTeamGetRecruitListReq == null)
		{
			obj.stCSTeamGetRecruitListReq = new CSTeamGetRecruitListReq();
		}
		
		ret = obj.stCSTeamGetRecruitListReq.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Loads stCSTeamGetRecruitListRes; being private static with an explicit obj, it can be called
	/// only from code inside CSMsgBody and keeps no state between calls.
	/// </summary>
	private static TdrError.ErrorType load_stCSTeamGetRecruitListRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSTeamGetRecruitListRes == null)
		{
			obj.stCSTeamGetRecruitListRes = new CSTeamGetRecruitListRes();
		}
		
		ret = obj.stCSTeamGetRecruitListRes.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Targets stCSTeamGetTeamInfoReq; cutVer reaches the nested load unmodified, so any decision
	/// that depends on it is made there, not here.
	/// </summary>
	private static TdrError.ErrorType load_stCSTeamGetTeamInfoReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSTeamGetTeamInfoReq == null)
		{
			obj.stCSTeamGetTeamInfoReq = new CSTeamGetTeamInfoReq();
		}
		
		ret = obj.stCSTeamGetTeamInfoReq.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Fills stCSTeamGetTeamInfoRes; if load fails, the error goes back to the caller and the
	/// instance remains in the field.
	/// </summary>
	private static TdrError.ErrorType load_stCSTeamGetTeamInfoRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSTeamGetTeamInfoRes == null)
		{
			obj.stCSTeamGetTeamInfoRes = new CSTeamGetTeamInfoRes();
		}
		
		ret = obj.stCSTeamGetTeamInfoRes.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Decodes stCSTeamHpChangeNotify; the preceding null check ensures load is never invoked on a
	/// null field.
	/// </summary>
	private static TdrError.ErrorType load_stCSTeamHpChangeNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSTeamHpChangeNotify == null)
		{
			obj.stCSTeamHpChangeNotify = new CSTeamHpChangeNotify();
		}
		
		ret = obj.stCSTeamHpChangeNotify.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Handles stCSTeamFastJoinTeamReq with the same create-if-null, load, return sequence used by
	/// every helper in this file.
	/// </summary>
	private static TdrError.ErrorType load_stCSTeamFastJoinTeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSTeamFastJoinTeamReq == null)
		{
			obj.stCSTeamFastJoinTeamReq = new CSTeamFastJoinTeamReq();
		}
		
		ret = obj.stCSTeamFastJoinTeamReq.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Loads stCSTeamLevelChangeNotify; creation must precede the call because load is an instance
	/// method on the field itself.
	/// </summary>
	private static TdrError.ErrorType load_stCSTeamLevelChangeNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSTeamLevelChangeNotify == null)
		{
			obj.stCSTeamLevelChangeNotify = new CSTeamLevelChangeNotify();
		}
		
		ret = obj.stCSTeamLevelChangeNotify.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// For stCSTeamMemberMapChangeNotify a successful load yields TDR_NO_ERROR to the caller; the
	/// code is never converted or wrapped.
	/// </summary>
	private static TdrError.ErrorType load_stCSTeamMemberMapChangeNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSTeamMemberMapChangeNotify == null)
		{
			obj.stCSTeamMemberMapChangeNotify = new CSTeamMemberMapChangeNotify();
		}
		
		ret = obj.stCSTeamMemberMapChangeNotify.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Decodes stCSTeamMemberNameChangeNotify; calling two helpers in sequence on one srcBuf gives
	/// the second the buffer exactly as the first left it.
	/// </summary>
	private static TdrError.ErrorType load_stCSTeamMemberNameChangeNotify(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSTeamMemberNameChangeNotify == null)
		{
			obj.stCSTeamMemberNameChangeNotify = new CSTeamMemberNameChangeNotify();
		}
		
		ret = obj.stCSTeamMemberNameChangeNotify.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Fills stCSNotifyMonsterDoReady; reusing a set field means no new allocation when the same
	/// obj is decoded again.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyMonsterDoReady(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSNotifyMonsterDoReady == null)
		{
			obj.stCSNotifyMonsterDoReady = new CSNotifyMonsterDoReady();
		}
		
		ret = obj.stCSNotifyMonsterDoReady.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

		/// <summary>
		/// Loads stCSNotifyMonsterGraduallyDisappear; a CSNotifyMonsterGraduallyDisappear is built
		/// with its parameterless constructor only when the field is null.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyMonsterGraduallyDisappear(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSNotifyMonsterGraduallyDisappear == null)
		{
			obj.stCSNotifyMonsterGraduallyDisappear = new CSNotifyMonsterGraduallyDisappear();
		}
		
		ret = obj.stCSNotifyMonsterGraduallyDisappear.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

	/// <summary>
	/// Decodes stCSReqGatherObj; ret starts at TDR_NO_ERROR but is overwritten by load before any
	/// return, so that starting value never reaches the caller.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqGatherObj(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSReqGatherObj == null)
		{
			obj.stCSReqGatherObj = new CSReqGatherObj();
		}
		
		ret = obj.stCSReqGatherObj.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Targets stCSResGatherObj. Example: load returns some code E other than TDR_NO_ERROR; the
	/// check sees the mismatch and returns E.
	/// </summary>
	private static TdrError.ErrorType load_stCSResGatherObj(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSResGatherObj == null)
		{
			obj.stCSResGatherObj = new CSResGatherObj();
		}
		
		ret = obj.stCSResGatherObj.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Example for stCSNotifyPlayerGatherObj: load returns TDR_NO_ERROR, the if body is skipped,
	/// and the final return hands back TDR_NO_ERROR.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyPlayerGatherObj(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSNotifyPlayerGatherObj == null)
		{
			obj.stCSNotifyPlayerGatherObj = new CSNotifyPlayerGatherObj();
		}
		
		ret = obj.stCSNotifyPlayerGatherObj.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Fills stCSReqCancelGatherObj and nothing else; selecting this member for a given message is
	/// not done by the helper.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqCancelGatherObj(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSReqCancelGatherObj == null)
		{
			obj.stCSReqCancelGatherObj = new CSReqCancelGatherObj();
		}
		
		ret = obj.stCSReqCancelGatherObj.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Loads stCSResCancelGatherObj; after this call the field is non-null whether load succeeded
	/// or failed.
	/// </summary>
	private static TdrError.ErrorType load_stCSResCancelGatherObj(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSResCancelGatherObj == null)
		{
			obj.stCSResCancelGatherObj = new CSResCancelGatherObj();
		}
		
		ret = obj.stCSResCancelGatherObj.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Decodes stCSNotifyCancelGatherObj; srcBuf and cutVer are passed on exactly as received, with
	/// no checks on either.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyCancelGatherObj(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSNotifyCancelGatherObj == null)
		{
			obj.stCSNotifyCancelGatherObj = new CSNotifyCancelGatherObj();
		}
		
		ret = obj.stCSNotifyCancelGatherObj.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// For stCSNotifyFinishedGatherObj the helper makes exactly one load call, so it consumes from
	/// srcBuf only what that load consumes.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyFinishedGatherObj(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSNotifyFinishedGatherObj == null)
		{
			obj.stCSNotifyFinishedGatherObj = new CSNotifyFinishedGatherObj();
		}
		
		ret = obj.stCSNotifyFinishedGatherObj.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Loads stCSNotifyGatherObjDie; a null obj throws at the field test, before load can touch
	/// srcBuf.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyGatherObjDie(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSNotifyGatherObjDie == null)
		{
			obj.stCSNotifyGatherObjDie = new CSNotifyGatherObjDie();
		}
		
		ret = obj.stCSNotifyGatherObjDie.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Fills stCSNotifyMonsterDie; an instance already in the field is handed to load as it is,
	/// without being cleared here first.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyMonsterDie(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSNotifyMonsterDie == null)
		{
			obj.stCSNotifyMonsterDie = new CSNotifyMonsterDie();
		}
		
		ret = obj.stCSNotifyMonsterDie.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Decodes stCSNotifyOnNpcModelChange with a single nested load and no retry after a failure.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyOnNpcModelChange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSNotifyOnNpcModelChange == null)
		{
			obj.stCSNotifyOnNpcModelChange = new CSNotifyOnNpcModelChange();
		}
		
		ret = obj.stCSNotifyOnNpcModelChange.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Targets stCSReqBossRefreshInfo; the returned code is the only failure signal, as this helper
	/// raises nothing besides the null-obj case.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqBossRefreshInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSReqBossRefreshInfo == null)
		{
			obj.stCSReqBossRefreshInfo = new CSReqBossRefreshInfo();
		}
		
		ret = obj.stCSReqBossRefreshInfo.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Loads stCSResBossRefreshInfo; as a static method it touches no CSMsgBody other than the obj
	/// argument.
	/// </summary>
	private static TdrError.ErrorType load_stCSResBossRefreshInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSResBossRefreshInfo == null)
		{
			obj.stCSResBossRefreshInfo = new CSResBossRefreshInfo();
		}
		
		ret = obj.stCSResBossRefreshInfo.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

	/// <summary>
	/// Fills stCSReqGetDailyBossScoreAward; changing this helper affects decoding of that one
	/// member only.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqGetDailyBossScoreAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSReqGetDailyBossScoreAward == null)
		{
			obj.stCSReqGetDailyBossScoreAward = new CSReqGetDailyBossScoreAward();
		}
		
		ret = obj.stCSReqGetDailyBossScoreAward.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Decodes stCSRspGetDailyBossScoreAward; a caller that stops at the first non-TDR_NO_ERROR
	/// result gets load's code here unaltered.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspGetDailyBossScoreAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSRspGetDailyBossScoreAward == null)
		{
			obj.stCSRspGetDailyBossScoreAward = new CSRspGetDailyBossScoreAward();
		}
		
		ret = obj.stCSRspGetDailyBossScoreAward.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Loads stCSNotifyUpdateDailyBossScoreRedPoint; on a repeated call the same object is kept, so
	/// references held elsewhere see whatever the new load writes into it.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyUpdateDailyBossScoreRedPoint(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSNotifyUpdateDailyBossScoreRedPoint == null)
		{
			obj.stCSNotifyUpdateDailyBossScoreRedPoint = new CSNotifyUpdateDailyBossScoreRedPoint();
		}
		
		ret = obj.stCSNotifyUpdateDailyBossScoreRedPoint.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

	/// <summary>
	/// Fills stCSNotifyBossHurtRank through CSNotifyBossHurtRank.load, passing srcBuf and cutVer
	/// straight on.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyBossHurtRank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSNotifyBossHurtRank == null)
		{
			obj.stCSNotifyBossHurtRank = new CSNotifyBossHurtRank();
		}
		
		ret = obj.stCSNotifyBossHurtRank.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Decodes stCSReqGetBossRefreshList; the helper keeps no copy of srcBuf, so it cannot restore
	/// the buffer after a failed load.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqGetBossRefreshList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSReqGetBossRefreshList == null)
		{
			obj.stCSReqGetBossRefreshList = new CSReqGetBossRefreshList();
		}
		
		ret = obj.stCSReqGetBossRefreshList.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Loads stCSRspGetBossRefreshList. Example: field already set by a prior message and load
	/// fails; the old instance stays in obj and the error is returned.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspGetBossRefreshList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSRspGetBossRefreshList == null)
		{
			obj.stCSRspGetBossRefreshList = new CSRspGetBossRefreshList();
		}
		
		ret = obj.stCSRspGetBossRefreshList.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

	/// <summary>
	/// Fills stCSNotifyBossRefeshUIEntryEffect, spelled as the field is; the type created matches
	/// the field's declared type.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyBossRefeshUIEntryEffect(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSNotifyBossRefeshUIEntryEffect == null)
		{
			obj.stCSNotifyBossRefeshUIEntryEffect = new CSNotifyBossRefeshUIEntryEffect();
		}
		
		ret = obj.stCSNotifyBossRefeshUIEntryEffect.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Decodes stCSReqGetDailyBossScore; no counts, sizes or offsets are checked at this level, all
	/// of that is left to its load.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqGetDailyBossScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSReqGetDailyBossScore == null)
		{
			obj.stCSReqGetDailyBossScore = new CSReqGetDailyBossScore();
		}
		
		ret = obj.stCSReqGetDailyBossScore.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Loads stCSRspGetDailyBossScore; returning TdrError.ErrorType lets callers compare against
	/// TDR_NO_ERROR the same way this helper does.
	/// </summary>
	private static TdrError.ErrorType load_stCSRspGetDailyBossScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSRspGetDailyBossScore == null)
		{
			obj.stCSRspGetDailyBossScore = new CSRspGetDailyBossScore();
		}
		
		ret = obj.stCSRspGetDailyBossScore.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Fills stCSNotifyAddExp; calling it twice runs load twice on the same object with whatever
	/// srcBuf holds at each call.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyAddExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSNotifyAddExp == null)
		{
			obj.stCSNotifyAddExp = new CSNotifyAddExp();
		}
		
		ret = obj.stCSNotifyAddExp.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

	/// <summary>
	/// Decodes stCSReqAssignAddAttr; compiling this requires CSReqAssignAddAttr to have a
	/// parameterless constructor and an instance load taking ref TdrReadBuf and uint.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqAssignAddAttr(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSReqAssignAddAttr == null)
		{
			obj.stCSReqAssignAddAttr = new CSReqAssignAddAttr();
		}
		
		ret = obj.stCSReqAssignAddAttr.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Loads stCSReqResetAddAttr; after it returns, the caller can read obj.stCSReqResetAddAttr
	/// without its own null check.
	/// </summary>
	private static TdrError.ErrorType load_stCSReqResetAddAttr(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSReqResetAddAttr == null)
		{
			obj.stCSReqResetAddAttr = new CSReqResetAddAttr();
		}
		
		ret = obj.stCSReqResetAddAttr.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
	/// <summary>
	/// Targets stCSNotifyAddArmMerit; success or error, control goes back to the caller right after
	/// the single load.
	/// </summary>
	private static TdrError.ErrorType load_stCSNotifyAddArmMerit(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSNotifyAddArmMerit == null)
		{
			obj.stCSNotifyAddArmMerit = new CSNotifyAddArmMerit();
		}
		
		ret = obj.stCSNotifyAddArmMerit.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

		/// <summary>
		/// Fills stCSReqAutoAddAttr; apart from what load does to that instance, the only change to
		/// obj is the possible assignment of this one field.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqAutoAddAttr(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSReqAutoAddAttr == null)
		{
			obj.stCSReqAutoAddAttr = new CSReqAutoAddAttr();
		}
		
		ret = obj.stCSReqAutoAddAttr.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

		/// <summary>
		/// Decodes stCSReqAutoAddAttrInfo; it is separate from stCSRspAutoAddAttrInfo below, and
		/// loading one never creates the other.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqAutoAddAttrInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSReqAutoAddAttrInfo == null)
		{
			obj.stCSReqAutoAddAttrInfo = new CSReqAutoAddAttrInfo();
		}
		
		ret = obj.stCSReqAutoAddAttrInfo.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

		/// <summary>
		/// Loads stCSRspAutoAddAttrInfo; a failure here does not undo members that other helpers
		/// have already filled on obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSRspAutoAddAttrInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSRspAutoAddAttrInfo == null)
		{
			obj.stCSRspAutoAddAttrInfo = new CSRspAutoAddAttrInfo();
		}
		
		ret = obj.stCSRspAutoAddAttrInfo.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

		/// <summary>
		/// Fills stCSNotifyAddNanmanArmMerit, keeping the name exactly as the field declares it.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyAddNanmanArmMerit(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSNotifyAddNanmanArmMerit == null)
		{
			obj.stCSNotifyAddNanmanArmMerit = new CSNotifyAddNanmanArmMerit();
		}
		
		ret = obj.stCSNotifyAddNanmanArmMerit.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

		/// <summary>
		/// Decodes stCSNotifyNewMail; the helper does not compare cutVer against anything before
		/// delegating.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyNewMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSNotifyNewMail == null)
		{
			obj.stCSNotifyNewMail = new CSNotifyNewMail();
		}
		
		ret = obj.stCSNotifyNewMail.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
		/// <summary>
		/// Loads stCSReqGetMailList only; its counterpart stCSResGetMailList is left alone and has
		/// its own helper next.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetMailList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSReqGetMailList == null)
		{
			obj.stCSReqGetMailList = new CSReqGetMailList();
		}
		
		ret = obj.stCSReqGetMailList.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

		/// <summary>
		/// Fills stCSResGetMailList; compared with the previous helper, only the field and its type
		/// differ.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetMailList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSResGetMailList == null)
		{
			obj.stCSResGetMailList = new CSResGetMailList();
		}
		
		ret = obj.stCSResGetMailList.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

		/// <summary>
		/// Decodes stCSReqGetNewMail; which helper runs depends solely on the caller, not on
		/// anything read here.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetNewMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		// A null field is the only case that allocates; a set field keeps the same object across
		// calls.
		if (obj.stCSReqGetNewMail == null)
		{
			obj.stCSReqGetNewMail = new CSReqGetNewMail();
		}
		
		ret = obj.stCSReqGetNewMail.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

		/// <summary>
		/// Loads stCSResGetNewMail; nothing is logged, so a caller needing to know which member
		/// failed must track which helper it called.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetNewMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSResGetNewMail == null)
		{
			obj.stCSResGetNewMail = new CSResGetNewMail();
		}
		
		ret = obj.stCSResGetNewMail.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
		/// <summary>
		/// Fills stCSReqDelMail with the same delegate-and-return flow.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqDelMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSReqDelMail == null)
		{
			obj.stCSReqDelMail = new CSReqDelMail();
		}
		
		// load is called on the field itself rather than on a local copy, so the object obj holds
		// is the one being filled.
		ret = obj.stCSReqDelMail.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

		/// <summary>
		/// Decodes stCSResDelMail; the ref on srcBuf is needed to match the ref parameter of
		/// CSResDelMail.load.
		/// </summary>
		private static TdrError.ErrorType load_stCSResDelMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSResDelMail == null)
		{
			obj.stCSResDelMail = new CSResDelMail();
		}
		
		ret = obj.stCSResDelMail.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

		/// <summary>
		/// Loads stCSReqDelMailList; the position of this helper in the file has no effect on
		/// decoding, only the order in which helpers are called matters.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqDelMailList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSReqDelMailList == null)
		{
			obj.stCSReqDelMailList = new CSReqDelMailList();
		}
		
		ret = obj.stCSReqDelMailList.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}

		/// <summary>
		/// Fills stCSResDelMailList; obj is modified in place, so no value is returned besides the
		/// error code.
		/// </summary>
		private static TdrError.ErrorType load_stCSResDelMailList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSResDelMailList == null)
		{
			obj.stCSResDelMailList = new CSResDelMailList();
		}
		
		ret = obj.stCSResDelMailList.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
		/// <summary>
		/// Decodes stCSReqGetAppendix; a set field is not checked for type or contents before load
		/// runs.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetAppendix(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSReqGetAppendix == null)
		{
			obj.stCSReqGetAppendix = new CSReqGetAppendix();
		}
		
		ret = obj.stCSReqGetAppendix.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
		/// <summary>
		/// Loads stCSResGetAppendix; the result mirrors the nested load, so TDR_NO_ERROR here means
		/// that load reported success.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetAppendix(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSResGetAppendix == null)
		{
			obj.stCSResGetAppendix = new CSResGetAppendix();
		}
		
		ret = obj.stCSResGetAppendix.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
		/// <summary>
		/// Fills stCSReqGetAppendixList; like every helper here it takes obj, srcBuf and cutVer in
		/// the same order.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqGetAppendixList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSReqGetAppendixList == null)
		{
			obj.stCSReqGetAppendixList = new CSReqGetAppendixList();
		}
		
		ret = obj.stCSReqGetAppendixList.load(ref  srcBuf, cutVer);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
	
		/// <summary>
		/// Decodes stCSResGetAppendixList, the final member handled in this part of CSMsgBody.
		/// </summary>
		private static TdrError.ErrorType load_stCSResGetAppendixList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (obj.stCSResGetAppendixList == null)
		{
			obj.stCSResGetAppendixList = new CSResGetAppendixList();
		}
		
		ret = obj.stCSResGetAppendixList.load(ref  srcBuf, cutVer);
		// As in each helper above, the value returned equals load's return value whether it
		// reports success or an error.
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		
		return ret;
	}
}

}
