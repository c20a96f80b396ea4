/*
 * Makes sure that each of a set of message members on a CSMsgBody exists and has been constructed.
 * There is one private static helper per member, and each takes the body as obj. A helper creates
 * an instance of the member's type only when the field is null, keeps any instance already there,
 * and then calls construct on it. The TdrError.ErrorType from that call goes straight back to the
 * caller. No helper reads another helper's field, so the only state they share is the body passed
 * in, and every one of them needs that body to be non-null.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Ensures obj.stCSTeamGetRecruitListReq holds a CSTeamGetRecruitListReq and constructs it.
        /// obj must be non-null, because the first field access would otherwise throw
        /// NullReferenceException.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamGetRecruitListReq(CSMsgBody obj)
        {
            // Starts as TDR_NO_ERROR but is always overwritten by the construct call below, so the
            // value returned is whatever that call reports.
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            // Only a null field gets a new instance, so an object already attached to this body is
            // reused and constructed in place rather than replaced.
            if (obj.stCSTeamGetRecruitListReq == null)
            {
                obj.stCSTeamGetRecruitListReq = new CSTeamGetRecruitListReq();
            }
            // Runs after the null check, so construct is never called on null; the field is sure
            // to reference an object at this point.
            err = obj.stCSTeamGetRecruitListReq.construct();
            // A failing status is returned to the caller at once, and the new or existing instance
            // stays attached to the field.
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Same steps for stCSTeamGetRecruitListRes. For example, on a body where the field is
        /// null, a new CSTeamGetRecruitListRes is stored and then constructed, and its status
        /// becomes the result.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamGetRecruitListRes(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSTeamGetRecruitListRes == null)
            {
                obj.stCSTeamGetRecruitListRes = new CSTeamGetRecruitListRes();
            }
            // The status from this construct call is the method's only result; nothing else in the
            // method can change err.
            err = obj.stCSTeamGetRecruitListRes.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSTeamGetTeamInfoReq. Calling it twice on the same body keeps the first
        /// instance and runs construct on it a second time.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamGetTeamInfoReq(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSTeamGetTeamInfoReq == null)
            {
                obj.stCSTeamGetTeamInfoReq = new CSTeamGetTeamInfoReq();
            }
            err = obj.stCSTeamGetTeamInfoReq.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSTeamGetTeamInfoRes, creating it only when it is absent and returning the
        /// TdrError.ErrorType that its construct reports.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamGetTeamInfoRes(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSTeamGetTeamInfoRes == null)
            {
                obj.stCSTeamGetTeamInfoRes = new CSTeamGetTeamInfoRes();
            }
            // If this construct call fails, the field still holds the instance, so a later call to
            // this helper finds it non-null and runs construct on that same object again.
            err = obj.stCSTeamGetTeamInfoRes.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSTeamHpChangeNotify. After it returns, with or without an error, the field
        /// is non-null.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamHpChangeNotify(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSTeamHpChangeNotify == null)
            {
                obj.stCSTeamHpChangeNotify = new CSTeamHpChangeNotify();
            }
            err = obj.stCSTeamHpChangeNotify.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSTeamFastJoinTeamReq by creating it when null and then constructing
        /// whichever instance the field holds.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamFastJoinTeamReq(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSTeamFastJoinTeamReq == null)
            {
                obj.stCSTeamFastJoinTeamReq = new CSTeamFastJoinTeamReq();
            }
            err = obj.stCSTeamFastJoinTeamReq.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSTeamLevelChangeNotify; the body's other member fields are neither read nor
        /// written here.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamLevelChangeNotify(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSTeamLevelChangeNotify == null)
            {
                obj.stCSTeamLevelChangeNotify = new CSTeamLevelChangeNotify();
            }
            // A reused CSTeamLevelChangeNotify goes through construct as well, so the outcome is
            // decided by that call and not by this helper.
            err = obj.stCSTeamLevelChangeNotify.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSTeamMemberMapChangeNotify and returns TDR_NO_ERROR only when its construct
        /// does.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamMemberMapChangeNotify(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSTeamMemberMapChangeNotify == null)
            {
                obj.stCSTeamMemberMapChangeNotify = new CSTeamMemberMapChangeNotify();
            }
            err = obj.stCSTeamMemberMapChangeNotify.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSTeamMemberNameChangeNotify. Because the helper is static, the body arrives
        /// as a parameter instead of through an instance.
        /// </summary>
        private static TdrError.ErrorType construct_stCSTeamMemberNameChangeNotify(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSTeamMemberNameChangeNotify == null)
            {
                obj.stCSTeamMemberNameChangeNotify = new CSTeamMemberNameChangeNotify();
            }
            err = obj.stCSTeamMemberNameChangeNotify.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyMonsterDoReady by creating the member when it is missing and
        /// forwarding the status of its construct call.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyMonsterDoReady(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            // A null field means no CSNotifyMonsterDoReady has been attached yet; any non-null
            // value is kept as it is.
            if (obj.stCSNotifyMonsterDoReady == null)
            {
                obj.stCSNotifyMonsterDoReady = new CSNotifyMonsterDoReady();
            }
            err = obj.stCSNotifyMonsterDoReady.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyMonsterGraduallyDisappear. Trace: the field is null, so a new
        /// CSNotifyMonsterGraduallyDisappear is assigned, construct runs on it, and its status
        /// becomes err.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyMonsterGraduallyDisappear(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyMonsterGraduallyDisappear == null)
            {
                obj.stCSNotifyMonsterGraduallyDisappear = new CSNotifyMonsterGraduallyDisappear();
            }
            err = obj.stCSNotifyMonsterGraduallyDisappear.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqGatherObj, creating the CSReqGatherObj only if the field is still null.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGatherObj(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGatherObj == null)
            {
                obj.stCSReqGatherObj = new CSReqGatherObj();
            }
            // Any error code returned here propagates unchanged; the helper neither translates nor
            // records it.
            err = obj.stCSReqGatherObj.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSResGatherObj and hands back its construct status as it is.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGatherObj(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGatherObj == null)
            {
                obj.stCSResGatherObj = new CSResGatherObj();
            }
            err = obj.stCSResGatherObj.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyPlayerGatherObj. obj itself is never replaced; only its
        /// stCSNotifyPlayerGatherObj field may be assigned.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyPlayerGatherObj(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyPlayerGatherObj == null)
            {
                obj.stCSNotifyPlayerGatherObj = new CSNotifyPlayerGatherObj();
            }
            err = obj.stCSNotifyPlayerGatherObj.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqCancelGatherObj by the same check, create and construct sequence used by
        /// every helper here.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqCancelGatherObj(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqCancelGatherObj == null)
            {
                obj.stCSReqCancelGatherObj = new CSReqCancelGatherObj();
            }
            err = obj.stCSReqCancelGatherObj.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSResCancelGatherObj. An error from construct leaves the newly created
        /// instance in place rather than setting the field back to null.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResCancelGatherObj(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResCancelGatherObj == null)
            {
                obj.stCSResCancelGatherObj = new CSResCancelGatherObj();
            }
            err = obj.stCSResCancelGatherObj.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyCancelGatherObj, reusing the existing instance whenever one is
        /// already set.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyCancelGatherObj(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyCancelGatherObj == null)
            {
                obj.stCSNotifyCancelGatherObj = new CSNotifyCancelGatherObj();
            }
            err = obj.stCSNotifyCancelGatherObj.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyFinishedGatherObj. The return value is TDR_NO_ERROR exactly when its
        /// construct returns TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyFinishedGatherObj(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyFinishedGatherObj == null)
            {
                obj.stCSNotifyFinishedGatherObj = new CSNotifyFinishedGatherObj();
            }
            err = obj.stCSNotifyFinishedGatherObj.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyGatherObjDie by creating it when missing and then constructing it.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyGatherObjDie(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyGatherObjDie == null)
            {
                obj.stCSNotifyGatherObjDie = new CSNotifyGatherObjDie();
            }
            // Construct has to come after the assignment above; in the other order, a body whose
            // field is null would be dereferenced and throw.
            err = obj.stCSNotifyGatherObjDie.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyMonsterDie and touches no field except stCSNotifyMonsterDie.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyMonsterDie(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyMonsterDie == null)
            {
                obj.stCSNotifyMonsterDie = new CSNotifyMonsterDie();
            }
            err = obj.stCSNotifyMonsterDie.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyOnNpcModelChange. On a body where the field is already set, no new
        /// object is created.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyOnNpcModelChange(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyOnNpcModelChange == null)
            {
                obj.stCSNotifyOnNpcModelChange = new CSNotifyOnNpcModelChange();
            }
            err = obj.stCSNotifyOnNpcModelChange.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqBossRefreshInfo: creates it if the field is null, constructs it, and
        /// returns that call's TdrError.ErrorType.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqBossRefreshInfo(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBossRefreshInfo == null)
            {
                obj.stCSReqBossRefreshInfo = new CSReqBossRefreshInfo();
            }
            err = obj.stCSReqBossRefreshInfo.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSResBossRefreshInfo; apart from possibly setting this one field, it has no
        /// effect on obj.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResBossRefreshInfo(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResBossRefreshInfo == null)
            {
                obj.stCSResBossRefreshInfo = new CSResBossRefreshInfo();
            }
            err = obj.stCSResBossRefreshInfo.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqGetDailyBossScoreAward, creating a CSReqGetDailyBossScoreAward only if
        /// the field is null.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetDailyBossScoreAward(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetDailyBossScoreAward == null)
            {
                obj.stCSReqGetDailyBossScoreAward = new CSReqGetDailyBossScoreAward();
            }
            err = obj.stCSReqGetDailyBossScoreAward.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSRspGetDailyBossScoreAward and returns the status its construct reports,
        /// success or not.
        /// </summary>
        private static TdrError.ErrorType construct_stCSRspGetDailyBossScoreAward(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspGetDailyBossScoreAward == null)
            {
                obj.stCSRspGetDailyBossScoreAward = new CSRspGetDailyBossScoreAward();
            }
            err = obj.stCSRspGetDailyBossScoreAward.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyUpdateDailyBossScoreRedPoint. Once it returns, the field refers to an
        /// object even when the status is an error.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyUpdateDailyBossScoreRedPoint(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyUpdateDailyBossScoreRedPoint == null)
            {
                obj.stCSNotifyUpdateDailyBossScoreRedPoint = new CSNotifyUpdateDailyBossScoreRedPoint();
            }
            err = obj.stCSNotifyUpdateDailyBossScoreRedPoint.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyBossHurtRank by the check, create and construct steps and forwards
        /// the result.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyBossHurtRank(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyBossHurtRank == null)
            {
                obj.stCSNotifyBossHurtRank = new CSNotifyBossHurtRank();
            }
            err = obj.stCSNotifyBossHurtRank.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqGetBossRefreshList. An instance set earlier on this body is constructed
        /// again rather than replaced.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetBossRefreshList(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetBossRefreshList == null)
            {
                obj.stCSReqGetBossRefreshList = new CSReqGetBossRefreshList();
            }
            err = obj.stCSReqGetBossRefreshList.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSRspGetBossRefreshList and passes any failure code from construct straight
        /// back.
        /// </summary>
        private static TdrError.ErrorType construct_stCSRspGetBossRefreshList(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspGetBossRefreshList == null)
            {
                obj.stCSRspGetBossRefreshList = new CSRspGetBossRefreshList();
            }
            err = obj.stCSRspGetBossRefreshList.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyBossRefeshUIEntryEffect, creating a CSNotifyBossRefeshUIEntryEffect
        /// when the field is null.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyBossRefeshUIEntryEffect(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyBossRefeshUIEntryEffect == null)
            {
                obj.stCSNotifyBossRefeshUIEntryEffect = new CSNotifyBossRefeshUIEntryEffect();
            }
            err = obj.stCSNotifyBossRefeshUIEntryEffect.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqGetDailyBossScore by creating it when missing and then constructing it.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetDailyBossScore(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetDailyBossScore == null)
            {
                obj.stCSReqGetDailyBossScore = new CSReqGetDailyBossScore();
            }
            err = obj.stCSReqGetDailyBossScore.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSRspGetDailyBossScore. obj must be non-null, or the null test on its field
        /// throws.
        /// </summary>
        private static TdrError.ErrorType construct_stCSRspGetDailyBossScore(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspGetDailyBossScore == null)
            {
                obj.stCSRspGetDailyBossScore = new CSRspGetDailyBossScore();
            }
            err = obj.stCSRspGetDailyBossScore.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyAddExp and returns its construct status unchanged.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyAddExp(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyAddExp == null)
            {
                obj.stCSNotifyAddExp = new CSNotifyAddExp();
            }
            err = obj.stCSNotifyAddExp.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqAssignAddAttr. While the field stays set, repeated calls never allocate
        /// more than one CSReqAssignAddAttr for the same body.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqAssignAddAttr(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqAssignAddAttr == null)
            {
                obj.stCSReqAssignAddAttr = new CSReqAssignAddAttr();
            }
            err = obj.stCSReqAssignAddAttr.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqResetAddAttr by creating it if needed and constructing it.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqResetAddAttr(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqResetAddAttr == null)
            {
                obj.stCSReqResetAddAttr = new CSReqResetAddAttr();
            }
            err = obj.stCSReqResetAddAttr.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyAddArmMerit. If construct fails, the caller receives that error and
        /// the field still holds the instance.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyAddArmMerit(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyAddArmMerit == null)
            {
                obj.stCSNotifyAddArmMerit = new CSNotifyAddArmMerit();
            }
            err = obj.stCSNotifyAddArmMerit.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqAutoAddAttr, keeping any instance already present.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqAutoAddAttr(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqAutoAddAttr == null)
            {
                obj.stCSReqAutoAddAttr = new CSReqAutoAddAttr();
            }
            err = obj.stCSReqAutoAddAttr.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqAutoAddAttrInfo. Trace for a field that is already set: the null test is
        /// false, nothing is allocated, and construct runs on the existing object.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqAutoAddAttrInfo(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqAutoAddAttrInfo == null)
            {
                obj.stCSReqAutoAddAttrInfo = new CSReqAutoAddAttrInfo();
            }
            err = obj.stCSReqAutoAddAttrInfo.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSRspAutoAddAttrInfo and forwards the TdrError.ErrorType from its construct.
        /// </summary>
        private static TdrError.ErrorType construct_stCSRspAutoAddAttrInfo(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspAutoAddAttrInfo == null)
            {
                obj.stCSRspAutoAddAttrInfo = new CSRspAutoAddAttrInfo();
            }
            err = obj.stCSRspAutoAddAttrInfo.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyAddNanmanArmMerit by the same creation-when-null and status
        /// forwarding.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyAddNanmanArmMerit(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyAddNanmanArmMerit == null)
            {
                obj.stCSNotifyAddNanmanArmMerit = new CSNotifyAddNanmanArmMerit();
            }
            err = obj.stCSNotifyAddNanmanArmMerit.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyNewMail; only this field of obj may change.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyNewMail(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyNewMail == null)
            {
                obj.stCSNotifyNewMail = new CSNotifyNewMail();
            }
            err = obj.stCSNotifyNewMail.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqGetMailList by creating a CSReqGetMailList when the field is null, then
        /// constructing it.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetMailList(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetMailList == null)
            {
                obj.stCSReqGetMailList = new CSReqGetMailList();
            }
            err = obj.stCSReqGetMailList.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSResGetMailList and returns the result of its construct call.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetMailList(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetMailList == null)
            {
                obj.stCSResGetMailList = new CSResGetMailList();
            }
            err = obj.stCSResGetMailList.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqGetNewMail; success requires its construct to return TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetNewMail(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetNewMail == null)
            {
                obj.stCSReqGetNewMail = new CSReqGetNewMail();
            }
            err = obj.stCSReqGetNewMail.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSResGetNewMail, reusing an attached instance rather than allocating a new
        /// one.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetNewMail(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetNewMail == null)
            {
                obj.stCSResGetNewMail = new CSResGetNewMail();
            }
            err = obj.stCSResGetNewMail.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqDelMail. For example, a body whose field is null gets a new
        /// CSReqDelMail, while a body that already holds one keeps it.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqDelMail(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqDelMail == null)
            {
                obj.stCSReqDelMail = new CSReqDelMail();
            }
            err = obj.stCSReqDelMail.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSResDelMail and hands its construct status back.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResDelMail(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResDelMail == null)
            {
                obj.stCSResDelMail = new CSResDelMail();
            }
            err = obj.stCSResDelMail.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqDelMailList by the check, create and construct sequence.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqDelMailList(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqDelMailList == null)
            {
                obj.stCSReqDelMailList = new CSReqDelMailList();
            }
            err = obj.stCSReqDelMailList.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSResDelMailList. An error is returned at once and leaves the field set.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResDelMailList(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResDelMailList == null)
            {
                obj.stCSResDelMailList = new CSResDelMailList();
            }
            err = obj.stCSResDelMailList.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqGetAppendix, creating it only while the field is null.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetAppendix(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetAppendix == null)
            {
                obj.stCSReqGetAppendix = new CSReqGetAppendix();
            }
            err = obj.stCSReqGetAppendix.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSResGetAppendix and forwards its construct result unchanged.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetAppendix(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetAppendix == null)
            {
                obj.stCSResGetAppendix = new CSResGetAppendix();
            }
            err = obj.stCSResGetAppendix.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqGetAppendixList; no other field of obj is touched.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetAppendixList(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetAppendixList == null)
            {
                obj.stCSReqGetAppendixList = new CSReqGetAppendixList();
            }
            err = obj.stCSReqGetAppendixList.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSResGetAppendixList and returns TDR_NO_ERROR only if its construct does.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetAppendixList(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetAppendixList == null)
            {
                obj.stCSResGetAppendixList = new CSResGetAppendixList();
            }
            err = obj.stCSResGetAppendixList.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyDelOldMail by creating it when it is missing and constructing it.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyDelOldMail(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyDelOldMail == null)
            {
                obj.stCSNotifyDelOldMail = new CSNotifyDelOldMail();
            }
            err = obj.stCSNotifyDelOldMail.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqReadMail. While the field is set, repeated calls keep the same instance.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqReadMail(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqReadMail == null)
            {
                obj.stCSReqReadMail = new CSReqReadMail();
            }
            err = obj.stCSReqReadMail.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSResReadMail and passes back the status from its construct.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResReadMail(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResReadMail == null)
            {
                obj.stCSResReadMail = new CSResReadMail();
            }
            err = obj.stCSResReadMail.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSNotifyMailNum by creating it when null and then constructing it.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyMailNum(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyMailNum == null)
            {
                obj.stCSNotifyMailNum = new CSNotifyMailNum();
            }
            err = obj.stCSNotifyMailNum.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqGetRankDesc. obj must be non-null, because its field is read before
        /// anything else happens.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetRankDesc(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetRankDesc == null)
            {
                obj.stCSReqGetRankDesc = new CSReqGetRankDesc();
            }
            err = obj.stCSReqGetRankDesc.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSResGetRankDesc and returns whatever its construct reports.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetRankDesc(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetRankDesc == null)
            {
                obj.stCSResGetRankDesc = new CSResGetRankDesc();
            }
            err = obj.stCSResGetRankDesc.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqGetRankData, keeping any existing CSReqGetRankData.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetRankData(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetRankData == null)
            {
                obj.stCSReqGetRankData = new CSReqGetRankData();
            }
            err = obj.stCSReqGetRankData.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSResGetRankData. After it returns, the field is non-null whatever the
        /// status.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetRankData(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetRankData == null)
            {
                obj.stCSResGetRankData = new CSResGetRankData();
            }
            err = obj.stCSResGetRankData.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqGetSelfRank: creates it if the field is null, then constructs it.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetSelfRank(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetSelfRank == null)
            {
                obj.stCSReqGetSelfRank = new CSReqGetSelfRank();
            }
            err = obj.stCSReqGetSelfRank.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSResGetSelfRank and forwards the construct status.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetSelfRank(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetSelfRank == null)
            {
                obj.stCSResGetSelfRank = new CSResGetSelfRank();
            }
            err = obj.stCSResGetSelfRank.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSReqGetSelfRankData, allocating only when the field is null.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetSelfRankData(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetSelfRankData == null)
            {
                obj.stCSReqGetSelfRankData = new CSReqGetSelfRankData();
            }
            err = obj.stCSReqGetSelfRankData.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSResGetSelfRankData and returns its construct result.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetSelfRankData(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetSelfRankData == null)
            {
                obj.stCSResGetSelfRankData = new CSResGetSelfRankData();
            }
            err = obj.stCSResGetSelfRankData.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSBudokanReqRefreshMatchTarget by the same check, create and construct steps.
        /// </summary>
        private static TdrError.ErrorType construct_stCSBudokanReqRefreshMatchTarget(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSBudokanReqRefreshMatchTarget == null)
            {
                obj.stCSBudokanReqRefreshMatchTarget = new CSBudokanReqRefreshMatchTarget();
            }
            err = obj.stCSBudokanReqRefreshMatchTarget.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSBudokanNotifyMatchTargetInfo, reusing any instance already attached.
        /// </summary>
        private static TdrError.ErrorType construct_stCSBudokanNotifyMatchTargetInfo(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSBudokanNotifyMatchTargetInfo == null)
            {
                obj.stCSBudokanNotifyMatchTargetInfo = new CSBudokanNotifyMatchTargetInfo();
            }
            err = obj.stCSBudokanNotifyMatchTargetInfo.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
        /// <summary>
        /// Prepares stCSBudokanReqChallegeTarget, creating a CSBudokanReqChallegeTarget only when
        /// the field is null.
        /// </summary>
        private static TdrError.ErrorType construct_stCSBudokanReqChallegeTarget(CSMsgBody obj)
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSBudokanReqChallegeTarget == null)
            {
                obj.stCSBudokanReqChallegeTarget = new CSBudokanReqChallegeTarget();
            }
            // The status of this call is returned whether or not it is TDR_NO_ERROR; no further
            // work follows it.
            err = obj.stCSBudokanReqChallegeTarget.construct();
            if (err != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return err;
            }
            return err;
        }
    }
}
