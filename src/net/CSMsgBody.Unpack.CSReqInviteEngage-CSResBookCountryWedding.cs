/*
 * Decodes one kind of nested message into a CSMsgBody, with a separate static helper per member.
 * The members cover engagement, marriage, divorce, couple panels, wedding activities, Xiyan guests
 * and hosts, and country weddings. Every helper follows one pattern: create the member if it is
 * null, then hand the shared read buffer and the cutVer value to that member's own unpack, and
 * return the error code it gives back. The helpers share no state with each other; they only write
 * the one field of obj that they handle. Which helper runs for a given message is decided outside
 * these methods.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Fills obj.stCSReqInviteEngage from srcBuf. The nested CSReqInviteEngage.unpack does all
        /// the byte reading, and its error code is passed back unchanged. This helper's part is
        /// only to make sure there is an object to read into.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqInviteEngage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The starting value 0 is never returned, because the nested unpack's result replaces
            // it before either return.
            TdrError.ErrorType error = 0;
            // An object is created only when the field is null, so decoding into the same
            // CSMsgBody twice reuses the existing instance. For example, the first call finds
            // null, allocates a CSReqInviteEngage and fills it. A second call with the same obj
            // skips the allocation and fills that same instance again.
            if (obj.stCSReqInviteEngage == null)
            {
                obj.stCSReqInviteEngage = new CSReqInviteEngage();
            }
            // srcBuf is forwarded by ref, so any change the nested unpack makes to the buffer
            // variable is seen by this helper's caller. cutVer is passed through untouched, and
            // the nested type interprets it.
            error = obj.stCSReqInviteEngage.unpack(ref srcBuf, cutVer);
            // Both the failure branch and the fall-through return the same value, so the caller
            // gets exactly what the nested unpack reported. A newly created member stays attached
            // to obj even when that result is an error.
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Ensures obj.stCSNotifyAnswerEngage exists, reusing any instance already set. It then
        /// lets CSNotifyAnswerEngage.unpack read from srcBuf under cutVer and returns that call's
        /// error code as is.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyAnswerEngage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyAnswerEngage == null)
            {
                obj.stCSNotifyAnswerEngage = new CSNotifyAnswerEngage();
            }
            error = obj.stCSNotifyAnswerEngage.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Same create-if-null-then-delegate steps for obj.stCSReqOperateEngageRing. The returned
        /// value is whatever CSReqOperateEngageRing.unpack produced, including TDR_NO_ERROR on
        /// success.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqOperateEngageRing(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqOperateEngageRing == null)
            {
                obj.stCSReqOperateEngageRing = new CSReqOperateEngageRing();
            }
            error = obj.stCSReqOperateEngageRing.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Reads a CSNotifyOperateEngageRing into obj.stCSNotifyOperateEngageRing. An existing
        /// instance is refilled rather than replaced, and the shared buffer is handed on by ref.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyOperateEngageRing(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyOperateEngageRing == null)
            {
                obj.stCSNotifyOperateEngageRing = new CSNotifyOperateEngageRing();
            }
            error = obj.stCSNotifyOperateEngageRing.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Decodes obj.stCSReqConfirmEngageReady through its own unpack. A null field gets a fresh
        /// CSReqConfirmEngageReady first, so the delegated call never runs on a null target.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqConfirmEngageReady(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqConfirmEngageReady == null)
            {
                obj.stCSReqConfirmEngageReady = new CSReqConfirmEngageReady();
            }
            error = obj.stCSReqConfirmEngageReady.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Populates obj.stCSNotifyConfirmEngageReady. Any error from
        /// CSNotifyConfirmEngageReady.unpack is returned at once, and the object it was reading
        /// into remains on obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyConfirmEngageReady(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyConfirmEngageReady == null)
            {
                obj.stCSNotifyConfirmEngageReady = new CSNotifyConfirmEngageReady();
            }
            error = obj.stCSNotifyConfirmEngageReady.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Delegates decoding of obj.stCSReqCompleteEngage to CSReqCompleteEngage.unpack, after
        /// allocating one if the field is null. srcBuf and cutVer go through unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCompleteEngage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqCompleteEngage == null)
            {
                obj.stCSReqCompleteEngage = new CSReqCompleteEngage();
            }
            error = obj.stCSReqCompleteEngage.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Fills obj.stCSNotifyCompleteEngage. It allocates only when the field is empty, so a
        /// pre-set instance is overwritten in place by its own unpack rather than swapped out.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyCompleteEngage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyCompleteEngage == null)
            {
                obj.stCSNotifyCompleteEngage = new CSNotifyCompleteEngage();
            }
            error = obj.stCSNotifyCompleteEngage.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Handles obj.stCSReqCancelEngage with the shared pattern. The result code comes straight
        /// from CSReqCancelEngage.unpack and is returned on both the error and the success path.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCancelEngage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqCancelEngage == null)
            {
                obj.stCSReqCancelEngage = new CSReqCancelEngage();
            }
            error = obj.stCSReqCancelEngage.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Reads into obj.stCSNotifyCancelEngage. A new CSNotifyCancelEngage is created on first
        /// use, and the buffer is passed by ref so the caller sees what the nested read left in it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyCancelEngage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyCancelEngage == null)
            {
                obj.stCSNotifyCancelEngage = new CSNotifyCancelEngage();
            }
            error = obj.stCSNotifyCancelEngage.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Ensures obj.stCSReqDissolveEngage is non-null, then decodes it with the given cutVer.
        /// Whatever CSReqDissolveEngage.unpack returns is this helper's result.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqDissolveEngage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqDissolveEngage == null)
            {
                obj.stCSReqDissolveEngage = new CSReqDissolveEngage();
            }
            error = obj.stCSReqDissolveEngage.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Decodes obj.stCSNotifyDissolveEngage. When decoding fails, the failing code is returned
        /// and the member allocated here is still left on obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyDissolveEngage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyDissolveEngage == null)
            {
                obj.stCSNotifyDissolveEngage = new CSNotifyDissolveEngage();
            }
            error = obj.stCSNotifyDissolveEngage.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Fills obj.stCSNotifyMateInfo by delegating to CSNotifyMateInfo.unpack. A previously
        /// assigned instance is reused, so nothing is allocated on repeat decodes into the same
        /// body.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyMateInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyMateInfo == null)
            {
                obj.stCSNotifyMateInfo = new CSNotifyMateInfo();
            }
            error = obj.stCSNotifyMateInfo.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Creates obj.stCSReqWeddingChoosePanelInfo if needed and lets its unpack read from
        /// srcBuf. The error code is forwarded without change.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqWeddingChoosePanelInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqWeddingChoosePanelInfo == null)
            {
                obj.stCSReqWeddingChoosePanelInfo = new CSReqWeddingChoosePanelInfo();
            }
            error = obj.stCSReqWeddingChoosePanelInfo.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Decodes obj.stCSResWeddingChoosePanelInfo. The create-if-null step guarantees that
        /// CSResWeddingChoosePanelInfo.unpack always has an instance to read into.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResWeddingChoosePanelInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSResWeddingChoosePanelInfo == null)
            {
                obj.stCSResWeddingChoosePanelInfo = new CSResWeddingChoosePanelInfo();
            }
            error = obj.stCSResWeddingChoosePanelInfo.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Populates obj.stCSReqApplyMarry through CSReqApplyMarry.unpack, passing srcBuf by ref
        /// and cutVer by value. The code it returns decides success for the caller.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqApplyMarry(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqApplyMarry == null)
            {
                obj.stCSReqApplyMarry = new CSReqApplyMarry();
            }
            error = obj.stCSReqApplyMarry.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Reads obj.stCSResApplyMarry. An existing instance is refilled in place. A failure code
        /// is returned immediately, the same value as on the normal path.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResApplyMarry(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSResApplyMarry == null)
            {
                obj.stCSResApplyMarry = new CSResApplyMarry();
            }
            error = obj.stCSResApplyMarry.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Ensures obj.stCSReqInviteMarry exists before handing it the buffer. The result is
        /// exactly the nested unpack's error code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqInviteMarry(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqInviteMarry == null)
            {
                obj.stCSReqInviteMarry = new CSReqInviteMarry();
            }
            error = obj.stCSReqInviteMarry.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Decodes obj.stCSNotifyInviteMarry. On first use a CSNotifyInviteMarry is allocated, and
        /// it stays assigned to obj whatever its unpack reports.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyInviteMarry(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyInviteMarry == null)
            {
                obj.stCSNotifyInviteMarry = new CSNotifyInviteMarry();
            }
            error = obj.stCSNotifyInviteMarry.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Fills obj.stCSReqReplyMarry with the shared steps. CSReqReplyMarry.unpack does the
        /// reading, and this helper only forwards its result.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqReplyMarry(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqReplyMarry == null)
            {
                obj.stCSReqReplyMarry = new CSReqReplyMarry();
            }
            error = obj.stCSReqReplyMarry.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Handles obj.stCSNotifyReplyMarry. Only a null field triggers allocation, so callers that
        /// pre-populate it keep their instance, which is then refilled by the decode.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyReplyMarry(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyReplyMarry == null)
            {
                obj.stCSNotifyReplyMarry = new CSNotifyReplyMarry();
            }
            error = obj.stCSNotifyReplyMarry.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Decodes obj.stCSReqStopMarry by delegating to CSReqStopMarry.unpack with the same buffer
        /// reference and cutVer it received.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqStopMarry(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqStopMarry == null)
            {
                obj.stCSReqStopMarry = new CSReqStopMarry();
            }
            error = obj.stCSReqStopMarry.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Reads into obj.stCSNotifyStopMarry, creating it first when null. The error code from the
        /// nested decode is returned as is.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyStopMarry(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyStopMarry == null)
            {
                obj.stCSNotifyStopMarry = new CSNotifyStopMarry();
            }
            error = obj.stCSNotifyStopMarry.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Populates obj.stCSReqDivorce. CSReqDivorce.unpack's result is returned on both branches,
        /// so TDR_NO_ERROR reaches the caller only when that call reports it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqDivorce(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqDivorce == null)
            {
                obj.stCSReqDivorce = new CSReqDivorce();
            }
            error = obj.stCSReqDivorce.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Fills obj.stCSNotifyDivorce through its own unpack. An instance created here stays on
        /// obj even if decoding stops with an error.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyDivorce(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyDivorce == null)
            {
                obj.stCSNotifyDivorce = new CSNotifyDivorce();
            }
            error = obj.stCSNotifyDivorce.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Ensures obj.stCSReqCouplePanelInfo is present and lets CSReqCouplePanelInfo.unpack read
        /// it from srcBuf under cutVer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCouplePanelInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqCouplePanelInfo == null)
            {
                obj.stCSReqCouplePanelInfo = new CSReqCouplePanelInfo();
            }
            error = obj.stCSReqCouplePanelInfo.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Decodes obj.stCSResCouplePanelInfo. A repeat decode into the same body refills the
        /// existing CSResCouplePanelInfo rather than allocating another.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResCouplePanelInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSResCouplePanelInfo == null)
            {
                obj.stCSResCouplePanelInfo = new CSResCouplePanelInfo();
            }
            error = obj.stCSResCouplePanelInfo.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Handles obj.stCSNotifyCoupleCommonInfo with the create-if-null step. It then forwards
        /// the buffer by ref and returns the nested code unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyCoupleCommonInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyCoupleCommonInfo == null)
            {
                obj.stCSNotifyCoupleCommonInfo = new CSNotifyCoupleCommonInfo();
            }
            error = obj.stCSNotifyCoupleCommonInfo.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Reads obj.stCSReqReceiveWeddingSouvenir. The only logic here is allocation on null; the
        /// decoding itself and its error code come from CSReqReceiveWeddingSouvenir.unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqReceiveWeddingSouvenir(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqReceiveWeddingSouvenir == null)
            {
                obj.stCSReqReceiveWeddingSouvenir = new CSReqReceiveWeddingSouvenir();
            }
            error = obj.stCSReqReceiveWeddingSouvenir.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Populates obj.stCSReqChangeMarriageMotto and passes back whatever its unpack returns,
        /// whether success or an error.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqChangeMarriageMotto(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqChangeMarriageMotto == null)
            {
                obj.stCSReqChangeMarriageMotto = new CSReqChangeMarriageMotto();
            }
            error = obj.stCSReqChangeMarriageMotto.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Decodes obj.stCSReqLearnCoupleSkill. The member is allocated on first use, and srcBuf
        /// and cutVer go straight through to CSReqLearnCoupleSkill.unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqLearnCoupleSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqLearnCoupleSkill == null)
            {
                obj.stCSReqLearnCoupleSkill = new CSReqLearnCoupleSkill();
            }
            error = obj.stCSReqLearnCoupleSkill.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Fills obj.stCSReqCoupleCommonInfo, reusing any existing instance. The result is the
        /// nested decode's error code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCoupleCommonInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqCoupleCommonInfo == null)
            {
                obj.stCSReqCoupleCommonInfo = new CSReqCoupleCommonInfo();
            }
            error = obj.stCSReqCoupleCommonInfo.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Ensures obj.stCSReqWeddingActInfo exists, then lets it read from the shared buffer. A
        /// failing code is returned immediately, like the success code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqWeddingActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqWeddingActInfo == null)
            {
                obj.stCSReqWeddingActInfo = new CSReqWeddingActInfo();
            }
            error = obj.stCSReqWeddingActInfo.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Decodes obj.stCSNotifyWeddingActInfo via CSNotifyWeddingActInfo.unpack. The allocation
        /// happens only when the field is null.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyWeddingActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyWeddingActInfo == null)
            {
                obj.stCSNotifyWeddingActInfo = new CSNotifyWeddingActInfo();
            }
            error = obj.stCSNotifyWeddingActInfo.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Reads obj.stCSReqCancelWeddingAct with the standard steps. Its unpack's result becomes
        /// this helper's result without change.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCancelWeddingAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqCancelWeddingAct == null)
            {
                obj.stCSReqCancelWeddingAct = new CSReqCancelWeddingAct();
            }
            error = obj.stCSReqCancelWeddingAct.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Handles obj.stCSNotifyCancelWeddingAct. A CSNotifyCancelWeddingAct created here remains
        /// on obj regardless of the returned code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyCancelWeddingAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyCancelWeddingAct == null)
            {
                obj.stCSNotifyCancelWeddingAct = new CSNotifyCancelWeddingAct();
            }
            error = obj.stCSNotifyCancelWeddingAct.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Populates obj.stCSReqOpenWeddingAct, passing srcBuf by ref so that whatever the nested
        /// read leaves in the buffer variable carries on to the caller.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqOpenWeddingAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqOpenWeddingAct == null)
            {
                obj.stCSReqOpenWeddingAct = new CSReqOpenWeddingAct();
            }
            error = obj.stCSReqOpenWeddingAct.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Decodes obj.stCSResOpenWeddingAct. It allocates if null, delegates, and returns the
        /// nested error code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResOpenWeddingAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSResOpenWeddingAct == null)
            {
                obj.stCSResOpenWeddingAct = new CSResOpenWeddingAct();
            }
            error = obj.stCSResOpenWeddingAct.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Fills obj.stCSReqInviteXiyanGuest through CSReqInviteXiyanGuest.unpack. Repeat decodes
        /// into the same body reuse the instance.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqInviteXiyanGuest(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqInviteXiyanGuest == null)
            {
                obj.stCSReqInviteXiyanGuest = new CSReqInviteXiyanGuest();
            }
            error = obj.stCSReqInviteXiyanGuest.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Ensures obj.stCSReqGuestEnterXiyan exists and lets its unpack read it. The returned code
        /// is passed straight back.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGuestEnterXiyan(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqGuestEnterXiyan == null)
            {
                obj.stCSReqGuestEnterXiyan = new CSReqGuestEnterXiyan();
            }
            error = obj.stCSReqGuestEnterXiyan.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Reads obj.stCSNotifyXiyanBriefInfo. Only a null field is replaced with a new
        /// CSNotifyXiyanBriefInfo, and cutVer reaches the nested decode unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyXiyanBriefInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyXiyanBriefInfo == null)
            {
                obj.stCSNotifyXiyanBriefInfo = new CSNotifyXiyanBriefInfo();
            }
            error = obj.stCSNotifyXiyanBriefInfo.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Decodes obj.stCSReqGuestGiveCashGift. Both return paths yield the value
        /// CSReqGuestGiveCashGift.unpack reported.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGuestGiveCashGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqGuestGiveCashGift == null)
            {
                obj.stCSReqGuestGiveCashGift = new CSReqGuestGiveCashGift();
            }
            error = obj.stCSReqGuestGiveCashGift.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Populates obj.stCSResGuestGiveCashGift, creating it on first use. Any error stops here
        /// and goes to the caller, with the member left assigned.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGuestGiveCashGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSResGuestGiveCashGift == null)
            {
                obj.stCSResGuestGiveCashGift = new CSResGuestGiveCashGift();
            }
            error = obj.stCSResGuestGiveCashGift.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Handles obj.stCSReqHostBaitang with the shared pattern. CSReqHostBaitang.unpack does the
        /// reading and decides the returned code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqHostBaitang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqHostBaitang == null)
            {
                obj.stCSReqHostBaitang = new CSReqHostBaitang();
            }
            error = obj.stCSReqHostBaitang.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Fills obj.stCSReqHostYinjiu. An existing instance is refilled in place, and srcBuf is
        /// forwarded by ref.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqHostYinjiu(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqHostYinjiu == null)
            {
                obj.stCSReqHostYinjiu = new CSReqHostYinjiu();
            }
            error = obj.stCSReqHostYinjiu.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Decodes obj.stCSReqXiyanDance by ensuring it is non-null and delegating to
        /// CSReqXiyanDance.unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqXiyanDance(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqXiyanDance == null)
            {
                obj.stCSReqXiyanDance = new CSReqXiyanDance();
            }
            error = obj.stCSReqXiyanDance.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Reads obj.stCSReqGuestWish. The result is the nested unpack's error code, returned the
        /// same way on failure and success.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGuestWish(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqGuestWish == null)
            {
                obj.stCSReqGuestWish = new CSReqGuestWish();
            }
            error = obj.stCSReqGuestWish.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Ensures obj.stCSReqHostDongFang exists before decoding it from srcBuf with the supplied
        /// cutVer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqHostDongFang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqHostDongFang == null)
            {
                obj.stCSReqHostDongFang = new CSReqHostDongFang();
            }
            error = obj.stCSReqHostDongFang.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Populates obj.stCSReqHostQTEResult via CSReqHostQTEResult.unpack. Allocation happens
        /// only when the field is null.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqHostQTEResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqHostQTEResult == null)
            {
                obj.stCSReqHostQTEResult = new CSReqHostQTEResult();
            }
            error = obj.stCSReqHostQTEResult.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Decodes obj.stCSNotifyDongFangResult. A newly created CSNotifyDongFangResult stays on
        /// obj even if its unpack fails.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyDongFangResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyDongFangResult == null)
            {
                obj.stCSNotifyDongFangResult = new CSNotifyDongFangResult();
            }
            error = obj.stCSNotifyDongFangResult.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Fills obj.stCSNotifyXiyanHostAct with the standard create-then-delegate steps and
        /// forwards the resulting code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyXiyanHostAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyXiyanHostAct == null)
            {
                obj.stCSNotifyXiyanHostAct = new CSNotifyXiyanHostAct();
            }
            error = obj.stCSNotifyXiyanHostAct.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Handles obj.stCSReqSprinkleCandy. The buffer goes through by ref and cutVer by value,
        /// and the nested code is returned unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqSprinkleCandy(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqSprinkleCandy == null)
            {
                obj.stCSReqSprinkleCandy = new CSReqSprinkleCandy();
            }
            error = obj.stCSReqSprinkleCandy.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Reads obj.stCSReqXunyouWish, reusing any existing instance. CSReqXunyouWish.unpack's
        /// result is what the caller receives.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqXunyouWish(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqXunyouWish == null)
            {
                obj.stCSReqXunyouWish = new CSReqXunyouWish();
            }
            error = obj.stCSReqXunyouWish.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Decodes obj.stCSReqCountryWeddingList after allocating one if the field is null. The
        /// result is the nested error code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCountryWeddingList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqCountryWeddingList == null)
            {
                obj.stCSReqCountryWeddingList = new CSReqCountryWeddingList();
            }
            error = obj.stCSReqCountryWeddingList.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Populates obj.stCSNotifyCountryWeddingList through its own unpack. A failing code is
        /// returned at once, and the object stays on obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyCountryWeddingList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSNotifyCountryWeddingList == null)
            {
                obj.stCSNotifyCountryWeddingList = new CSNotifyCountryWeddingList();
            }
            error = obj.stCSNotifyCountryWeddingList.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Ensures obj.stCSReqBookCountryWedding exists and hands it srcBuf and cutVer. Whatever
        /// CSReqBookCountryWedding.unpack returns is passed back.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqBookCountryWedding(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSReqBookCountryWedding == null)
            {
                obj.stCSReqBookCountryWedding = new CSReqBookCountryWedding();
            }
            error = obj.stCSReqBookCountryWedding.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Fills obj.stCSResBookCountryWedding with the same steps as the other helpers. It creates
        /// the member only if null, delegates the reading, and returns the nested code on both
        /// paths.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResBookCountryWedding(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = 0;
            if (obj.stCSResBookCountryWedding == null)
            {
                obj.stCSResBookCountryWedding = new CSResBookCountryWedding();
            }
            error = obj.stCSResBookCountryWedding.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }
    }
}
