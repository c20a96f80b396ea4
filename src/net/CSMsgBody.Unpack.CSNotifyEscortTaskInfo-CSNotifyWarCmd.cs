/*
 * Decodes the message payloads listed here, one per method: each method takes a CSMsgBody, creates
 * the matching member object only if that field is null, then passes the shared read buffer and
 * the version cutoff to that member's own unpack. The buffer travels by ref through every call, so
 * the caller's buffer variable is left as the member's unpack leaves it. Each method returns the
 * member's TdrError code unchanged: TDR_NO_ERROR on success, and any other value comes from the
 * member. No method touches any field but its own member, so they share no state apart from the
 * buffer passed in.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Fills obj.stCSNotifyEscortTaskInfo from srcBuf. Being private static, it is reachable
        /// only from CSMsgBody's own code, and obj must not be null because its field is read
        /// first.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyEscortTaskInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Starts as success, but the member's unpack result replaces it before it is ever
            // returned.
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            // Lazy allocation: a body object reused across messages keeps its existing member
            // instead of getting a new one per decode, and only a null field gets a fresh
            // instance.
            if (obj.stCSNotifyEscortTaskInfo == null){ obj.stCSNotifyEscortTaskInfo = new CSNotifyEscortTaskInfo(); };
            // cutVer is forwarded unchanged, so any decision based on version is made inside the
            // member's unpack, not here.
            rt = obj.stCSNotifyEscortTaskInfo.unpack(ref srcBuf, cutVer);
            // Any code other than TDR_NO_ERROR goes back to the caller as is, and the field still
            // holds the object allocated above.
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Same pattern for stCSNotifyTaskTickerInfo: create it if null, decode from srcBuf with
        /// cutVer, and return the resulting error code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyTaskTickerInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTaskTickerInfo == null){ obj.stCSNotifyTaskTickerInfo = new CSNotifyTaskTickerInfo(); };
            rt = obj.stCSNotifyTaskTickerInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyChangeJiMaoColor. Traced example: on a first call the field is null,
        /// so a new CSNotifyChangeJiMaoColor is made and decoded; on a second call with the same
        /// obj, that same instance is decoded again.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyChangeJiMaoColor(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyChangeJiMaoColor == null){ obj.stCSNotifyChangeJiMaoColor = new CSNotifyChangeJiMaoColor(); };
            rt = obj.stCSNotifyChangeJiMaoColor.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyHuangBangInfo in place, and the result code of its unpack is the only
        /// value this method produces.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyHuangBangInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyHuangBangInfo == null){ obj.stCSNotifyHuangBangInfo = new CSNotifyHuangBangInfo(); };
            rt = obj.stCSNotifyHuangBangInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqGetHuangBangTask. Because srcBuf is passed by ref, whatever the member's
        /// unpack does to the buffer variable is what the caller sees afterwards.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetHuangBangTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetHuangBangTask == null){ obj.stCSReqGetHuangBangTask = new CSReqGetHuangBangTask(); };
            rt = obj.stCSReqGetHuangBangTask.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSResGetHuangBangTask. A failing unpack still leaves the newly created member
        /// assigned to obj, so the field is never null after this call.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetHuangBangTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetHuangBangTask == null){ obj.stCSResGetHuangBangTask = new CSResGetHuangBangTask(); };
            rt = obj.stCSResGetHuangBangTask.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqHuangBangToPurple from srcBuf under cutVer, creating the member first if
        /// obj has none yet.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqHuangBangToPurple(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqHuangBangToPurple == null){ obj.stCSReqHuangBangToPurple = new CSReqHuangBangToPurple(); };
            rt = obj.stCSReqHuangBangToPurple.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSResHuangBangToPurple; this method adds no checks of its own, so every rule
        /// on field contents lives in that type's unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResHuangBangToPurple(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResHuangBangToPurple == null){ obj.stCSResHuangBangToPurple = new CSResHuangBangToPurple(); };
            rt = obj.stCSResHuangBangToPurple.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqGiveUpTask. The null test means an earlier decode's object is reused
        /// rather than replaced.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGiveUpTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGiveUpTask == null){ obj.stCSReqGiveUpTask = new CSReqGiveUpTask(); };
            rt = obj.stCSReqGiveUpTask.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyLiXianExpInfo and hands back exactly the error code its unpack
        /// produced.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyLiXianExpInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyLiXianExpInfo == null){ obj.stCSNotifyLiXianExpInfo = new CSNotifyLiXianExpInfo(); };
            rt = obj.stCSNotifyLiXianExpInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqGetLiXianExp, allocating a CSReqGetLiXianExp only when the field is null.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetLiXianExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetLiXianExp == null){ obj.stCSReqGetLiXianExp = new CSReqGetLiXianExp(); };
            rt = obj.stCSReqGetLiXianExp.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSResGetLiXianExp. Only this field is touched, so the other members of obj
        /// keep whatever they held before.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetLiXianExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetLiXianExp == null){ obj.stCSResGetLiXianExp = new CSResGetLiXianExp(); };
            rt = obj.stCSResGetLiXianExp.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqNpcTalk. The same cutVer reaches the member, so this decode sees the same
        /// version limit as any sibling decode given the same value.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqNpcTalk(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqNpcTalk == null){ obj.stCSReqNpcTalk = new CSReqNpcTalk(); };
            rt = obj.stCSReqNpcTalk.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyJiMaoBeginTime; the early return on failure and the final return both
        /// yield the member's code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyJiMaoBeginTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyJiMaoBeginTime == null){ obj.stCSNotifyJiMaoBeginTime = new CSNotifyJiMaoBeginTime(); };
            rt = obj.stCSNotifyJiMaoBeginTime.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyZhouYouInfo, creating it if absent, then decoding from the shared
        /// buffer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyZhouYouInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyZhouYouInfo == null){ obj.stCSNotifyZhouYouInfo = new CSNotifyZhouYouInfo(); };
            rt = obj.stCSNotifyZhouYouInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyGetZhouYouTask. The caller receives TDR_NO_ERROR only if this member's
        /// unpack reported it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyGetZhouYouTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyGetZhouYouTask == null){ obj.stCSNotifyGetZhouYouTask = new CSNotifyGetZhouYouTask(); };
            rt = obj.stCSNotifyGetZhouYouTask.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqGetZhouYouTask into obj, reusing an existing instance when there is one.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetZhouYouTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetZhouYouTask == null){ obj.stCSReqGetZhouYouTask = new CSReqGetZhouYouTask(); };
            rt = obj.stCSReqGetZhouYouTask.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqBirdFly. obj is dereferenced right away, so a null obj throws before any
        /// buffer access.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqBirdFly(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBirdFly == null){ obj.stCSReqBirdFly = new CSReqBirdFly(); };
            rt = obj.stCSReqBirdFly.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqSynBirdFly through its own unpack, passing srcBuf by ref and cutVer by
        /// value.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqSynBirdFly(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSynBirdFly == null){ obj.stCSReqSynBirdFly = new CSReqSynBirdFly(); };
            rt = obj.stCSReqSynBirdFly.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyBirdFly; each of the three bird-fly handlers fills a different field
        /// of obj, and none affects another.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyBirdFly(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyBirdFly == null){ obj.stCSNotifyBirdFly = new CSNotifyBirdFly(); };
            rt = obj.stCSNotifyBirdFly.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqTaoFaInfo, allocating it on first use.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqTaoFaInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqTaoFaInfo == null){ obj.stCSReqTaoFaInfo = new CSReqTaoFaInfo(); };
            rt = obj.stCSReqTaoFaInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyTaoFaInfo; any failure code from its unpack is returned without being
        /// changed or wrapped.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyTaoFaInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTaoFaInfo == null){ obj.stCSNotifyTaoFaInfo = new CSNotifyTaoFaInfo(); };
            rt = obj.stCSNotifyTaoFaInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSResTaoFaInfo. Decoding reuses the instance already in the field, so no new
        /// allocation happens when one exists.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResTaoFaInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResTaoFaInfo == null){ obj.stCSResTaoFaInfo = new CSResTaoFaInfo(); };
            rt = obj.stCSResTaoFaInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqTaoFaToPurple from the current buffer, under the version limit given by
        /// cutVer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqTaoFaToPurple(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqTaoFaToPurple == null){ obj.stCSReqTaoFaToPurple = new CSReqTaoFaToPurple(); };
            rt = obj.stCSReqTaoFaToPurple.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSResTaoFaToPurple, creating the member if obj has not held one before.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResTaoFaToPurple(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResTaoFaToPurple == null){ obj.stCSResTaoFaToPurple = new CSResTaoFaToPurple(); };
            rt = obj.stCSResTaoFaToPurple.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqTaoFaAward; the only possible results are the codes that
        /// CSReqTaoFaAward's unpack returns.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqTaoFaAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqTaoFaAward == null){ obj.stCSReqTaoFaAward = new CSReqTaoFaAward(); };
            rt = obj.stCSReqTaoFaAward.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSResTaoFaAward. Example: if obj came from an earlier response, the null test
        /// is false and the decode goes into the existing CSResTaoFaAward.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResTaoFaAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResTaoFaAward == null){ obj.stCSResTaoFaAward = new CSResTaoFaAward(); };
            rt = obj.stCSResTaoFaAward.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqAcceptTaoFa, with the same create-if-null, decode and return-code steps
        /// as its siblings.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqAcceptTaoFa(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqAcceptTaoFa == null){ obj.stCSReqAcceptTaoFa = new CSReqAcceptTaoFa(); };
            rt = obj.stCSReqAcceptTaoFa.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSResAcceptTaoFa; the member stays assigned even if its unpack fails partway.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResAcceptTaoFa(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResAcceptTaoFa == null){ obj.stCSResAcceptTaoFa = new CSResAcceptTaoFa(); };
            rt = obj.stCSResAcceptTaoFa.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyTaoFaFinish into obj, passing the buffer by ref so the caller's
        /// variable reflects the decode.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyTaoFaFinish(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTaoFaFinish == null){ obj.stCSNotifyTaoFaFinish = new CSNotifyTaoFaFinish(); };
            rt = obj.stCSNotifyTaoFaFinish.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqFinishTaoFa, allocating it only when the field is null.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqFinishTaoFa(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFinishTaoFa == null){ obj.stCSReqFinishTaoFa = new CSReqFinishTaoFa(); };
            rt = obj.stCSReqFinishTaoFa.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSResFinishTaoFa and returns its unpack result, TDR_NO_ERROR on success.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResFinishTaoFa(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFinishTaoFa == null){ obj.stCSResFinishTaoFa = new CSResFinishTaoFa(); };
            rt = obj.stCSResFinishTaoFa.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyChangeJiMaoTimes. Nothing is validated here, so the member's unpack is
        /// where its rules are enforced.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyChangeJiMaoTimes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyChangeJiMaoTimes == null){ obj.stCSNotifyChangeJiMaoTimes = new CSNotifyChangeJiMaoTimes(); };
            rt = obj.stCSNotifyChangeJiMaoTimes.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqAcceptJunGong, creating a CSReqAcceptJunGong if the field is empty.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqAcceptJunGong(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqAcceptJunGong == null){ obj.stCSReqAcceptJunGong = new CSReqAcceptJunGong(); };
            rt = obj.stCSReqAcceptJunGong.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSResAcceptJunGong; an existing instance is decoded into rather than
        /// discarded.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResAcceptJunGong(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResAcceptJunGong == null){ obj.stCSResAcceptJunGong = new CSResAcceptJunGong(); };
            rt = obj.stCSResAcceptJunGong.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyJunGongInfo, forwarding cutVer so the member decides which versioned
        /// data to read.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyJunGongInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyJunGongInfo == null){ obj.stCSNotifyJunGongInfo = new CSNotifyJunGongInfo(); };
            rt = obj.stCSNotifyJunGongInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqLaunchWar from srcBuf into obj and reports the member's error code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqLaunchWar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqLaunchWar == null){ obj.stCSReqLaunchWar = new CSReqLaunchWar(); };
            rt = obj.stCSReqLaunchWar.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSResLaunchWar, creating the member first if needed; a non-success code is
        /// passed up unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResLaunchWar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResLaunchWar == null){ obj.stCSResLaunchWar = new CSResLaunchWar(); };
            rt = obj.stCSResLaunchWar.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyMonsterEvent through CSNotifyMonsterEvent's own unpack on the shared
        /// buffer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyMonsterEvent(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyMonsterEvent == null){ obj.stCSNotifyMonsterEvent = new CSNotifyMonsterEvent(); };
            rt = obj.stCSNotifyMonsterEvent.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqSetMainBattleField, allocating on first use and reusing the instance
        /// afterwards.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqSetMainBattleField(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSetMainBattleField == null){ obj.stCSReqSetMainBattleField = new CSReqSetMainBattleField(); };
            rt = obj.stCSReqSetMainBattleField.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyWarResult; only this field of obj is created or changed.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyWarResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyWarResult == null){ obj.stCSNotifyWarResult = new CSNotifyWarResult(); };
            rt = obj.stCSNotifyWarResult.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqWarBattleInfo, passing srcBuf by ref and cutVer by value to its unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqWarBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqWarBattleInfo == null){ obj.stCSReqWarBattleInfo = new CSReqWarBattleInfo(); };
            rt = obj.stCSReqWarBattleInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSResWarBattleInfo and returns exactly what its unpack reports.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResWarBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResWarBattleInfo == null){ obj.stCSResWarBattleInfo = new CSResWarBattleInfo(); };
            rt = obj.stCSResWarBattleInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqEnterWarBattle. The instance created when the field is null is of type
        /// CSReqEnterWarBattleField, so that type's unpack is the one that runs.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqEnterWarBattle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqEnterWarBattle == null){ obj.stCSReqEnterWarBattle = new CSReqEnterWarBattleField(); };
            rt = obj.stCSReqEnterWarBattle.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyWarFamilyMemberBattleInfo, creating it only if obj does not already
        /// hold one.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyWarFamilyMemberBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyWarFamilyMemberBattleInfo == null){ obj.stCSNotifyWarFamilyMemberBattleInfo = new CSNotifyWarFamilyMemberBattleInfo(); };
            rt = obj.stCSNotifyWarFamilyMemberBattleInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqWarCountryState; failure from its unpack returns at once with that code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqWarCountryState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqWarCountryState == null){ obj.stCSReqWarCountryState = new CSReqWarCountryState(); };
            rt = obj.stCSReqWarCountryState.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSResWarCountryState into the existing or newly created member.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResWarCountryState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResWarCountryState == null){ obj.stCSResWarCountryState = new CSResWarCountryState(); };
            rt = obj.stCSResWarCountryState.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqWarAchieveInfo from the shared buffer under the given cutVer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqWarAchieveInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqWarAchieveInfo == null){ obj.stCSReqWarAchieveInfo = new CSReqWarAchieveInfo(); };
            rt = obj.stCSReqWarAchieveInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSResWarAchieveInfo; the field holds an instance after this call whatever the
        /// outcome.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResWarAchieveInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResWarAchieveInfo == null){ obj.stCSResWarAchieveInfo = new CSResWarAchieveInfo(); };
            rt = obj.stCSResWarAchieveInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqWarAward, allocating a CSReqWarAward when the field is null.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqWarAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqWarAward == null){ obj.stCSReqWarAward = new CSReqWarAward(); };
            rt = obj.stCSReqWarAward.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSResWarAward and passes its result code straight back to the caller.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResWarAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResWarAward == null){ obj.stCSResWarAward = new CSResWarAward(); };
            rt = obj.stCSResWarAward.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyLeaveWarBattle, reusing a member left from an earlier decode if one
        /// exists.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyLeaveWarBattle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyLeaveWarBattle == null){ obj.stCSNotifyLeaveWarBattle = new CSNotifyLeaveWarBattle(); };
            rt = obj.stCSNotifyLeaveWarBattle.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqFamilyListInfo through its unpack, passing srcBuf by ref.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqFamilyListInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFamilyListInfo == null){ obj.stCSReqFamilyListInfo = new CSReqFamilyListInfo(); };
            rt = obj.stCSReqFamilyListInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSResFamilyListInfo; other fields of obj are not read or cleared.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResFamilyListInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFamilyListInfo == null){ obj.stCSResFamilyListInfo = new CSResFamilyListInfo(); };
            rt = obj.stCSResFamilyListInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyCommandState, creating it on first use and decoding it with cutVer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyCommandState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyCommandState == null){ obj.stCSNotifyCommandState = new CSNotifyCommandState(); };
            rt = obj.stCSNotifyCommandState.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSReqFamilyCmd and reports TDR_NO_ERROR only when its unpack succeeds.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqFamilyCmd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFamilyCmd == null){ obj.stCSReqFamilyCmd = new CSReqFamilyCmd(); };
            rt = obj.stCSReqFamilyCmd.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }

        /// <summary>
        /// Decodes stCSNotifyWarCmd with the same create-if-null step, decode into the shared
        /// buffer and unchanged error code as every other method here.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyWarCmd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rt = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyWarCmd == null){ obj.stCSNotifyWarCmd = new CSNotifyWarCmd(); };
            rt = obj.stCSNotifyWarCmd.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != rt) { return rt; }
            return rt;
        }
    }
}
