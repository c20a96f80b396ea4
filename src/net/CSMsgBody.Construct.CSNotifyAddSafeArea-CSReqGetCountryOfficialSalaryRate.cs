/*
 * Lazily prepares individual payload members of a CSMsgBody. Each static helper here takes a
 * message body and creates the one member named after it when that member is null. It then calls
 * that member's construct() and hands back the TdrError.ErrorType it reports. An existing member
 * object is kept rather than replaced, so a repeated call reuses the same instance and runs its
 * construct() again. The helpers share no state beyond the body passed in and change only their
 * own field of it. A caller must pass a non-null body: obj is read without a check, so a null obj
 * raises NullReferenceException.
 */
using UnityEngine;
namespace net
{
    public partial class CSMsgBody
    {
        #region construct
        /// <summary>
        /// Prepares obj.stCSNotifyAddSafeArea and returns its construct() code. Apart from that one
        /// field the body is left as it was, so other payload members keep whatever they held.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyAddSafeArea(CSMsgBody obj)
        {
            // This initial value is always overwritten by the construct() call below, so it is
            // never what the method returns.
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            // Allocating first is required: construct() is an instance call, so running it on a
            // null field would throw NullReferenceException instead of returning an error code.
            if (obj.stCSNotifyAddSafeArea == null)
            {
                obj.stCSNotifyAddSafeArea = new CSNotifyAddSafeArea();
            }
            // When the field was already set, this runs construct() on the existing object, so
            // anything stored there earlier goes through construct() rather than being dropped
            // with a fresh instance.
            errorType = obj.stCSNotifyAddSafeArea.construct();

            // The early return and the final return yield the same errorType, so the caller sees
            // exactly what construct() reported, success or failure, with no translation.
            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Same lazy allocate-then-construct sequence for stCSNotifyDelSafeArea. It does not touch
        /// stCSNotifyAddSafeArea, so preparing one of the pair leaves the other null if it was
        /// null.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyDelSafeArea(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            // Only a null field triggers allocation; an instance left from an earlier use is kept
            // and constructed again in place.
            if (obj.stCSNotifyDelSafeArea == null)
            {
                obj.stCSNotifyDelSafeArea = new CSNotifyDelSafeArea();
            }
            errorType = obj.stCSNotifyDelSafeArea.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Readies obj.stCSNotifyActorNotExistInServer. Since the method is private and static and
        /// takes the body as a parameter, it can only be reached from code inside CSMsgBody.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyActorNotExistInServer(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyActorNotExistInServer == null)
            {
                obj.stCSNotifyActorNotExistInServer = new CSNotifyActorNotExistInServer();
            }
            // If construct() fails here, the freshly allocated object stays assigned to the field;
            // nothing resets it to null on the error path.
            errorType = obj.stCSNotifyActorNotExistInServer.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Handles stCSNotifyFarViewNpcLeaveMap. Example: on a body where the field is null, one
        /// CSNotifyFarViewNpcLeaveMap is created and constructed. A second call allocates nothing
        /// and constructs that same object again.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyFarViewNpcLeaveMap(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyFarViewNpcLeaveMap == null)
            {
                obj.stCSNotifyFarViewNpcLeaveMap = new CSNotifyFarViewNpcLeaveMap();
            }
            errorType = obj.stCSNotifyFarViewNpcLeaveMap.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stCSReqGetFollowActorPos only. The matching stCSResGetFollowActorPos is
        /// prepared separately by the next helper, and neither call affects the other.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetFollowActorPos(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetFollowActorPos == null)
            {
                obj.stCSReqGetFollowActorPos = new CSReqGetFollowActorPos();
            }
            errorType = obj.stCSReqGetFollowActorPos.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Fills in stCSResGetFollowActorPos on demand and reports construct()'s code. A non-null
        /// obj is required because obj is dereferenced before anything else.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetFollowActorPos(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetFollowActorPos == null)
            {
                obj.stCSResGetFollowActorPos = new CSResGetFollowActorPos();
            }
            errorType = obj.stCSResGetFollowActorPos.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Ensures stCSNotifySpeedCheckData exists, then constructs it; the returned code comes
        /// straight from that construct() call.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifySpeedCheckData(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifySpeedCheckData == null)
            {
                obj.stCSNotifySpeedCheckData = new CSNotifySpeedCheckData();
            }
            errorType = obj.stCSNotifySpeedCheckData.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Works on stRequestDoSkill, whose class RequestDoSkill has no CS prefix, unlike most
        /// payload types here. The steps are otherwise identical to the other helpers.
        /// </summary>
        private static TdrError.ErrorType construct_stRequestDoSkill(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stRequestDoSkill == null)
            {
                obj.stRequestDoSkill = new RequestDoSkill();
            }
            errorType = obj.stRequestDoSkill.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Creates stRequestCancelSkill if missing and constructs it. Any result other than
        /// TDR_NO_ERROR is what the code treats as an error, and it is returned unchanged.
        /// </summary>
        private static TdrError.ErrorType construct_stRequestCancelSkill(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stRequestCancelSkill == null)
            {
                obj.stRequestCancelSkill = new RequestCancelSkill();
            }
            errorType = obj.stRequestCancelSkill.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Lazily sets up stResponseSkillResult. An error from construct() is passed upward as it
        /// is, and this helper takes no recovery step of its own.
        /// </summary>
        private static TdrError.ErrorType construct_stResponseSkillResult(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stResponseSkillResult == null)
            {
                obj.stResponseSkillResult = new ResponseSkillResult();
            }
            errorType = obj.stResponseSkillResult.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stNotifyDoSkill. Because allocation happens before construct(), the field is
        /// non-null whenever this method returns, whether or not construct() succeeded.
        /// </summary>
        private static TdrError.ErrorType construct_stNotifyDoSkill(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stNotifyDoSkill == null)
            {
                obj.stNotifyDoSkill = new NotifyDoSkill();
            }
            errorType = obj.stNotifyDoSkill.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Follows the same steps for stNotifySkillEffect: test for null, allocate a
        /// NotifySkillEffect if needed, construct it, and return the resulting code.
        /// </summary>
        private static TdrError.ErrorType construct_stNotifySkillEffect(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stNotifySkillEffect == null)
            {
                obj.stNotifySkillEffect = new NotifySkillEffect();
            }
            errorType = obj.stNotifySkillEffect.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Readies stNotifyBuffSKill. The field and its class NotifyBuffSKill both use this exact
        /// capitalization, which must be kept when referring to them.
        /// </summary>
        private static TdrError.ErrorType construct_stNotifyBuffSKill(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stNotifyBuffSKill == null)
            {
                obj.stNotifyBuffSKill = new NotifyBuffSKill();
            }
            errorType = obj.stNotifyBuffSKill.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stRequestLearnSkill. Calling it on a body whose field was filled earlier does
        /// not replace that object, so other references to it still point at the member being
        /// constructed.
        /// </summary>
        private static TdrError.ErrorType construct_stRequestLearnSkill(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stRequestLearnSkill == null)
            {
                obj.stRequestLearnSkill = new RequestLearnSkill();
            }
            errorType = obj.stRequestLearnSkill.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Constructs stResponseLearnSkill after creating it on first use; the result is
        /// construct()'s own TdrError.ErrorType.
        /// </summary>
        private static TdrError.ErrorType construct_stResponseLearnSkill(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stResponseLearnSkill == null)
            {
                obj.stResponseLearnSkill = new ResponseLearnSkill();
            }
            errorType = obj.stResponseLearnSkill.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Handles stRequestForgetSkill independently of stRequestLearnSkill; the two live in
        /// separate fields and are prepared by separate helpers.
        /// </summary>
        private static TdrError.ErrorType construct_stRequestForgetSkill(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stRequestForgetSkill == null)
            {
                obj.stRequestForgetSkill = new RequestForgetSkill();
            }
            errorType = obj.stRequestForgetSkill.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Creates and constructs stResponseForgetSkill. With a null obj, the first field read
        /// throws before any allocation happens.
        /// </summary>
        private static TdrError.ErrorType construct_stResponseForgetSkill(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stResponseForgetSkill == null)
            {
                obj.stResponseForgetSkill = new ResponseForgetSkill();
            }
            errorType = obj.stResponseForgetSkill.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Readies stNotifySkillList through the usual null test, allocation and construct() call,
        /// returning whatever code that call produced.
        /// </summary>
        private static TdrError.ErrorType construct_stNotifySkillList(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stNotifySkillList == null)
            {
                obj.stNotifySkillList = new NotifySkillList();
            }
            errorType = obj.stNotifySkillList.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stRequestStopSkill. Nothing here inspects the member's contents; that is left
        /// entirely to its construct().
        /// </summary>
        private static TdrError.ErrorType construct_stRequestStopSkill(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stRequestStopSkill == null)
            {
                obj.stRequestStopSkill = new RequestStopSkill();
            }
            errorType = obj.stRequestStopSkill.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Sets up stNotifyStopSkill, which is distinct from stRequestStopSkill above; each has its
        /// own field and helper.
        /// </summary>
        private static TdrError.ErrorType construct_stNotifyStopSkill(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stNotifyStopSkill == null)
            {
                obj.stNotifyStopSkill = new NotifyStopSkill();
            }
            errorType = obj.stNotifyStopSkill.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Ensures stCSInstallSkillReq exists and constructs it. The matching stCSInstallSkillRes
        /// is handled by the following helper and is not touched here.
        /// </summary>
        private static TdrError.ErrorType construct_stCSInstallSkillReq(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSInstallSkillReq == null)
            {
                obj.stCSInstallSkillReq = new CSInstallSkillReq();
            }
            errorType = obj.stCSInstallSkillReq.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Allocates stCSInstallSkillRes on first use and constructs it. A failure code is returned
        /// with the new instance still attached to obj.
        /// </summary>
        private static TdrError.ErrorType construct_stCSInstallSkillRes(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSInstallSkillRes == null)
            {
                obj.stCSInstallSkillRes = new CSInstallSkillRes();
            }
            errorType = obj.stCSInstallSkillRes.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Readies stCSNotifyInstalledSkillList. A call allocates only when it finds the field
        /// null, so repeated calls on the same body reuse one instance.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyInstalledSkillList(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyInstalledSkillList == null)
            {
                obj.stCSNotifyInstalledSkillList = new CSNotifyInstalledSkillList();
            }
            errorType = obj.stCSNotifyInstalledSkillList.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stCSNotifyClearSkillResult using the shared null-check, allocate and construct
        /// sequence.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyClearSkillResult(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyClearSkillResult == null)
            {
                obj.stCSNotifyClearSkillResult = new CSNotifyClearSkillResult();
            }
            errorType = obj.stCSNotifyClearSkillResult.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Creates stCSQueryActorHpReq if absent and runs its construct(). The reply member
        /// stCSQueryActorHpRes is not prepared by this call.
        /// </summary>
        private static TdrError.ErrorType construct_stCSQueryActorHpReq(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSQueryActorHpReq == null)
            {
                obj.stCSQueryActorHpReq = new CSQueryActorHpReq();
            }
            errorType = obj.stCSQueryActorHpReq.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Constructs stCSQueryActorHpRes, allocating it first when null, and hands back
        /// construct()'s code.
        /// </summary>
        private static TdrError.ErrorType construct_stCSQueryActorHpRes(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSQueryActorHpRes == null)
            {
                obj.stCSQueryActorHpRes = new CSQueryActorHpRes();
            }
            errorType = obj.stCSQueryActorHpRes.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Handles stCSNotifySkillConjureMonsterInfo. As with the others, the object is created
        /// before construct() because construct() needs an instance to run on.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifySkillConjureMonsterInfo(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifySkillConjureMonsterInfo == null)
            {
                obj.stCSNotifySkillConjureMonsterInfo = new CSNotifySkillConjureMonsterInfo();
            }
            errorType = obj.stCSNotifySkillConjureMonsterInfo.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Readies stCSReportHeroSpecialSceneHpReq and returns construct()'s code unaltered.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReportHeroSpecialSceneHpReq(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReportHeroSpecialSceneHpReq == null)
            {
                obj.stCSReportHeroSpecialSceneHpReq = new CSReportHeroSpecialSceneHpReq();
            }
            errorType = obj.stCSReportHeroSpecialSceneHpReq.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stCSNotifyAddAdvanceSkill. An existing object, if any, is kept and constructed
        /// again rather than swapped for a new one.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyAddAdvanceSkill(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyAddAdvanceSkill == null)
            {
                obj.stCSNotifyAddAdvanceSkill = new CSNotifyAddAdvanceSkill();
            }
            errorType = obj.stCSNotifyAddAdvanceSkill.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Works on stCliNotitySvrSeq, whose type is CSCliNotitySvrSeq. The field name lacks the CS
        /// prefix that the class name carries, so a search for one will not match the other.
        /// </summary>
        private static TdrError.ErrorType construct_stCliNotitySvrSeq(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCliNotitySvrSeq == null)
            {
                obj.stCliNotitySvrSeq = new CSCliNotitySvrSeq();
            }
            errorType = obj.stCliNotitySvrSeq.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stReqGetCountryInfo, an instance of CSReqGetCountryInfo; here too the field
        /// omits the CS prefix of its type.
        /// </summary>
        private static TdrError.ErrorType construct_stReqGetCountryInfo(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqGetCountryInfo == null)
            {
                obj.stReqGetCountryInfo = new CSReqGetCountryInfo();
            }
            errorType = obj.stReqGetCountryInfo.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Constructs stResGetCountryInfo after allocating it when null. The request and response
        /// members are prepared by separate calls.
        /// </summary>
        private static TdrError.ErrorType construct_stResGetCountryInfo(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stResGetCountryInfo == null)
            {
                obj.stResGetCountryInfo = new CSResGetCountryInfo();
            }
            errorType = obj.stResGetCountryInfo.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Readies stNotifyUpdateCountryInfo with the usual lazy allocation and returns its
        /// construct() result.
        /// </summary>
        private static TdrError.ErrorType construct_stNotifyUpdateCountryInfo(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stNotifyUpdateCountryInfo == null)
            {
                obj.stNotifyUpdateCountryInfo = new CSNotifyUpdateCountryInfo();
            }
            errorType = obj.stNotifyUpdateCountryInfo.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Creates stReqFormAlly if needed and constructs it; on error the allocated CSReqFormAlly
        /// is left in place on obj.
        /// </summary>
        private static TdrError.ErrorType construct_stReqFormAlly(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqFormAlly == null)
            {
                obj.stReqFormAlly = new CSReqFormAlly();
            }
            errorType = obj.stReqFormAlly.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stResFormAlly; the code from construct() is returned whichever branch is taken.
        /// </summary>
        private static TdrError.ErrorType construct_stResFormAlly(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stResFormAlly == null)
            {
                obj.stResFormAlly = new CSResFormAlly();
            }
            errorType = obj.stResFormAlly.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Handles stNotifyFromAllyInvitaion, whose class is CSNotifyFormAllyInvitation. The field
        /// and type are spelled differently, and each spelling must be kept to match its
        /// declaration.
        /// </summary>
        private static TdrError.ErrorType construct_stNotifyFromAllyInvitaion(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stNotifyFromAllyInvitaion == null)
            {
                obj.stNotifyFromAllyInvitaion = new CSNotifyFormAllyInvitation();
            }
            errorType = obj.stNotifyFromAllyInvitaion.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Readies stReqFormAllyAnswer. Like every helper in this region, it changes only its own
        /// field of obj.
        /// </summary>
        private static TdrError.ErrorType construct_stReqFormAllyAnswer(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqFormAllyAnswer == null)
            {
                obj.stReqFormAllyAnswer = new CSReqFormAllyAnswer();
            }
            errorType = obj.stReqFormAllyAnswer.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Sets up stNotifyAllyChange, allocating a CSNotifyAllyChange the first time and
        /// constructing that same one again on later calls.
        /// </summary>
        private static TdrError.ErrorType construct_stNotifyAllyChange(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stNotifyAllyChange == null)
            {
                obj.stNotifyAllyChange = new CSNotifyAllyChange();
            }
            errorType = obj.stNotifyAllyChange.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stReqDismissAlly by allocating on null and calling construct(), then returns
        /// that call's error code.
        /// </summary>
        private static TdrError.ErrorType construct_stReqDismissAlly(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqDismissAlly == null)
            {
                obj.stReqDismissAlly = new CSReqDismissAlly();
            }
            errorType = obj.stReqDismissAlly.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Creates stReqAnnounce if absent and constructs it. stNotifyAnnounce has its own helper
        /// further on.
        /// </summary>
        private static TdrError.ErrorType construct_stReqAnnounce(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqAnnounce == null)
            {
                obj.stReqAnnounce = new CSReqAnnounce();
            }
            errorType = obj.stReqAnnounce.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Readies stReqAppointOfficial. A non-null obj is a precondition, since the method reads
        /// obj.stReqAppointOfficial without checking obj first.
        /// </summary>
        private static TdrError.ErrorType construct_stReqAppointOfficial(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqAppointOfficial == null)
            {
                obj.stReqAppointOfficial = new CSReqAppointOfficial();
            }
            errorType = obj.stReqAppointOfficial.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stReqDeposeOfficial; it does not interact with stReqAppointOfficial, as each
        /// request sits in its own field.
        /// </summary>
        private static TdrError.ErrorType construct_stReqDeposeOfficial(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqDeposeOfficial == null)
            {
                obj.stReqDeposeOfficial = new CSReqDeposeOfficial();
            }
            errorType = obj.stReqDeposeOfficial.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Lazily allocates stNotifyOfficialChange and constructs it, returning the
        /// TdrError.ErrorType from that call.
        /// </summary>
        private static TdrError.ErrorType construct_stNotifyOfficialChange(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stNotifyOfficialChange == null)
            {
                obj.stNotifyOfficialChange = new CSNotifyOfficialChange();
            }
            errorType = obj.stNotifyOfficialChange.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stReqSeeMilitaryRank; the response member stResSeeMilitaryRank is left alone
        /// here.
        /// </summary>
        private static TdrError.ErrorType construct_stReqSeeMilitaryRank(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqSeeMilitaryRank == null)
            {
                obj.stReqSeeMilitaryRank = new CSReqSeeMilitaryRank();
            }
            errorType = obj.stReqSeeMilitaryRank.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Constructs stResSeeMilitaryRank, creating it first if the field is null. A failure code
        /// comes back with the instance kept on obj.
        /// </summary>
        private static TdrError.ErrorType construct_stResSeeMilitaryRank(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stResSeeMilitaryRank == null)
            {
                obj.stResSeeMilitaryRank = new CSResSeeMilitaryRank();
            }
            errorType = obj.stResSeeMilitaryRank.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Readies stNotifyAnnounce, separate from stReqAnnounce; each has its own field and is
        /// constructed only by its own helper.
        /// </summary>
        private static TdrError.ErrorType construct_stNotifyAnnounce(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stNotifyAnnounce == null)
            {
                obj.stNotifyAnnounce = new CSNotifyAnnounce();
            }
            errorType = obj.stNotifyAnnounce.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stReqSetCountryStateTime using the same null test, allocation and construct()
        /// sequence.
        /// </summary>
        private static TdrError.ErrorType construct_stReqSetCountryStateTime(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqSetCountryStateTime == null)
            {
                obj.stReqSetCountryStateTime = new CSReqSetCountryStateTime();
            }
            errorType = obj.stReqSetCountryStateTime.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Works on stReqGetNoRedKillInfo, typed CSReqGetNoReqKillInfo. The field says Red where
        /// the class says Req, so both names must be used exactly as declared.
        /// </summary>
        private static TdrError.ErrorType construct_stReqGetNoRedKillInfo(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqGetNoRedKillInfo == null)
            {
                obj.stReqGetNoRedKillInfo = new CSReqGetNoReqKillInfo();
            }
            errorType = obj.stReqGetNoRedKillInfo.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// The same name difference holds for stResGetNoRedKillInfo and its type
        /// CSResGetNoReqKillInfo. The behaviour is the usual allocate-if-null, then construct.
        /// </summary>
        private static TdrError.ErrorType construct_stResGetNoRedKillInfo(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stResGetNoRedKillInfo == null)
            {
                obj.stResGetNoRedKillInfo = new CSResGetNoReqKillInfo();
            }
            errorType = obj.stResGetNoRedKillInfo.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stCSNotifyToujingStatus, allocating it on first use and returning construct()'s
        /// code.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyToujingStatus(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyToujingStatus == null)
            {
                obj.stCSNotifyToujingStatus = new CSNotifyToujingStatus();
            }
            errorType = obj.stCSNotifyToujingStatus.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Readies stReqDepositCountrySilver; a second call keeps the same
        /// CSReqDepositCountrySilver and runs construct() on it again.
        /// </summary>
        private static TdrError.ErrorType construct_stReqDepositCountrySilver(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqDepositCountrySilver == null)
            {
                obj.stReqDepositCountrySilver = new CSReqDepositCountrySilver();
            }
            errorType = obj.stReqDepositCountrySilver.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stReqWithdrawCountrySilver independently of the deposit request above; neither
        /// helper touches the other's field.
        /// </summary>
        private static TdrError.ErrorType construct_stReqWithdrawCountrySilver(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqWithdrawCountrySilver == null)
            {
                obj.stReqWithdrawCountrySilver = new CSReqWithdrawCountrySilver();
            }
            errorType = obj.stReqWithdrawCountrySilver.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Creates stReqOpTaiChang when null and constructs it; no other member of obj changes.
        /// </summary>
        private static TdrError.ErrorType construct_stReqOpTaiChang(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqOpTaiChang == null)
            {
                obj.stReqOpTaiChang = new CSReqOpTaiChang();
            }
            errorType = obj.stReqOpTaiChang.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Handles stReqBanSpeak with the usual steps. If construct() reports an error, that exact
        /// code is what the caller gets.
        /// </summary>
        private static TdrError.ErrorType construct_stReqBanSpeak(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqBanSpeak == null)
            {
                obj.stReqBanSpeak = new CSReqBanSpeak();
            }
            errorType = obj.stReqBanSpeak.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Readies stNotifyUpdateCityData. Allocation comes before construct(), so the call never
        /// runs on a null reference.
        /// </summary>
        private static TdrError.ErrorType construct_stNotifyUpdateCityData(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stNotifyUpdateCityData == null)
            {
                obj.stNotifyUpdateCityData = new CSNotifyUpdateCityData();
            }
            errorType = obj.stNotifyUpdateCityData.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stReqModifyTaxRate. stCSReqCityTaxRate and stCSResCityTaxRate are prepared by
        /// the two helpers that follow, not by this one.
        /// </summary>
        private static TdrError.ErrorType construct_stReqModifyTaxRate(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqModifyTaxRate == null)
            {
                obj.stReqModifyTaxRate = new CSReqModifyTaxRate();
            }
            errorType = obj.stReqModifyTaxRate.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Creates and constructs stCSReqCityTaxRate, returning construct()'s result without
        /// inspecting it further.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqCityTaxRate(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqCityTaxRate == null)
            {
                obj.stCSReqCityTaxRate = new CSReqCityTaxRate();
            }
            errorType = obj.stCSReqCityTaxRate.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stCSResCityTaxRate. On a body where it is already set, no allocation occurs and
        /// only construct() runs.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResCityTaxRate(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResCityTaxRate == null)
            {
                obj.stCSResCityTaxRate = new CSResCityTaxRate();
            }
            errorType = obj.stCSResCityTaxRate.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Readies stCSReqOfficialOnlineInfo by lazy allocation followed by construct().
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqOfficialOnlineInfo(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqOfficialOnlineInfo == null)
            {
                obj.stCSReqOfficialOnlineInfo = new CSReqOfficialOnlineInfo();
            }
            errorType = obj.stCSReqOfficialOnlineInfo.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stCSResOfficialOnlineInfo. An error from construct() leaves the new object
        /// assigned, so a later call reuses it rather than allocating again.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResOfficialOnlineInfo(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResOfficialOnlineInfo == null)
            {
                obj.stCSResOfficialOnlineInfo = new CSResOfficialOnlineInfo();
            }
            errorType = obj.stCSResOfficialOnlineInfo.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Creates stCSReqEmigrateCost if needed and constructs it; the other emigrate members each
        /// have their own helper below.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqEmigrateCost(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqEmigrateCost == null)
            {
                obj.stCSReqEmigrateCost = new CSReqEmigrateCost();
            }
            errorType = obj.stCSReqEmigrateCost.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stCSResEmigrateCost and returns construct()'s error code unchanged.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResEmigrateCost(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResEmigrateCost == null)
            {
                obj.stCSResEmigrateCost = new CSResEmigrateCost();
            }
            // An exception thrown by construct() is not caught here, so it propagates to the
            // caller with the new instance already assigned to the field.
            errorType = obj.stCSResEmigrateCost.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Readies stCSReqDoEmigrate. It is independent of the cost members above and prepares only
        /// this field.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqDoEmigrate(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqDoEmigrate == null)
            {
                obj.stCSReqDoEmigrate = new CSReqDoEmigrate();
            }
            errorType = obj.stCSReqDoEmigrate.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Constructs stCSResDoEmigrate after allocating it on first use; the result is whatever
        /// construct() reports.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResDoEmigrate(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResDoEmigrate == null)
            {
                obj.stCSResDoEmigrate = new CSResDoEmigrate();
            }
            errorType = obj.stCSResDoEmigrate.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stCSReqGetAvailableCountrySilver. The null test ensures each call creates at
        /// most one instance.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetAvailableCountrySilver(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetAvailableCountrySilver == null)
            {
                obj.stCSReqGetAvailableCountrySilver = new CSReqGetAvailableCountrySilver();
            }
            errorType = obj.stCSReqGetAvailableCountrySilver.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Readies stCSResGetAvailableCountrySilver, keeping an existing instance and running
        /// construct() on it.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetAvailableCountrySilver(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetAvailableCountrySilver == null)
            {
                obj.stCSResGetAvailableCountrySilver = new CSResGetAvailableCountrySilver();
            }
            errorType = obj.stCSResGetAvailableCountrySilver.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Creates stCSReqGetCountrySilverDetails when absent and constructs it; the details
        /// response is handled by the next helper.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetCountrySilverDetails(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetCountrySilverDetails == null)
            {
                obj.stCSReqGetCountrySilverDetails = new CSReqGetCountrySilverDetails();
            }
            errorType = obj.stCSReqGetCountrySilverDetails.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Prepares stCSResGetCountrySilverDetails by the same allocate-if-null and construct
        /// sequence, returning its code.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetCountrySilverDetails(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetCountrySilverDetails == null)
            {
                obj.stCSResGetCountrySilverDetails = new CSResGetCountrySilverDetails();
            }
            errorType = obj.stCSResGetCountrySilverDetails.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }

        /// <summary>
        /// Last helper in the region. It readies stCSReqGetCountryOfficialSalaryRate and returns
        /// construct()'s code, with the same non-null obj precondition as the rest.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetCountryOfficialSalaryRate(CSMsgBody obj)
        {
            TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetCountryOfficialSalaryRate == null)
            {
                obj.stCSReqGetCountryOfficialSalaryRate = new CSReqGetCountryOfficialSalaryRate();
            }
            errorType = obj.stCSReqGetCountryOfficialSalaryRate.construct();

            if(errorType != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return errorType;
            }
            return errorType;
        }
        #endregion
    }

}
