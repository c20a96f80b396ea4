/*
 * Fills message-specific members of a CSMsgBody from a TdrReadBuf, with one static method per
 * member. Each method takes the body and makes sure its target field holds an instance, creating
 * one only when the field is null. It then passes the same buffer by ref and the same cutVer
 * unchanged to that member's own unpack, and returns the error code it gets back. The methods
 * share no state beyond the body passed in, and none touches any field other than its own. The
 * null check has to run before the unpack call, because that call is made through the field
 * itself.
 */
namespace net {
public partial class CSMsgBody {
    /// <summary>
    /// Decodes the stCSNotifyBlackPlayerInfo member. obj must not be null: reading its field on a
    /// null reference throws NullReferenceException before anything is read from srcBuf.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyBlackPlayerInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Starts as TDR_NO_ERROR, so a successful call returns that code.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // An instance already held by obj is reused as it is, so the object the caller saw before
        // the call is the one passed to unpack. Only a null field gets a fresh instance.
        if (obj.stCSNotifyBlackPlayerInfo == null)
        {
            obj.stCSNotifyBlackPlayerInfo = new CSNotifyBlackPlayerInfo();
        }

        // srcBuf is passed on by ref, so if the member's unpack assigns the parameter, the new
        // value reaches this method's caller too. cutVer goes through untouched.
        iRet = obj.stCSNotifyBlackPlayerInfo.unpack(ref srcBuf,cutVer);
        // Any code other than TDR_NO_ERROR is handed back at once. The newly created instance
        // stays attached to obj even when decoding fails.
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Reached only when the member's unpack returned TDR_NO_ERROR, so that is the code
        // returned here.
        return iRet;
    }

    /// <summary>
    /// Same pattern for stCSNotifyFriendOnlineInfo: create the member if the field is null, then
    /// return whatever its unpack reports.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyFriendOnlineInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyFriendOnlineInfo == null)
        {
            // The instance is created before the unpack call because that call is made through the
            // field. A null field at that point would throw instead of decoding.
            obj.stCSNotifyFriendOnlineInfo = new CSNotifyFriendOnlineInfo();
        }

