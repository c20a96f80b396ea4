/*
 * Makes sure that each of a run of message payload fields on a CSMsgBody holds an object that has
 * been through its construct step, and reports the resulting TdrError code. Every method here
 * takes the owning CSMsgBody and allocates the matching payload type only when its field is still
 * null. It then calls construct on whatever instance the field now holds and returns that call's
 * error code unchanged. Each method reads and writes exactly one field of obj, so the methods are
 * independent and can run in any order. All of them are private static, so only CSMsgBody's own
 * members can reach them.
 */
using UnityEngine;

namespace net
{
public partial class CSMsgBody
{
    /// <summary>
    /// Lazily creates stCSResLuckyLadyRollTheDice and runs its construct. A field that is already
    /// non-null is kept and constructed again rather than replaced.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResLuckyLadyRollTheDice(CSMsgBody obj)
    {
        // Starts as TDR_NO_ERROR, but the construct call below always overwrites this value before
        // it is returned.
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // This null check makes the method reusable: a second call with the same obj allocates
        // nothing, and the earlier instance keeps its identity.
        if (obj.stCSResLuckyLadyRollTheDice == null)
        {
            // The field is assigned before construct runs, so even if construct then reports an
            // error, obj keeps this new instance rather than staying null.
            obj.stCSResLuckyLadyRollTheDice = new CSResLuckyLadyRollTheDice();
        }
        // Whatever code construct reports becomes this method's result; the code is not translated
        // or logged here.
        ret = obj.stCSResLuckyLadyRollTheDice.construct();
        // The literal 0 converts implicitly to the enum, so any code whose underlying value is
        // nonzero takes this early return and goes straight back to the caller.
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Same pattern for stCSReqLuckyLadyResumeMaxNum. When the field is null, a new
    /// CSReqLuckyLadyResumeMaxNum is stored, then constructed, and its code is returned.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqLuckyLadyResumeMaxNum(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqLuckyLadyResumeMaxNum == null)
        {
            obj.stCSReqLuckyLadyResumeMaxNum = new CSReqLuckyLadyResumeMaxNum();
        }
        ret = obj.stCSReqLuckyLadyResumeMaxNum.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Example: if stCSResLuckyLadyResumeMaxNum already points at an instance, no allocation
    /// occurs. construct runs on that instance, and its code, success or not, is the result.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResLuckyLadyResumeMaxNum(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResLuckyLadyResumeMaxNum == null)
        {
            obj.stCSResLuckyLadyResumeMaxNum = new CSResLuckyLadyResumeMaxNum();
        }
        ret = obj.stCSResLuckyLadyResumeMaxNum.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Fills stCSReqGetSpringGiftActInfo on demand. obj must not be null, because its field is read
    /// before anything else happens.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetSpringGiftActInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetSpringGiftActInfo == null)
        {
            obj.stCSReqGetSpringGiftActInfo = new CSReqGetSpringGiftActInfo();
        }
        ret = obj.stCSReqGetSpringGiftActInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// For stCSResGetSpringGiftActInfo, the only source of an error code in this method is the
    /// construct call; the null test and the allocation report no code of their own.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResGetSpringGiftActInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResGetSpringGiftActInfo == null)
        {
            obj.stCSResGetSpringGiftActInfo = new CSResGetSpringGiftActInfo();
        }
        ret = obj.stCSResGetSpringGiftActInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSReqSpringGiftBet. Calling this twice leaves one instance that has been
    /// constructed twice, not two instances.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqSpringGiftBet(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqSpringGiftBet == null)
        {
            obj.stCSReqSpringGiftBet = new CSReqSpringGiftBet();
        }
        ret = obj.stCSReqSpringGiftBet.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Handles stCSResSpringGiftBet. After this returns, the field is non-null whether or not
    /// construct succeeded.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResSpringGiftBet(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResSpringGiftBet == null)
        {
            obj.stCSResSpringGiftBet = new CSResSpringGiftBet();
        }
        ret = obj.stCSResSpringGiftBet.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Initialises stCSOpenTogetherSpaPanelReq, allocating a CSOpenTogetherSpaPanelReq only on
    /// first use and then constructing it.
    /// </summary>
    private static TdrError.ErrorType construct_stCSOpenTogetherSpaPanelReq(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSOpenTogetherSpaPanelReq == null)
        {
            obj.stCSOpenTogetherSpaPanelReq = new CSOpenTogetherSpaPanelReq();
        }
        ret = obj.stCSOpenTogetherSpaPanelReq.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Works on stCSOpenTogetherSpaPanelRes only and touches no other field, so this payload and
    /// its Req neighbour are prepared independently.
    /// </summary>
    private static TdrError.ErrorType construct_stCSOpenTogetherSpaPanelRes(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSOpenTogetherSpaPanelRes == null)
        {
            obj.stCSOpenTogetherSpaPanelRes = new CSOpenTogetherSpaPanelRes();
        }
        ret = obj.stCSOpenTogetherSpaPanelRes.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Lazily creates and constructs stCSInviteTogetherSpaReq, returning the construct code as the
    /// method result.
    /// </summary>
    private static TdrError.ErrorType construct_stCSInviteTogetherSpaReq(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSInviteTogetherSpaReq == null)
        {
            obj.stCSInviteTogetherSpaReq = new CSInviteTogetherSpaReq();
        }
        ret = obj.stCSInviteTogetherSpaReq.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Covers stCSChooseTogetherSpaBodyTypeReq. The new object is always a
    /// CSChooseTogetherSpaBodyTypeReq, matching the field it is stored in.
    /// </summary>
    private static TdrError.ErrorType construct_stCSChooseTogetherSpaBodyTypeReq(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSChooseTogetherSpaBodyTypeReq == null)
        {
            obj.stCSChooseTogetherSpaBodyTypeReq = new CSChooseTogetherSpaBodyTypeReq();
        }
        ret = obj.stCSChooseTogetherSpaBodyTypeReq.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSNotifyTogetherSpaBodyType. A prior instance is reused, so any other reference
    /// to that same object observes the construct call made here.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyTogetherSpaBodyType(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyTogetherSpaBodyType == null)
        {
            obj.stCSNotifyTogetherSpaBodyType = new CSNotifyTogetherSpaBodyType();
        }
        ret = obj.stCSNotifyTogetherSpaBodyType.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Ensures stCSNotifyTogetherSpaResult exists and has been constructed. A failing construct
    /// code is passed through, not swallowed.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyTogetherSpaResult(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyTogetherSpaResult == null)
        {
            obj.stCSNotifyTogetherSpaResult = new CSNotifyTogetherSpaResult();
        }
        ret = obj.stCSNotifyTogetherSpaResult.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Same lazy create-then-construct sequence, applied to stCSJudgeTogetherSpaStar.
    /// </summary>
    private static TdrError.ErrorType construct_stCSJudgeTogetherSpaStar(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSJudgeTogetherSpaStar == null)
        {
            obj.stCSJudgeTogetherSpaStar = new CSJudgeTogetherSpaStar();
        }
        ret = obj.stCSJudgeTogetherSpaStar.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// For stCSNotifyTogetherSpaStart, a null field gets a new instance plus construct, while an
    /// existing field gets construct only.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyTogetherSpaStart(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyTogetherSpaStart == null)
        {
            obj.stCSNotifyTogetherSpaStart = new CSNotifyTogetherSpaStart();
        }
        ret = obj.stCSNotifyTogetherSpaStart.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Handles stCSTogetherSpaPeepReq. The returned code is exactly the one produced by construct
    /// on the field's object.
    /// </summary>
    private static TdrError.ErrorType construct_stCSTogetherSpaPeepReq(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSTogetherSpaPeepReq == null)
        {
            obj.stCSTogetherSpaPeepReq = new CSTogetherSpaPeepReq();
        }
        ret = obj.stCSTogetherSpaPeepReq.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSNotifyPeepTargetDetailInfo, creating a CSNotifyPeepTargetDetailInfo only when
    /// the field is null.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyPeepTargetDetailInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyPeepTargetDetailInfo == null)
        {
            obj.stCSNotifyPeepTargetDetailInfo = new CSNotifyPeepTargetDetailInfo();
        }
        ret = obj.stCSNotifyPeepTargetDetailInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Lazily creates stCSReqGetFamilyBeastActInfo and runs its construct. The caller decides what
    /// to do with a nonzero code.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetFamilyBeastActInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetFamilyBeastActInfo == null)
        {
            obj.stCSReqGetFamilyBeastActInfo = new CSReqGetFamilyBeastActInfo();
        }
        ret = obj.stCSReqGetFamilyBeastActInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSResGetFamilyBeastActInfo with the same steps as its Req neighbour above,
    /// writing only its own field.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResGetFamilyBeastActInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResGetFamilyBeastActInfo == null)
        {
            obj.stCSResGetFamilyBeastActInfo = new CSResGetFamilyBeastActInfo();
        }
        ret = obj.stCSResGetFamilyBeastActInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// For stCSReqFeedFamilyBeast, allocation happens at most once per obj, unless something else
    /// sets the field back to null.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqFeedFamilyBeast(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqFeedFamilyBeast == null)
        {
            obj.stCSReqFeedFamilyBeast = new CSReqFeedFamilyBeast();
        }
        ret = obj.stCSReqFeedFamilyBeast.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Ensures stCSResFeedFamilyBeast is present and constructed, then returns construct's code.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResFeedFamilyBeast(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResFeedFamilyBeast == null)
        {
            obj.stCSResFeedFamilyBeast = new CSResFeedFamilyBeast();
        }
        ret = obj.stCSResFeedFamilyBeast.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Handles stCSReqSummonFamilyBeast; this is the only field it reads or writes.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqSummonFamilyBeast(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqSummonFamilyBeast == null)
        {
            obj.stCSReqSummonFamilyBeast = new CSReqSummonFamilyBeast();
        }
        ret = obj.stCSReqSummonFamilyBeast.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSReqGetFamilyBeastAward. If construct fails, the new object stays in the field
    /// and the error code is returned.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetFamilyBeastAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetFamilyBeastAward == null)
        {
            obj.stCSReqGetFamilyBeastAward = new CSReqGetFamilyBeastAward();
        }
        ret = obj.stCSReqGetFamilyBeastAward.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Lazily creates and constructs stCSReqGetKingTreasureInfo.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetKingTreasureInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetKingTreasureInfo == null)
        {
            obj.stCSReqGetKingTreasureInfo = new CSReqGetKingTreasureInfo();
        }
        ret = obj.stCSReqGetKingTreasureInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSResGetKingTreasureInfo. An existing instance has construct called on it in
    /// place instead of being swapped for a new one.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResGetKingTreasureInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResGetKingTreasureInfo == null)
        {
            obj.stCSResGetKingTreasureInfo = new CSResGetKingTreasureInfo();
        }
        ret = obj.stCSResGetKingTreasureInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// For stCSReqKingTreasurePray, construct has always been called on the field's object by the
    /// time this method returns.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqKingTreasurePray(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqKingTreasurePray == null)
        {
            obj.stCSReqKingTreasurePray = new CSReqKingTreasurePray();
        }
        ret = obj.stCSReqKingTreasurePray.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Ensures stCSResKingTreasurePray exists, then constructs it and returns the code.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResKingTreasurePray(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResKingTreasurePray == null)
        {
            obj.stCSResKingTreasurePray = new CSResKingTreasurePray();
        }
        ret = obj.stCSResKingTreasurePray.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Handles stCSReqGetKingTreasureAccAwardInfo. obj must not be null: the first field access
    /// would throw a NullReferenceException.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetKingTreasureAccAwardInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetKingTreasureAccAwardInfo == null)
        {
            obj.stCSReqGetKingTreasureAccAwardInfo = new CSReqGetKingTreasureAccAwardInfo();
        }
        ret = obj.stCSReqGetKingTreasureAccAwardInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSResGetKingTreasureAccAwardInfo with the same allocate-if-null, then construct,
    /// sequence.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResGetKingTreasureAccAwardInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResGetKingTreasureAccAwardInfo == null)
        {
            obj.stCSResGetKingTreasureAccAwardInfo = new CSResGetKingTreasureAccAwardInfo();
        }
        ret = obj.stCSResGetKingTreasureAccAwardInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// For stCSReqFetchKingTreasureAccAward, a new object is created with its parameterless
    /// constructor before construct is called on it.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqFetchKingTreasureAccAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqFetchKingTreasureAccAward == null)
        {
            obj.stCSReqFetchKingTreasureAccAward = new CSReqFetchKingTreasureAccAward();
        }
        ret = obj.stCSReqFetchKingTreasureAccAward.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Ensures stCSResFetchKingTreasureAccAward is allocated and constructed, and passes back the
    /// resulting code.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResFetchKingTreasureAccAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResFetchKingTreasureAccAward == null)
        {
            obj.stCSResFetchKingTreasureAccAward = new CSResFetchKingTreasureAccAward();
        }
        ret = obj.stCSResFetchKingTreasureAccAward.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Lazily creates stCSReqGetNewSvrWarActPlayerScore and constructs it.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetNewSvrWarActPlayerScore(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetNewSvrWarActPlayerScore == null)
        {
            obj.stCSReqGetNewSvrWarActPlayerScore = new CSReqGetNewSvrWarActPlayerScore();
        }
        ret = obj.stCSReqGetNewSvrWarActPlayerScore.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSResGetNewSvrWarActPlayerScore; repeated calls keep the same object.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResGetNewSvrWarActPlayerScore(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResGetNewSvrWarActPlayerScore == null)
        {
            obj.stCSResGetNewSvrWarActPlayerScore = new CSResGetNewSvrWarActPlayerScore();
        }
        ret = obj.stCSResGetNewSvrWarActPlayerScore.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Handles stCSReqFetchNewSvrWarActRankAward. Example: the first call on a fresh obj allocates
    /// and constructs, and a second call only constructs.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqFetchNewSvrWarActRankAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqFetchNewSvrWarActRankAward == null)
        {
            obj.stCSReqFetchNewSvrWarActRankAward = new CSReqFetchNewSvrWarActRankAward();
        }
        ret = obj.stCSReqFetchNewSvrWarActRankAward.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSResFetchNewSvrWarActRankAward and returns its construct code without change.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResFetchNewSvrWarActRankAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResFetchNewSvrWarActRankAward == null)
        {
            obj.stCSResFetchNewSvrWarActRankAward = new CSResFetchNewSvrWarActRankAward();
        }
        ret = obj.stCSResFetchNewSvrWarActRankAward.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// For stCSReqGetNewSvrWarActAwardInfo, allocation is skipped whenever the field already refers
    /// to an object.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetNewSvrWarActAwardInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetNewSvrWarActAwardInfo == null)
        {
            obj.stCSReqGetNewSvrWarActAwardInfo = new CSReqGetNewSvrWarActAwardInfo();
        }
        ret = obj.stCSReqGetNewSvrWarActAwardInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Ensures stCSResGetNewSvrWarActAwardInfo is set and constructed.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResGetNewSvrWarActAwardInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResGetNewSvrWarActAwardInfo == null)
        {
            obj.stCSResGetNewSvrWarActAwardInfo = new CSResGetNewSvrWarActAwardInfo();
        }
        ret = obj.stCSResGetNewSvrWarActAwardInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }


    /// <summary>
    /// Prepares stCSNotifyNewSvrWarBattleChaosInfo; no other field of obj changes.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyNewSvrWarBattleChaosInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyNewSvrWarBattleChaosInfo == null)
        {
            obj.stCSNotifyNewSvrWarBattleChaosInfo = new CSNotifyNewSvrWarBattleChaosInfo();
        }
        ret = obj.stCSNotifyNewSvrWarBattleChaosInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Lazily creates stCSReqFetchNewSvrWarBattleChaosAward and returns its construct result.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqFetchNewSvrWarBattleChaosAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqFetchNewSvrWarBattleChaosAward == null)
        {
            obj.stCSReqFetchNewSvrWarBattleChaosAward = new CSReqFetchNewSvrWarBattleChaosAward();
        }
        ret = obj.stCSReqFetchNewSvrWarBattleChaosAward.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Same sequence, applied to stCSResFetchNewSvrWarBattleChaosAward.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResFetchNewSvrWarBattleChaosAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResFetchNewSvrWarBattleChaosAward == null)
        {
            obj.stCSResFetchNewSvrWarBattleChaosAward = new CSResFetchNewSvrWarBattleChaosAward();
        }
        ret = obj.stCSResFetchNewSvrWarBattleChaosAward.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Ensures stCSNotifyMidasOperation holds a CSNotifyMidasOperation on which construct has been
    /// called.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyMidasOperation(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyMidasOperation == null)
        {
            obj.stCSNotifyMidasOperation = new CSNotifyMidasOperation();
        }
        ret = obj.stCSNotifyMidasOperation.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSNotifyMidasTssInfo. A nonzero construct code is returned at once.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyMidasTssInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyMidasTssInfo == null)
        {
            obj.stCSNotifyMidasTssInfo = new CSNotifyMidasTssInfo();
        }
        ret = obj.stCSNotifyMidasTssInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Handles stCSReqSetMixedPay, allocating a CSReqSetMixedPay only when the field is null.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqSetMixedPay(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqSetMixedPay == null)
        {
            obj.stCSReqSetMixedPay = new CSReqSetMixedPay();
        }
        ret = obj.stCSReqSetMixedPay.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Lazily creates and constructs stCSNotifyMoneyChanged.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyMoneyChanged(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyMoneyChanged == null)
        {
            obj.stCSNotifyMoneyChanged = new CSNotifyMoneyChanged();
        }
        ret = obj.stCSNotifyMoneyChanged.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSReqFirstSaveGiftInfo. Success here means whatever construct reports, as tested
    /// against 0 below.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqFirstSaveGiftInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqFirstSaveGiftInfo == null)
        {
            obj.stCSReqFirstSaveGiftInfo = new CSReqFirstSaveGiftInfo();
        }
        ret = obj.stCSReqFirstSaveGiftInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// The field and its type use the Rsp spelling, stCSRspFirstSaveGiftInfo and
    /// CSRspFirstSaveGiftInfo, but the steps are the same as for the Res fields.
    /// </summary>
    private static TdrError.ErrorType construct_stCSRspFirstSaveGiftInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSRspFirstSaveGiftInfo == null)
        {
            obj.stCSRspFirstSaveGiftInfo = new CSRspFirstSaveGiftInfo();
        }
        ret = obj.stCSRspFirstSaveGiftInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Ensures stCSReqGetFirstSaveGift is allocated and constructed.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetFirstSaveGift(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetFirstSaveGift == null)
        {
            obj.stCSReqGetFirstSaveGift = new CSReqGetFirstSaveGift();
        }
        ret = obj.stCSReqGetFirstSaveGift.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSNotifyTokenExpire; only this one field is touched.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyTokenExpire(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyTokenExpire == null)
        {
            obj.stCSNotifyTokenExpire = new CSNotifyTokenExpire();
        }
        ret = obj.stCSNotifyTokenExpire.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Lazily creates stCSNotifyRefreshToken and runs construct on it.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyRefreshToken(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyRefreshToken == null)
        {
            obj.stCSNotifyRefreshToken = new CSNotifyRefreshToken();
        }
        ret = obj.stCSNotifyRefreshToken.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Handles stCSNotifyMoneyNotEnough with the same null check, allocation and construct.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyMoneyNotEnough(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyMoneyNotEnough == null)
        {
            obj.stCSNotifyMoneyNotEnough = new CSNotifyMoneyNotEnough();
        }
        ret = obj.stCSNotifyMoneyNotEnough.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSReqTpayBuyGoodsInfo and returns the construct code.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqTpayBuyGoodsInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqTpayBuyGoodsInfo == null)
        {
            obj.stCSReqTpayBuyGoodsInfo = new CSReqTpayBuyGoodsInfo();
        }
        ret = obj.stCSReqTpayBuyGoodsInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Ensures stCSRspTpayBuyGoodsInfo holds a CSRspTpayBuyGoodsInfo on which construct has been
    /// called.
    /// </summary>
    private static TdrError.ErrorType construct_stCSRspTpayBuyGoodsInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSRspTpayBuyGoodsInfo == null)
        {
            obj.stCSRspTpayBuyGoodsInfo = new CSRspTpayBuyGoodsInfo();
        }
        ret = obj.stCSRspTpayBuyGoodsInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }
    /// <summary>
    /// Same sequence, applied to stCSNotifyTpayBuyGoodsInfo.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyTpayBuyGoodsInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyTpayBuyGoodsInfo == null)
        {
            obj.stCSNotifyTpayBuyGoodsInfo = new CSNotifyTpayBuyGoodsInfo();
        }
        ret = obj.stCSNotifyTpayBuyGoodsInfo.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }
    /// <summary>
    /// Lazily creates stCSReqBuyTpayGoods. An existing instance has construct called on it again.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqBuyTpayGoods(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqBuyTpayGoods == null)
        {
            obj.stCSReqBuyTpayGoods = new CSReqBuyTpayGoods();
        }
        ret = obj.stCSReqBuyTpayGoods.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSRspBuyTpayGoods and hands back its construct code.
    /// </summary>
    private static TdrError.ErrorType construct_stCSRspBuyTpayGoods(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSRspBuyTpayGoods == null)
        {
            obj.stCSRspBuyTpayGoods = new CSRspBuyTpayGoods();
        }
        ret = obj.stCSRspBuyTpayGoods.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Ensures stCSRspMidasOperation exists and is constructed. This is separate from
    /// stCSNotifyMidasOperation, which this method never reads.
    /// </summary>
    private static TdrError.ErrorType construct_stCSRspMidasOperation(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSRspMidasOperation == null)
        {
            obj.stCSRspMidasOperation = new CSRspMidasOperation();
        }
        ret = obj.stCSRspMidasOperation.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Handles stCSNotifyPayGold, allocating only when the field is null.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyPayGold(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyPayGold == null)
        {
            obj.stCSNotifyPayGold = new CSNotifyPayGold();
        }
        ret = obj.stCSNotifyPayGold.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSRspNotifyPayGold; its construct result is this method's result.
    /// </summary>
    private static TdrError.ErrorType construct_stCSRspNotifyPayGold(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSRspNotifyPayGold == null)
        {
            obj.stCSRspNotifyPayGold = new CSRspNotifyPayGold();
        }
        ret = obj.stCSRspNotifyPayGold.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Lazily creates and constructs stCSNotifyClientSettingEx.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyClientSettingEx(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyClientSettingEx == null)
        {
            obj.stCSNotifyClientSettingEx = new CSNotifyClientSettingEx();
        }
        ret = obj.stCSNotifyClientSettingEx.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSUpdateClientSettingEx in the same way.
    /// </summary>
    private static TdrError.ErrorType construct_stCSUpdateClientSettingEx(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSUpdateClientSettingEx == null)
        {
            obj.stCSUpdateClientSettingEx = new CSUpdateClientSettingEx();
        }
        ret = obj.stCSUpdateClientSettingEx.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }
    /// <summary>
    /// Ensures stCSReqFeedback is allocated and constructed.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqFeedback(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqFeedback == null)
        {
            obj.stCSReqFeedback = new CSReqFeedback();
        }
        ret = obj.stCSReqFeedback.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Handles stCSResFeedback. A failure from construct still leaves the field set to the object.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResFeedback(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResFeedback == null)
        {
            obj.stCSResFeedback = new CSResFeedback();
        }
        ret = obj.stCSResFeedback.construct();
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Prepares stCSReqAccountInfo with the same steps and error handling as every method above.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqAccountInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqAccountInfo == null)
        {
            // Only reached on a null field, so an existing CSReqAccountInfo is never discarded
            // here.
            obj.stCSReqAccountInfo = new CSReqAccountInfo();
        }
        ret = obj.stCSReqAccountInfo.construct();
        // A nonzero code from construct on stCSReqAccountInfo goes straight back to the caller.
        if (ret != 0)
        {
            return ret;
        }
        return ret;
    }
    }
}
