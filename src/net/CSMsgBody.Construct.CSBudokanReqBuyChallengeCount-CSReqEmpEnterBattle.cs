/*
 * Gives each listed member of a CSMsgBody a ready object and returns the status of that object's
 * construct() call, across 70 private static helpers that share one pattern. Each helper takes the
 * owning CSMsgBody, creates its one member with the parameterless constructor only when that
 * member is null, then calls construct() on it. The helper returns the resulting
 * TdrError.ErrorType, so TDR_NO_ERROR comes back only when construct() reports it. Each helper
 * touches only its own member of the passed object, and nothing in these helpers requires them to
 * run in any order.
 */
using tsf4g_tdr_csharp;

namespace net
{
public partial class CSMsgBody
{
	/// <summary>
	/// Obj must be non-null, because the helper reads its member before doing anything else; a null
	/// obj raises NullReferenceException before any status can be returned.
	/// </summary>
	private static TdrError.ErrorType construct_stCSBudokanReqBuyChallengeCount(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Only a null member is replaced; an instance that is already present is kept, and
		// construct() then runs on that same object in place.
		if(null == obj.stCSBudokanReqBuyChallengeCount)
		{
			obj.stCSBudokanReqBuyChallengeCount = new CSBudokanReqBuyChallengeCount();
		}
		
		bRet = obj.stCSBudokanReqBuyChallengeCount.construct();
		// Both exits return bRet, so the status from construct(), whether success or error,
		// reaches the caller unchanged.
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Same pattern for stCSBudokanNotifyChanllengeLeftCount, whose member name is spelled as
	/// declared: it is allocated on demand, construct() is called, and that call's status is
	/// returned.
	/// </summary>
	private static TdrError.ErrorType construct_stCSBudokanNotifyChanllengeLeftCount(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSBudokanNotifyChanllengeLeftCount)
		{
			obj.stCSBudokanNotifyChanllengeLeftCount = new CSBudokanNotifyChanllengeLeftCount();
		}
		
		// bRet is overwritten here, so the TDR_NO_ERROR set above never decides the result; only
		// construct() does.
		bRet = obj.stCSBudokanNotifyChanllengeLeftCount.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Ensures stCSBudokanClearChallengeCDReq exists before calling its construct(), so the call
	/// never runs on a null reference.
	/// </summary>
	private static TdrError.ErrorType construct_stCSBudokanClearChallengeCDReq(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSBudokanClearChallengeCDReq)
		{
			obj.stCSBudokanClearChallengeCDReq = new CSBudokanClearChallengeCDReq();
		}
		
		bRet = obj.stCSBudokanClearChallengeCDReq.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Allocates stCSBudokanNotifyNextChallengeLeftTime when it is null, then returns whatever
	/// status its construct() reports.
	/// </summary>
	private static TdrError.ErrorType construct_stCSBudokanNotifyNextChallengeLeftTime(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSBudokanNotifyNextChallengeLeftTime)
		{
			obj.stCSBudokanNotifyNextChallengeLeftTime = new CSBudokanNotifyNextChallengeLeftTime();
		}
		
		bRet = obj.stCSBudokanNotifyNextChallengeLeftTime.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// For stCSBudokanNotifyBattleRecord the status passes straight through; an error from
	/// construct() leaves the new or existing instance assigned to obj.
	/// </summary>
	private static TdrError.ErrorType construct_stCSBudokanNotifyBattleRecord(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSBudokanNotifyBattleRecord)
		{
			obj.stCSBudokanNotifyBattleRecord = new CSBudokanNotifyBattleRecord();
		}
		
		bRet = obj.stCSBudokanNotifyBattleRecord.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Handles stCSBudokanReqEnterChallenge: a missing instance is created, and an instance that is
	/// already present is kept and constructed again.
	/// </summary>
	private static TdrError.ErrorType construct_stCSBudokanReqEnterChallenge(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSBudokanReqEnterChallenge)
		{
			obj.stCSBudokanReqEnterChallenge = new CSBudokanReqEnterChallenge();
		}
		
		bRet = obj.stCSBudokanReqEnterChallenge.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// The result for stCSBudokanResEnterChallenge is TDR_NO_ERROR only if that object's
	/// construct() returns TDR_NO_ERROR.
	/// </summary>
	private static TdrError.ErrorType construct_stCSBudokanResEnterChallenge(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSBudokanResEnterChallenge)
		{
			obj.stCSBudokanResEnterChallenge = new CSBudokanResEnterChallenge();
		}
		
		bRet = obj.stCSBudokanResEnterChallenge.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Prepares stCSBudokanNotifySelfRank; the helper adds no check of its own beyond the null test
	/// on the member.
	/// </summary>
	private static TdrError.ErrorType construct_stCSBudokanNotifySelfRank(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSBudokanNotifySelfRank)
		{
			obj.stCSBudokanNotifySelfRank = new CSBudokanNotifySelfRank();
		}
		
		bRet = obj.stCSBudokanNotifySelfRank.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Creates stCSBudokanNotifyRefreshTargetCount if absent, runs its construct(), and hands that
	/// status back unchanged.
	/// </summary>
	private static TdrError.ErrorType construct_stCSBudokanNotifyRefreshTargetCount(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSBudokanNotifyRefreshTargetCount)
		{
			obj.stCSBudokanNotifyRefreshTargetCount = new CSBudokanNotifyRefreshTargetCount();
		}
		
		bRet = obj.stCSBudokanNotifyRefreshTargetCount.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Gives stCSSyncRideInfo an object when it is null, so that the construct() call which follows
	/// always has a target.
	/// </summary>
	private static TdrError.ErrorType construct_stCSSyncRideInfo(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSSyncRideInfo)
		{
			obj.stCSSyncRideInfo = new CSSyncRideInfo();
		}
		
		bRet = obj.stCSSyncRideInfo.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// For stCSReqSetMajorRide, the member stays assigned after this call even when construct()
	/// reports an error.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqSetMajorRide(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqSetMajorRide)
		{
			obj.stCSReqSetMajorRide = new CSReqSetMajorRide();
		}
		
		bRet = obj.stCSReqSetMajorRide.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Same allocate-then-construct steps applied to stCSResSetMajorRide; the return value is
	/// construct()'s own status.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResSetMajorRide(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResSetMajorRide)
		{
			obj.stCSResSetMajorRide = new CSResSetMajorRide();
		}
		
		bRet = obj.stCSResSetMajorRide.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Ensures stCSReqChangeRideState is non-null, then constructs it and returns that status.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqChangeRideState(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqChangeRideState)
		{
			obj.stCSReqChangeRideState = new CSReqChangeRideState();
		}
		
		bRet = obj.stCSReqChangeRideState.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// An existing stCSResChangeRideState instance is reused rather than replaced, so construct()
	/// runs on the object the caller already holds.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResChangeRideState(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResChangeRideState)
		{
			obj.stCSResChangeRideState = new CSResChangeRideState();
		}
		
		bRet = obj.stCSResChangeRideState.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Prepares stCSReqChangeRideName in place on obj; the helper builds no separate copy of the
	/// member.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqChangeRideName(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqChangeRideName)
		{
			obj.stCSReqChangeRideName = new CSReqChangeRideName();
		}
		
		bRet = obj.stCSReqChangeRideName.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Handles stCSResChangeRideName; on a null obj this fails at the first member read, before any
	/// status is returned.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResChangeRideName(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResChangeRideName)
		{
			obj.stCSResChangeRideName = new CSResChangeRideName();
		}
		
		bRet = obj.stCSResChangeRideName.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Lazily creates stCSReqFreeRide and passes through the result of its construct() call.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqFreeRide(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqFreeRide)
		{
			obj.stCSReqFreeRide = new CSReqFreeRide();
		}
		
		bRet = obj.stCSReqFreeRide.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// For stCSResFreeRide, success means construct() returned TDR_NO_ERROR, and any other value is
	/// returned as is.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResFreeRide(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResFreeRide)
		{
			obj.stCSResFreeRide = new CSResFreeRide();
		}
		
		bRet = obj.stCSResFreeRide.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Allocates stCSUpdateRideAttr when it is missing; the status returned comes only from
	/// construct().
	/// </summary>
	private static TdrError.ErrorType construct_stCSUpdateRideAttr(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSUpdateRideAttr)
		{
			obj.stCSUpdateRideAttr = new CSUpdateRideAttr();
		}
		
		bRet = obj.stCSUpdateRideAttr.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Ensures stCSReqRefineInfo exists, then constructs it; the helper has no effect on any other
	/// member of obj.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqRefineInfo(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqRefineInfo)
		{
			obj.stCSReqRefineInfo = new CSReqRefineInfo();
		}
		
		bRet = obj.stCSReqRefineInfo.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Same pattern for stCSResRefineInfo: a null member gets a new instance, and construct()'s
	/// status is returned.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResRefineInfo(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResRefineInfo)
		{
			obj.stCSResRefineInfo = new CSResRefineInfo();
		}
		
		bRet = obj.stCSResRefineInfo.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Prepares stCSReqRefine; calling the helper twice keeps the first instance and calls
	/// construct() on it again.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqRefine(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqRefine)
		{
			obj.stCSReqRefine = new CSReqRefine();
		}
		
		bRet = obj.stCSReqRefine.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// For stCSReqSaveRefineResult the null test decides only whether to allocate; construct() runs
	/// in both cases.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqSaveRefineResult(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqSaveRefineResult)
		{
			obj.stCSReqSaveRefineResult = new CSReqSaveRefineResult();
		}
		
		bRet = obj.stCSReqSaveRefineResult.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Creates stCSResSaveRefineResult if needed and returns its construct() status unchanged to
	/// the caller.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResSaveRefineResult(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResSaveRefineResult)
		{
			obj.stCSResSaveRefineResult = new CSResSaveRefineResult();
		}
		
		bRet = obj.stCSResSaveRefineResult.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Ensures stCSReqLearnSkill is non-null before construct() is called on it.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqLearnSkill(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqLearnSkill)
		{
			obj.stCSReqLearnSkill = new CSReqLearnSkill();
		}
		
		bRet = obj.stCSReqLearnSkill.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// For stCSResLearnSkill, an error from construct() is returned at once, and that is the same
	/// value the final return would give.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResLearnSkill(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResLearnSkill)
		{
			obj.stCSResLearnSkill = new CSResLearnSkill();
		}
		
		bRet = obj.stCSResLearnSkill.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Allocates stCSReqBreedHorse on demand, then constructs it; the status comes from that call
	/// alone.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqBreedHorse(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqBreedHorse)
		{
			obj.stCSReqBreedHorse = new CSReqBreedHorse();
		}
		
		bRet = obj.stCSReqBreedHorse.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Same steps for stCSResBreedHorse: check for null, allocate, construct, return the status.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResBreedHorse(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResBreedHorse)
		{
			obj.stCSResBreedHorse = new CSResBreedHorse();
		}
		
		bRet = obj.stCSResBreedHorse.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Prepares stCSReqGetBornHorse, leaving an instance already present in place instead of
	/// allocating a new one.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqGetBornHorse(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqGetBornHorse)
		{
			obj.stCSReqGetBornHorse = new CSReqGetBornHorse();
		}
		
		bRet = obj.stCSReqGetBornHorse.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// For stCSResGetBornHorse the returned value is exactly what its construct() produced.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResGetBornHorse(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResGetBornHorse)
		{
			obj.stCSResGetBornHorse = new CSResGetBornHorse();
		}
		
		bRet = obj.stCSResGetBornHorse.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Ensures stCSReqRefineInherit holds an object, then runs construct() on that object.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqRefineInherit(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqRefineInherit)
		{
			obj.stCSReqRefineInherit = new CSReqRefineInherit();
		}
		
		bRet = obj.stCSReqRefineInherit.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Creates stCSResRefineInherit only when the member is null, and returns construct()'s status.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResRefineInherit(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResRefineInherit)
		{
			obj.stCSResRefineInherit = new CSResRefineInherit();
		}
		
		bRet = obj.stCSResRefineInherit.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Handles stCSReqSkillInherit; obj is modified in place, and the helper returns nothing else.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqSkillInherit(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqSkillInherit)
		{
			obj.stCSReqSkillInherit = new CSReqSkillInherit();
		}
		
		bRet = obj.stCSReqSkillInherit.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// For stCSResSkillInherit, a failing construct() still leaves the instance attached to obj.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResSkillInherit(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResSkillInherit)
		{
			obj.stCSResSkillInherit = new CSResSkillInherit();
		}
		
		bRet = obj.stCSResSkillInherit.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Allocates stCSReqTransferIntoMedal when absent, then passes its construct() result through.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqTransferIntoMedal(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqTransferIntoMedal)
		{
			obj.stCSReqTransferIntoMedal = new CSReqTransferIntoMedal();
		}
		
		bRet = obj.stCSReqTransferIntoMedal.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Same pattern for stCSResTransferIntoMedal, with status TDR_NO_ERROR only on a successful
	/// construct().
	/// </summary>
	private static TdrError.ErrorType construct_stCSResTransferIntoMedal(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResTransferIntoMedal)
		{
			obj.stCSResTransferIntoMedal = new CSResTransferIntoMedal();
		}
		
		bRet = obj.stCSResTransferIntoMedal.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Ensures stCSReqRideGlobalInfo exists before it is constructed.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqRideGlobalInfo(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqRideGlobalInfo)
		{
			obj.stCSReqRideGlobalInfo = new CSReqRideGlobalInfo();
		}
		
		bRet = obj.stCSReqRideGlobalInfo.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// For stCSResRideGlobalInfo, a member that is already set is reused, and construct() runs on
	/// it again.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResRideGlobalInfo(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResRideGlobalInfo)
		{
			obj.stCSResRideGlobalInfo = new CSResRideGlobalInfo();
		}
		
		bRet = obj.stCSResRideGlobalInfo.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Prepares stCSNotifyRideLevelup by allocating it if null and returning its construct()
	/// status.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifyRideLevelup(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSNotifyRideLevelup)
		{
			obj.stCSNotifyRideLevelup = new CSNotifyRideLevelup();
		}
		
		bRet = obj.stCSNotifyRideLevelup.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Creates stCSNotifyTotalBreedTime as needed; the null test guards the construct() call that
	/// follows.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifyTotalBreedTime(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSNotifyTotalBreedTime)
		{
			obj.stCSNotifyTotalBreedTime = new CSNotifyTotalBreedTime();
		}
		
		bRet = obj.stCSNotifyTotalBreedTime.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Handles stCSReqBuyRefineCnt; the only result is the error type that construct() returns.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqBuyRefineCnt(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqBuyRefineCnt)
		{
			obj.stCSReqBuyRefineCnt = new CSReqBuyRefineCnt();
		}
		
		bRet = obj.stCSReqBuyRefineCnt.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Same allocate-then-construct steps for stCSResBuyRefineCnt, with the status returned
	/// unchanged.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResBuyRefineCnt(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResBuyRefineCnt)
		{
			obj.stCSResBuyRefineCnt = new CSResBuyRefineCnt();
		}
		
		bRet = obj.stCSResBuyRefineCnt.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Ensures stCSReqBreed is non-null, then runs its construct().
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqBreed(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqBreed)
		{
			obj.stCSReqBreed = new CSReqBreed();
		}
		
		bRet = obj.stCSReqBreed.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// For stCSResBreed, a new instance is made only when the member is null.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResBreed(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResBreed)
		{
			obj.stCSResBreed = new CSResBreed();
		}
		
		bRet = obj.stCSResBreed.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Prepares stCSInitBreed; as in every helper here, a null obj throws before any member is
	/// touched.
	/// </summary>
	private static TdrError.ErrorType construct_stCSInitBreed(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSInitBreed)
		{
			obj.stCSInitBreed = new CSInitBreed();
		}
		
		bRet = obj.stCSInitBreed.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Allocates stCSReqPutRide on demand and returns the status of its construct().
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqPutRide(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqPutRide)
		{
			obj.stCSReqPutRide = new CSReqPutRide();
		}
		
		bRet = obj.stCSReqPutRide.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Same pattern for stCSResPutRide: any error from construct() is returned without change.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResPutRide(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResPutRide)
		{
			obj.stCSResPutRide = new CSResPutRide();
		}
		
		bRet = obj.stCSResPutRide.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Ensures stCSSyncPutRide has an instance, then constructs it in place on obj.
	/// </summary>
	private static TdrError.ErrorType construct_stCSSyncPutRide(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSSyncPutRide)
		{
			obj.stCSSyncPutRide = new CSSyncPutRide();
		}
		
		bRet = obj.stCSSyncPutRide.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// For stCSReqBreedReady, an instance that already exists is kept and constructed again, not
	/// swapped for a new one.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqBreedReady(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqBreedReady)
		{
			obj.stCSReqBreedReady = new CSReqBreedReady();
		}
		
		bRet = obj.stCSReqBreedReady.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Creates stCSResBreedReady if it is null and passes its construct() result back.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResBreedReady(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResBreedReady)
		{
			obj.stCSResBreedReady = new CSResBreedReady();
		}
		
		bRet = obj.stCSResBreedReady.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Handles stCSReqStartBreed; the returned status is TDR_NO_ERROR only when construct()
	/// succeeds.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqStartBreed(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqStartBreed)
		{
			obj.stCSReqStartBreed = new CSReqStartBreed();
		}
		
		bRet = obj.stCSReqStartBreed.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Same steps for stCSResStartBreed: null test, allocation if needed, construct(), return.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResStartBreed(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResStartBreed)
		{
			obj.stCSResStartBreed = new CSResStartBreed();
		}
		
		bRet = obj.stCSResStartBreed.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Prepares stCSReqUseCrystal by making sure it exists before construct() is called.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqUseCrystal(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqUseCrystal)
		{
			obj.stCSReqUseCrystal = new CSReqUseCrystal();
		}
		
		bRet = obj.stCSReqUseCrystal.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// For stCSResUseCrystal, the member stays assigned whatever construct() reports.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResUseCrystal(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResUseCrystal)
		{
			obj.stCSResUseCrystal = new CSResUseCrystal();
		}
		
		bRet = obj.stCSResUseCrystal.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Allocates stCSSyncUseCrystal when absent and returns its construct() status unchanged.
	/// </summary>
	private static TdrError.ErrorType construct_stCSSyncUseCrystal(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSSyncUseCrystal)
		{
			obj.stCSSyncUseCrystal = new CSSyncUseCrystal();
		}
		
		bRet = obj.stCSSyncUseCrystal.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Ensures stCSReqEndBreed is non-null and constructs it.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqEndBreed(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqEndBreed)
		{
			obj.stCSReqEndBreed = new CSReqEndBreed();
		}
		
		bRet = obj.stCSReqEndBreed.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Same pattern for stCSNotifyEndBreed; the status comes only from its construct() call.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifyEndBreed(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSNotifyEndBreed)
		{
			obj.stCSNotifyEndBreed = new CSNotifyEndBreed();
		}
		
		bRet = obj.stCSNotifyEndBreed.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Handles stCSReqXiLianRide, whose member name is used as declared; it is allocated if null,
	/// then constructed.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqXiLianRide(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqXiLianRide)
		{
			obj.stCSReqXiLianRide = new CSReqXiLianRide();
		}
		
		bRet = obj.stCSReqXiLianRide.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// For stCSResXiLianRide, the result of construct() is returned without any other check.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResXiLianRide(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResXiLianRide)
		{
			obj.stCSResXiLianRide = new CSResXiLianRide();
		}
		
		bRet = obj.stCSResXiLianRide.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Creates stCSNotifyEmperorStatus on demand, then passes through its construct() status.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifyEmperorStatus(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSNotifyEmperorStatus)
		{
			obj.stCSNotifyEmperorStatus = new CSNotifyEmperorStatus();
		}
		
		bRet = obj.stCSNotifyEmperorStatus.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Ensures stCSReqBidEmperor exists before construct() runs on it.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqBidEmperor(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqBidEmperor)
		{
			obj.stCSReqBidEmperor = new CSReqBidEmperor();
		}
		
		bRet = obj.stCSReqBidEmperor.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Prepares stCSReqSetYuXi, whose member name is used as declared; an existing instance is
	/// reused.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqSetYuXi(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqSetYuXi)
		{
			obj.stCSReqSetYuXi = new CSReqSetYuXi();
		}
		
		bRet = obj.stCSReqSetYuXi.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Same allocate-then-construct steps for stCSNotifyEmpBattleStatus.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifyEmpBattleStatus(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSNotifyEmpBattleStatus)
		{
			obj.stCSNotifyEmpBattleStatus = new CSNotifyEmpBattleStatus();
		}
		
		bRet = obj.stCSNotifyEmpBattleStatus.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// For stCSEmperorReqTaxRate the helper returns exactly the error type that construct() yields.
	/// </summary>
	private static TdrError.ErrorType construct_stCSEmperorReqTaxRate(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSEmperorReqTaxRate)
		{
			obj.stCSEmperorReqTaxRate = new CSEmperorReqTaxRate();
		}
		
		bRet = obj.stCSEmperorReqTaxRate.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Allocates stCSEmperorResTaxRate if null and returns its construct() status.
	/// </summary>
	private static TdrError.ErrorType construct_stCSEmperorResTaxRate(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSEmperorResTaxRate)
		{
			obj.stCSEmperorResTaxRate = new CSEmperorResTaxRate();
		}
		
		bRet = obj.stCSEmperorResTaxRate.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Ensures stCSEmperorReqModifyTaxRate has an instance, then constructs it in place.
	/// </summary>
	private static TdrError.ErrorType construct_stCSEmperorReqModifyTaxRate(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSEmperorReqModifyTaxRate)
		{
			obj.stCSEmperorReqModifyTaxRate = new CSEmperorReqModifyTaxRate();
		}
		
		bRet = obj.stCSEmperorReqModifyTaxRate.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Handles stCSReqCheckBidEmperor; a failing construct() leaves the object assigned and returns
	/// the failure.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqCheckBidEmperor(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqCheckBidEmperor)
		{
			obj.stCSReqCheckBidEmperor = new CSReqCheckBidEmperor();
		}
		
		bRet = obj.stCSReqCheckBidEmperor.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Same pattern for stCSResCheckBidEmperor: null test, optional allocation, construct(),
	/// return.
	/// </summary>
	private static TdrError.ErrorType construct_stCSResCheckBidEmperor(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSResCheckBidEmperor)
		{
			obj.stCSResCheckBidEmperor = new CSResCheckBidEmperor();
		}
		
		bRet = obj.stCSResCheckBidEmperor.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Creates stCSNotifySetYuXi when it is missing and passes its construct() result through.
	/// </summary>
	private static TdrError.ErrorType construct_stCSNotifySetYuXi(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSNotifySetYuXi)
		{
			obj.stCSNotifySetYuXi = new CSNotifySetYuXi();
		}
		
		bRet = obj.stCSNotifySetYuXi.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
	/// <summary>
	/// Prepares stCSReqEmpEnterBattle, creating it only when null, and returns its construct()
	/// status; obj must be non-null.
	/// </summary>
	private static TdrError.ErrorType construct_stCSReqEmpEnterBattle(CSMsgBody obj)
	{
		TdrError.ErrorType bRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(null == obj.stCSReqEmpEnterBattle)
		{
			obj.stCSReqEmpEnterBattle = new CSReqEmpEnterBattle();
		}
		
		bRet = obj.stCSReqEmpEnterBattle.construct();
		// As in each helper above, the early return and the final return yield the same bRet from
		// construct().
		if(TdrError.ErrorType.TDR_NO_ERROR != bRet)
		{
			return bRet;
		}
		
		return bRet;
	}
}

}