        iRet = obj.stCSNotifyFriendOnlineInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSFriendQueryPlayerInfoByNameReq. A failed read reaches the caller as the returned
    /// error code, not as an exception raised here.
    /// </summary>
    static TdrError.ErrorType unpack_stCSFriendQueryPlayerInfoByNameReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSFriendQueryPlayerInfoByNameReq == null)
        {
            obj.stCSFriendQueryPlayerInfoByNameReq = new CSFriendQueryPlayerInfoByNameReq();
        }

        // The version value the caller supplied, for example 7, reaches the member's unpack as 7.
        // This method never compares or adjusts it.
        iRet = obj.stCSFriendQueryPlayerInfoByNameReq.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Counterpart for stCSFriendQueryPlayerInfoByNameRes. Like the request method, it writes only
    /// this one field of obj.
    /// </summary>
    static TdrError.ErrorType unpack_stCSFriendQueryPlayerInfoByNameRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSFriendQueryPlayerInfoByNameRes == null)
        {
            obj.stCSFriendQueryPlayerInfoByNameRes = new CSFriendQueryPlayerInfoByNameRes();
        }

        // Whether this call succeeds or fails, obj.stCSFriendQueryPlayerInfoByNameRes is non-null
        // afterwards. Callers must check the returned code, not a null field, to learn whether
        // decoding worked.
        iRet = obj.stCSFriendQueryPlayerInfoByNameRes.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSNotifyFriendLevelInfo into obj. If called twice on the same obj, the second
    /// unpack runs on the instance made by the first, and no new object is created.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyFriendLevelInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyFriendLevelInfo == null)
        {
            obj.stCSNotifyFriendLevelInfo = new CSNotifyFriendLevelInfo();
        }

        iRet = obj.stCSNotifyFriendLevelInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSNotifyBlackerLevelInfo. The result is exactly the code from
    /// CSNotifyBlackerLevelInfo.unpack, with no mapping or wrapping.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyBlackerLevelInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyBlackerLevelInfo == null)
        {
            obj.stCSNotifyBlackerLevelInfo = new CSNotifyBlackerLevelInfo();
        }

        iRet = obj.stCSNotifyBlackerLevelInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSFriendNotifyUpdateAffinityPoint. After any return from this method the field is
    /// non-null, because assignment precedes the unpack call.
    /// </summary>
    static TdrError.ErrorType unpack_stCSFriendNotifyUpdateAffinityPoint(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSFriendNotifyUpdateAffinityPoint == null)
        {
            obj.stCSFriendNotifyUpdateAffinityPoint = new CSFriendNotifyUpdateAffinityPoint();
        }

        iRet = obj.stCSFriendNotifyUpdateAffinityPoint.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSGetReCommendFriendReq. The parameterless constructor of
    /// CSGetReCommendFriendReq is the only place this method creates an object.
    /// </summary>
    static TdrError.ErrorType unpack_stCSGetReCommendFriendReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSGetReCommendFriendReq == null)
        {
            obj.stCSGetReCommendFriendReq = new CSGetReCommendFriendReq();
        }

        iRet = obj.stCSGetReCommendFriendReq.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSGetReCommendFriendRes. The method keeps no reference to srcBuf or to the
    /// member after it returns; it only passes them along.
    /// </summary>
    static TdrError.ErrorType unpack_stCSGetReCommendFriendRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSGetReCommendFriendRes == null)
        {
            obj.stCSGetReCommendFriendRes = new CSGetReCommendFriendRes();
        }

        // Both paths below return this same value: a failure code is returned straight away, and
        // success falls through to return TDR_NO_ERROR.
        iRet = obj.stCSGetReCommendFriendRes.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSReqPlayerOnlineInfo. The method is static and works only through its parameters,
    /// so it can be applied to any CSMsgBody instance.
    /// </summary>
    static TdrError.ErrorType unpack_stCSReqPlayerOnlineInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqPlayerOnlineInfo == null)
        {
            obj.stCSReqPlayerOnlineInfo = new CSReqPlayerOnlineInfo();
        }

        iRet = obj.stCSReqPlayerOnlineInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSResPlayerOnlineInfo. A null obj fails with an exception rather than an error
    /// code, because obj is dereferenced before any unpack runs.
    /// </summary>
    static TdrError.ErrorType unpack_stCSResPlayerOnlineInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResPlayerOnlineInfo == null)
        {
            obj.stCSResPlayerOnlineInfo = new CSResPlayerOnlineInfo();
        }

        iRet = obj.stCSResPlayerOnlineInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }


    /// <summary>
    /// Variant for stCSNotifyAnswerBegin. The field's type and the constructed type are both
    /// CSNotifyAnswerBegin, so the assignment needs no cast.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyAnswerBegin(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyAnswerBegin == null)
        {
            obj.stCSNotifyAnswerBegin = new CSNotifyAnswerBegin();
        }

        // The member reads from srcBuf using the caller's cutVer. This method adds no length, tag
        // or version handling of its own.
        iRet = obj.stCSNotifyAnswerBegin.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSNotifyQuestionInfo, creating it on first use. An existing instance on obj is
    /// filled in place rather than replaced.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyQuestionInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyQuestionInfo == null)
        {
            obj.stCSNotifyQuestionInfo = new CSNotifyQuestionInfo();
        }

        iRet = obj.stCSNotifyQuestionInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSReqAnswerQuestion. Returns TDR_NO_ERROR only when CSReqAnswerQuestion.unpack
    /// itself returned TDR_NO_ERROR.
    /// </summary>
    static TdrError.ErrorType unpack_stCSReqAnswerQuestion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqAnswerQuestion == null)
        {
            obj.stCSReqAnswerQuestion = new CSReqAnswerQuestion();
        }

        iRet = obj.stCSReqAnswerQuestion.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSResAnswerQuestion. Apart from the lazy creation, its only effect is the call
    /// to the member's unpack.
    /// </summary>
    static TdrError.ErrorType unpack_stCSResAnswerQuestion(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResAnswerQuestion == null)
        {
            obj.stCSResAnswerQuestion = new CSResAnswerQuestion();
        }

        // Any failure code from this call, whatever its value, is returned as is to the caller.
        iRet = obj.stCSResAnswerQuestion.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }


    /// <summary>
    /// Decodes stCSNotifyAwardInfo. Reusing an existing instance means an object reference already
    /// held elsewhere still points at the object being filled.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyAwardInfo == null)
        {
            obj.stCSNotifyAwardInfo = new CSNotifyAwardInfo();
        }

        iRet = obj.stCSNotifyAwardInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSNotifyAnswerEnd. The same null-then-create step keeps the following unpack
    /// call from running on a null field.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyAnswerEnd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyAnswerEnd == null)
        {
            obj.stCSNotifyAnswerEnd = new CSNotifyAnswerEnd();
        }

        iRet = obj.stCSNotifyAnswerEnd.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSReqJoinAnswer. srcBuf must be a usable TdrReadBuf, because this method passes it
    /// to the member without checking it.
    /// </summary>
    static TdrError.ErrorType unpack_stCSReqJoinAnswer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqJoinAnswer == null)
        {
            obj.stCSReqJoinAnswer = new CSReqJoinAnswer();
        }

        iRet = obj.stCSReqJoinAnswer.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSReqExitAnswer. The error code travels back unchanged, so a caller can
    /// compare it directly against TdrError.ErrorType values.
    /// </summary>
    static TdrError.ErrorType unpack_stCSReqExitAnswer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqExitAnswer == null)
        {
            obj.stCSReqExitAnswer = new CSReqExitAnswer();
        }

        iRet = obj.stCSReqExitAnswer.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSNotifyAnswerInfo into obj, creating the member only when the field is null.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyAnswerInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyAnswerInfo == null)
        {
            obj.stCSNotifyAnswerInfo = new CSNotifyAnswerInfo();
        }

        // On success the method returns TDR_NO_ERROR. On failure it returns the member's code, and
        // the member stays attached to obj.
        iRet = obj.stCSNotifyAnswerInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSNotifyMMQuestionInfo. It follows the same create-if-null, unpack and return
    /// pattern with no extra steps.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyMMQuestionInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyMMQuestionInfo == null)
        {
            obj.stCSNotifyMMQuestionInfo = new CSNotifyMMQuestionInfo();
        }

        iRet = obj.stCSNotifyMMQuestionInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSReqUpdateDengMiInfo. cutVer is forwarded as received, for example 0 stays 0, and
    /// this method never reads it itself.
    /// </summary>
    static TdrError.ErrorType unpack_stCSReqUpdateDengMiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqUpdateDengMiInfo == null)
        {
            obj.stCSReqUpdateDengMiInfo = new CSReqUpdateDengMiInfo();
        }

        iRet = obj.stCSReqUpdateDengMiInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSNotifyDengMiInfo. It changes no field of obj other than
    /// stCSNotifyDengMiInfo.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyDengMiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyDengMiInfo == null)
        {
            obj.stCSNotifyDengMiInfo = new CSNotifyDengMiInfo();
        }

        // Because srcBuf is a ref parameter, the caller's variable and the member's parameter are
        // the same storage during this call.
        iRet = obj.stCSNotifyDengMiInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }


    /// <summary>
    /// Decodes stCSNotifyDengMiEnd. When the field is already set, no allocation happens and the
    /// call goes straight to unpack.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyDengMiEnd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyDengMiEnd == null)
        {
            obj.stCSNotifyDengMiEnd = new CSNotifyDengMiEnd();
        }

        iRet = obj.stCSNotifyDengMiEnd.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSReqDengMiTimeState. A failure here leaves a non-null but unconfirmed
    /// instance on obj, so the returned code is the only signal of success.
    /// </summary>
    static TdrError.ErrorType unpack_stCSReqDengMiTimeState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqDengMiTimeState == null)
        {
            obj.stCSReqDengMiTimeState = new CSReqDengMiTimeState();
        }

        iRet = obj.stCSReqDengMiTimeState.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSResDengMiTimeState. Its result is simply the result of
    /// CSResDengMiTimeState.unpack.
    /// </summary>
    static TdrError.ErrorType unpack_stCSResDengMiTimeState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResDengMiTimeState == null)
        {
            obj.stCSResDengMiTimeState = new CSResDengMiTimeState();
        }

        iRet = obj.stCSResDengMiTimeState.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }


    /// <summary>
    /// Decodes stCSReqCurrentLevelSealInfo. obj is required, and the member is created on demand.
    /// </summary>
    static TdrError.ErrorType unpack_stCSReqCurrentLevelSealInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqCurrentLevelSealInfo == null)
        {
            obj.stCSReqCurrentLevelSealInfo = new CSReqCurrentLevelSealInfo();
        }

        // The instance is non-null at this point, whether it was just created or already present,
        // so this call cannot fail on a null field.
        iRet = obj.stCSReqCurrentLevelSealInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSNotifyCurrentLevelSealInfo. It uses the same create-if-null step before
    /// handing srcBuf and cutVer to the member.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyCurrentLevelSealInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyCurrentLevelSealInfo == null)
        {
            obj.stCSNotifyCurrentLevelSealInfo = new CSNotifyCurrentLevelSealInfo();
        }

        iRet = obj.stCSNotifyCurrentLevelSealInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSNotifyFirstLevelSealBatton. The spelling of the field and type is used as it
    /// stands in both places.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyFirstLevelSealBatton(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyFirstLevelSealBatton == null)
        {
            obj.stCSNotifyFirstLevelSealBatton = new CSNotifyFirstLevelSealBatton();
        }

        iRet = obj.stCSNotifyFirstLevelSealBatton.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSNotifyNotAddExpByLevelSeal. The method returns on both paths with iRet,
    /// which always holds the member's result.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyNotAddExpByLevelSeal(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyNotAddExpByLevelSeal == null)
        {
            obj.stCSNotifyNotAddExpByLevelSeal = new CSNotifyNotAddExpByLevelSeal();
        }

        iRet = obj.stCSNotifyNotAddExpByLevelSeal.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }
    /// <summary>
    /// Decodes stCSNotifyAnnounceSealBreakBatton. Creation precedes the unpack call, so a failed
    /// decode still leaves the field set.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyAnnounceSealBreakBatton(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyAnnounceSealBreakBatton == null)
        {
            obj.stCSNotifyAnnounceSealBreakBatton = new CSNotifyAnnounceSealBreakBatton();
        }

        iRet = obj.stCSNotifyAnnounceSealBreakBatton.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSReqTianmingInfo. It passes srcBuf by ref and cutVer by value to
    /// CSReqTianmingInfo.unpack.
    /// </summary>
    static TdrError.ErrorType unpack_stCSReqTianmingInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqTianmingInfo == null)
        {
            obj.stCSReqTianmingInfo = new CSReqTianmingInfo();
        }

        iRet = obj.stCSReqTianmingInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSResTianmingInfo. The returned code is the member's own, and nothing is
    /// logged or retried here.
    /// </summary>
    static TdrError.ErrorType unpack_stCSResTianmingInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResTianmingInfo == null)
        {
            obj.stCSResTianmingInfo = new CSResTianmingInfo();
        }

        iRet = obj.stCSResTianmingInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSReqUpgadeTianming, using the member and type names as spelled. An existing
    /// instance is filled in place.
    /// </summary>
    static TdrError.ErrorType unpack_stCSReqUpgadeTianming(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqUpgadeTianming == null)
        {
            obj.stCSReqUpgadeTianming = new CSReqUpgadeTianming();
        }

        iRet = obj.stCSReqUpgadeTianming.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSResUpgadeTianming. Only a null field triggers construction of
    /// CSResUpgadeTianming.
    /// </summary>
    static TdrError.ErrorType unpack_stCSResUpgadeTianming(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResUpgadeTianming == null)
        {
            obj.stCSResUpgadeTianming = new CSResUpgadeTianming();
        }

        iRet = obj.stCSResUpgadeTianming.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSNotifyAddTianmingExp. The caller gets TDR_NO_ERROR or the first failure code
    /// from the member's unpack.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyAddTianmingExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyAddTianmingExp == null)
        {
            obj.stCSNotifyAddTianmingExp = new CSNotifyAddTianmingExp();
        }

        iRet = obj.stCSNotifyAddTianmingExp.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }


    /// <summary>
    /// Variant for stCSNotifyStatuaryRoleDataInfo. It touches no field of obj except this one.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyStatuaryRoleDataInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyStatuaryRoleDataInfo == null)
        {
            obj.stCSNotifyStatuaryRoleDataInfo = new CSNotifyStatuaryRoleDataInfo();
        }

        // Whether this call consumes bytes from srcBuf depends on
        // CSNotifyStatuaryRoleDataInfo.unpack; this method does no reading of its own.
        iRet = obj.stCSNotifyStatuaryRoleDataInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSReqStatuaryCanBai. It creates the member if needed, then returns its unpack
    /// result.
    /// </summary>
    static TdrError.ErrorType unpack_stCSReqStatuaryCanBai(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqStatuaryCanBai == null)
        {
            obj.stCSReqStatuaryCanBai = new CSReqStatuaryCanBai();
        }

        iRet = obj.stCSReqStatuaryCanBai.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }


    /// <summary>
    /// Variant for stCSResStatuaryCanBai. Calling it again on the same obj reuses the instance made
    /// by an earlier call.
    /// </summary>
    static TdrError.ErrorType unpack_stCSResStatuaryCanBai(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResStatuaryCanBai == null)
        {
            obj.stCSResStatuaryCanBai = new CSResStatuaryCanBai();
        }

        iRet = obj.stCSResStatuaryCanBai.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSReqStatuaryWish. Because obj is dereferenced at once, a null body throws before
    /// srcBuf is used.
    /// </summary>
    static TdrError.ErrorType unpack_stCSReqStatuaryWish(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqStatuaryWish == null)
        {
            obj.stCSReqStatuaryWish = new CSReqStatuaryWish();
        }

        iRet = obj.stCSReqStatuaryWish.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSResStatuaryWish. It returns CSResStatuaryWish.unpack's code unchanged.
    /// </summary>
    static TdrError.ErrorType unpack_stCSResStatuaryWish(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResStatuaryWish == null)
        {
            obj.stCSResStatuaryWish = new CSResStatuaryWish();
        }

        iRet = obj.stCSResStatuaryWish.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSNoitfyStatuaryWishConsumeMoney, with the member and type names taken as spelled.
    /// It uses the same lazy creation as the methods above.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNoitfyStatuaryWishConsumeMoney(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNoitfyStatuaryWishConsumeMoney == null)
        {
            obj.stCSNoitfyStatuaryWishConsumeMoney = new CSNoitfyStatuaryWishConsumeMoney();
        }

        iRet = obj.stCSNoitfyStatuaryWishConsumeMoney.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSNoitfyStatuaryCanBaiNum. The field is non-null after every return, whether
    /// or not the unpack succeeded.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNoitfyStatuaryCanBaiNum(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNoitfyStatuaryCanBaiNum == null)
        {
            obj.stCSNoitfyStatuaryCanBaiNum = new CSNoitfyStatuaryCanBaiNum();
        }

        iRet = obj.stCSNoitfyStatuaryCanBaiNum.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }


    /// <summary>
    /// Decodes stCSReqWCKingStatuaryData. cutVer is passed through untouched, and srcBuf is shared
    /// by ref with the member's unpack.
    /// </summary>
    static TdrError.ErrorType unpack_stCSReqWCKingStatuaryData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqWCKingStatuaryData == null)
        {
            obj.stCSReqWCKingStatuaryData = new CSReqWCKingStatuaryData();
        }

        iRet = obj.stCSReqWCKingStatuaryData.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }


    /// <summary>
    /// Variant for stCSResWCKingStatuaryData. A new instance is made only when the field is null.
    /// </summary>
    static TdrError.ErrorType unpack_stCSResWCKingStatuaryData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResWCKingStatuaryData == null)
        {
            obj.stCSResWCKingStatuaryData = new CSResWCKingStatuaryData();
        }

        // A failure code here is returned immediately, and no later step runs.
        iRet = obj.stCSResWCKingStatuaryData.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSNotifyWCKingStatuaryDrop. Its single effect on obj is to create or reuse this
    /// member before decoding into it.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyWCKingStatuaryDrop(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyWCKingStatuaryDrop == null)
        {
            obj.stCSNotifyWCKingStatuaryDrop = new CSNotifyWCKingStatuaryDrop();
        }

        iRet = obj.stCSNotifyWCKingStatuaryDrop.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSNoitfyStatuaryImportantItem. The result is the member's own error code.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNoitfyStatuaryImportantItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNoitfyStatuaryImportantItem == null)
        {
            obj.stCSNoitfyStatuaryImportantItem = new CSNoitfyStatuaryImportantItem();
        }

        iRet = obj.stCSNoitfyStatuaryImportantItem.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSReqDoPlayerLike. It leaves every other member of obj untouched.
    /// </summary>
    static TdrError.ErrorType unpack_stCSReqDoPlayerLike(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqDoPlayerLike == null)
        {
            obj.stCSReqDoPlayerLike = new CSReqDoPlayerLike();
        }

        iRet = obj.stCSReqDoPlayerLike.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSReqBettingInfo. CSReqBettingInfo is constructed only when obj has none yet.
    /// </summary>
    static TdrError.ErrorType unpack_stCSReqBettingInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqBettingInfo == null)
        {
            obj.stCSReqBettingInfo = new CSReqBettingInfo();
        }

        iRet = obj.stCSReqBettingInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Variant for stCSResBettingInfo. It returns TDR_NO_ERROR only when the member's unpack
    /// reports TDR_NO_ERROR.
    /// </summary>
    static TdrError.ErrorType unpack_stCSResBettingInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResBettingInfo == null)
        {
            obj.stCSResBettingInfo = new CSResBettingInfo();
        }

        iRet = obj.stCSResBettingInfo.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }


    /// <summary>
    /// Decodes stCSResDoPlayerLike, the response counterpart of the stCSReqDoPlayerLike method
    /// above, with the same create-if-null step.
    /// </summary>
    static TdrError.ErrorType unpack_stCSResDoPlayerLike(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResDoPlayerLike == null)
        {
            obj.stCSResDoPlayerLike = new CSResDoPlayerLike();
        }

        iRet = obj.stCSResDoPlayerLike.unpack(ref srcBuf,cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Decodes stCSLearnBingShuReq. It uses the same create, unpack and return sequence as every
    /// method above.
    /// </summary>
    static TdrError.ErrorType unpack_stCSLearnBingShuReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        if (obj.stCSLearnBingShuReq == null) {
            obj.stCSLearnBingShuReq = new CSLearnBingShuReq();
        }
        
        // The instance used here is either the one obj already held or the one created just above.
        iRet = obj.stCSLearnBingShuReq.unpack(ref srcBuf, cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        
        return iRet;
    }

    /// <summary>
    /// Variant for stCSLearnBingShuRes. A failed decode still leaves the created instance on obj.
    /// </summary>
    static TdrError.ErrorType unpack_stCSLearnBingShuRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        if (obj.stCSLearnBingShuRes == null) {
            obj.stCSLearnBingShuRes = new CSLearnBingShuRes();
        }
        
        iRet = obj.stCSLearnBingShuRes.unpack(ref srcBuf, cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        
        return iRet;
    }
    
    /// <summary>
    /// Decodes stCSQueryBingShuLearnInfoReq. srcBuf and cutVer reach the member's unpack exactly as
    /// received.
    /// </summary>
    static TdrError.ErrorType unpack_stCSQueryBingShuLearnInfoReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        if (obj.stCSQueryBingShuLearnInfoReq == null) {
            obj.stCSQueryBingShuLearnInfoReq = new CSQueryBingShuLearnInfoReq();
        }
        
        iRet = obj.stCSQueryBingShuLearnInfoReq.unpack(ref srcBuf, cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        
        return iRet;
    }
    
    /// <summary>
    /// Variant for stCSNotifyLearnBingShuList. It creates the member if needed, unpacks it and
    /// returns the member's code.
    /// </summary>
    static TdrError.ErrorType unpack_stCSNotifyLearnBingShuList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        if (obj.stCSNotifyLearnBingShuList == null) {
            obj.stCSNotifyLearnBingShuList = new CSNotifyLearnBingShuList();
        }
        
        // On failure this code goes straight back to the caller. On success the method falls
        // through and returns TDR_NO_ERROR.
        iRet = obj.stCSNotifyLearnBingShuList.unpack(ref srcBuf, cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        
        return iRet;
    }


}
}
