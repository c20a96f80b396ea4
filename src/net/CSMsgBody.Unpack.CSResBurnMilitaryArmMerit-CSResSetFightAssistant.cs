/*
 * Decodes message data into individual members of CSMsgBody, with one static helper per member
 * field. Each helper takes the target CSMsgBody, a TdrReadBuf by ref and a cutVer value. It
 * creates the member object if its field is still null, then hands the buffer and cutVer to that
 * object's own unpack. The TdrError.ErrorType that unpack returns becomes the helper's result, and
 * TDR_NO_ERROR means success. The buffer is passed by ref, so a caller that runs helpers one after
 * another on the same variable sees each helper's effect on it before the next starts.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Fills obj.stCSResBurnMilitaryArmMerit from srcBuf. obj must not be null: its field is
        /// read first, and a null obj throws NullReferenceException before any reading happens.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResBurnMilitaryArmMerit(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Starts as success but is always overwritten by the member's unpack result below, so
            // this starting value never reaches the caller.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The member is created lazily. A field left from an earlier decode is reused rather
            // than replaced, so references the caller already holds still point at the decoded
            // object.
            if (obj.stCSResBurnMilitaryArmMerit == null)
            {
                obj.stCSResBurnMilitaryArmMerit = new CSResBurnMilitaryArmMerit();
            }
            // The member's unpack gets srcBuf by ref and cutVer unchanged, so whatever it does to
            // the buffer variable is visible to whoever called this helper.
            iRet = obj.stCSResBurnMilitaryArmMerit.unpack(ref srcBuf, cutVer);
            // If decoding fails, the member created above stays attached to obj.
            // obj.stCSResBurnMilitaryArmMerit can therefore be non-null even though filling it did
            // not succeed.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // This return and the one inside the check both yield iRet, so the member's code
            // reaches the caller unchanged whether it reports success or failure.
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqGetArmMeritThreshold(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Same pattern for stCSReqGetArmMeritThreshold. After a TDR_NO_ERROR result the field
            // is non-null and holds what CSReqGetArmMeritThreshold.unpack read from srcBuf.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetArmMeritThreshold == null)
            {
                obj.stCSReqGetArmMeritThreshold = new CSReqGetArmMeritThreshold();
            }
            // Only the member's unpack touches srcBuf here. This helper adds no reads of its own
            // before or after it.
            iRet = obj.stCSReqGetArmMeritThreshold.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSResGetArmMeritThreshold(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSResGetArmMeritThreshold. The null check means a caller never needs to
            // allocate this member before decoding into obj.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetArmMeritThreshold == null)
            {
                obj.stCSResGetArmMeritThreshold = new CSResGetArmMeritThreshold();
            }
            iRet = obj.stCSResGetArmMeritThreshold.unpack(ref srcBuf, cutVer);
            // A non-success code from CSResGetArmMeritThreshold.unpack is returned at once, with
            // the freshly created or reused member left in the field.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqGetMilitaryData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqGetMilitaryData with the same create-if-null, unpack, return-code
            // sequence as the helpers around it.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetMilitaryData == null)
            {
                obj.stCSReqGetMilitaryData = new CSReqGetMilitaryData();
            }
            // cutVer goes through untouched. This helper never inspects or adjusts it; only
            // CSReqGetMilitaryData.unpack receives and uses it.
            iRet = obj.stCSReqGetMilitaryData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSResGetMilitaryData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSResGetMilitaryData. Its signature matches every other helper in this
            // class part, so all of them can be invoked the same way with (obj, ref srcBuf,
            // cutVer).
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetMilitaryData == null)
            {
                obj.stCSResGetMilitaryData = new CSResGetMilitaryData();
            }
            // If obj.stCSResGetMilitaryData already existed, this call writes into that same
            // instance instead of a new one.
            iRet = obj.stCSResGetMilitaryData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqPlayStory(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqPlayStory.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqPlayStory == null)
            {
                obj.stCSReqPlayStory = new CSReqPlayStory();
            }
            // Example: with a fresh obj, stCSReqPlayStory is null, so the line above makes a new
            // CSReqPlayStory and this call fills it. A TDR_NO_ERROR result then makes the helper
            // return TDR_NO_ERROR with the field set.
            iRet = obj.stCSReqPlayStory.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSNotifyPlayStory(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSNotifyPlayStory. Only this one field of obj is assigned here; the other
            // members of CSMsgBody are left as they were.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyPlayStory == null)
            {
                obj.stCSNotifyPlayStory = new CSNotifyPlayStory();
            }
            // Any error code from CSNotifyPlayStory.unpack flows straight out through iRet; this
            // helper neither translates nor logs it.
            iRet = obj.stCSNotifyPlayStory.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqFinishQteAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqFinishQteAward. Creating the object first ensures the unpack call
            // below never runs on a null field.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFinishQteAward == null)
            {
                obj.stCSReqFinishQteAward = new CSReqFinishQteAward();
            }
            // On failure the caller gets the error code, but obj.stCSReqFinishQteAward still
            // points at the object that was being filled.
            iRet = obj.stCSReqFinishQteAward.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSResFinishQteAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSResFinishQteAward with the same lazy creation and pass-through of the
            // unpack result.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFinishQteAward == null)
            {
                obj.stCSResFinishQteAward = new CSResFinishQteAward();
            }
            // srcBuf is the caller's variable, shared by reference with CSResFinishQteAward.unpack
            // rather than copied into a local.
            iRet = obj.stCSResFinishQteAward.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqEnterRestMode(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqEnterRestMode.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Called twice on the same obj, the first call creates the CSReqEnterRestMode and the
            // second finds it non-null and unpacks into that same instance.
            if (obj.stCSReqEnterRestMode == null)
            {
                obj.stCSReqEnterRestMode = new CSReqEnterRestMode();
            }
            iRet = obj.stCSReqEnterRestMode.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqExitRestMode(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqExitRestMode. Aside from possibly creating this member, all reading
            // and decoding work is delegated to CSReqExitRestMode.unpack.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqExitRestMode == null)
            {
                obj.stCSReqExitRestMode = new CSReqExitRestMode();
            }
            // The result of CSReqExitRestMode.unpack is the only value this helper can return.
            iRet = obj.stCSReqExitRestMode.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSNotifyRestModeExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSNotifyRestModeExp. As with every helper here, a null obj throws before
            // the field check completes.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyRestModeExp == null)
            {
                obj.stCSNotifyRestModeExp = new CSNotifyRestModeExp();
            }
            // Whatever CSNotifyRestModeExp.unpack returns, success or not, becomes this helper's
            // return value.
            iRet = obj.stCSNotifyRestModeExp.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqBuyExpGetData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqBuyExpGetData with the shared create-if-null then unpack sequence.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBuyExpGetData == null)
            {
                obj.stCSReqBuyExpGetData = new CSReqBuyExpGetData();
            }
            // The field is guaranteed non-null at this point, either from an earlier decode or
            // from the allocation just above.
            iRet = obj.stCSReqBuyExpGetData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSNotifyBuyExpData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSNotifyBuyExpData. This helper does no validation of its own; the only
            // check is on the error code returned by the member's unpack.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyBuyExpData == null)
            {
                obj.stCSNotifyBuyExpData = new CSNotifyBuyExpData();
            }
            // A failing code is returned with obj.stCSNotifyBuyExpData still assigned, so the
            // field's presence does not show that decoding succeeded.
            iRet = obj.stCSNotifyBuyExpData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqBuyExpRelease(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqBuyExpRelease.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBuyExpRelease == null)
            {
                obj.stCSReqBuyExpRelease = new CSReqBuyExpRelease();
            }
            // srcBuf and cutVer are forwarded exactly as received; this helper passes no other
            // arguments to the member.
            iRet = obj.stCSReqBuyExpRelease.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqBuyExpComplete(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqBuyExpComplete. Only a TDR_NO_ERROR return shows that this field now
            // holds successfully decoded data.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBuyExpComplete == null)
            {
                obj.stCSReqBuyExpComplete = new CSReqBuyExpComplete();
            }
            // An existing stCSReqBuyExpComplete is not replaced, so decoding fills the object that
            // is already attached.
            iRet = obj.stCSReqBuyExpComplete.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqBuyExpIcon(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqBuyExpIcon with the same three steps: check the field, create it if
            // needed, then unpack into it.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBuyExpIcon == null)
            {
                obj.stCSReqBuyExpIcon = new CSReqBuyExpIcon();
            }
            // The return value of CSReqBuyExpIcon.unpack is kept in iRet, which is what this
            // helper returns.
            iRet = obj.stCSReqBuyExpIcon.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSResBuyExpIcon(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSResBuyExpIcon.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResBuyExpIcon == null)
            {
                obj.stCSResBuyExpIcon = new CSResBuyExpIcon();
            }
            // A caller can read obj.stCSResBuyExpIcon straight after a TDR_NO_ERROR return without
            // checking it for null.
            iRet = obj.stCSResBuyExpIcon.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqLevelLagAwardData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqLevelLagAwardData. The freshly created object is stored in obj before
            // unpack runs, so the field is set even if that call fails.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqLevelLagAwardData == null)
            {
                obj.stCSReqLevelLagAwardData = new CSReqLevelLagAwardData();
            }
            // Decoding of the member's contents lives entirely in CSReqLevelLagAwardData.unpack;
            // this helper only routes the buffer to it.
            iRet = obj.stCSReqLevelLagAwardData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqGetLevelLagAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqGetLevelLagAward, following the same pattern as the other helpers.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetLevelLagAward == null)
            {
                obj.stCSReqGetLevelLagAward = new CSReqGetLevelLagAward();
            }
            // The ref on srcBuf passes the caller's buffer variable itself to
            // CSReqGetLevelLagAward.unpack.
            iRet = obj.stCSReqGetLevelLagAward.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSNotifyLevelLagAwardData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSNotifyLevelLagAwardData.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyLevelLagAwardData == null)
            {
                obj.stCSNotifyLevelLagAwardData = new CSNotifyLevelLagAwardData();
            }
            // When this returns a failure, the caller gets that code back and obj keeps the partly
            // processed member.
            iRet = obj.stCSNotifyLevelLagAwardData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqStoreDoubleExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqStoreDoubleExp. Nothing else on obj is read or changed besides this
            // one field.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqStoreDoubleExp == null)
            {
                obj.stCSReqStoreDoubleExp = new CSReqStoreDoubleExp();
            }
            // cutVer reaches CSReqStoreDoubleExp.unpack unchanged, exactly as it came in.
            iRet = obj.stCSReqStoreDoubleExp.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSResStoreDoubleExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSResStoreDoubleExp. Reusing an existing instance means decoding again
            // into the same obj does not allocate a new member.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResStoreDoubleExp == null)
            {
                obj.stCSResStoreDoubleExp = new CSResStoreDoubleExp();
            }
            // The helper's outcome is exactly the outcome of CSResStoreDoubleExp.unpack.
            iRet = obj.stCSResStoreDoubleExp.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqSendFlower(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqSendFlower.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSendFlower == null)
            {
                obj.stCSReqSendFlower = new CSReqSendFlower();
            }
            // At this point obj.stCSReqSendFlower cannot be null, because the check above creates
            // it when it is.
            iRet = obj.stCSReqSendFlower.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqRecvFlower(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqRecvFlower. A null obj throws here, so callers must pass a
            // constructed CSMsgBody.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqRecvFlower == null)
            {
                obj.stCSReqRecvFlower = new CSReqRecvFlower();
            }
            // A non-success code is passed upward unchanged for the caller to act on.
            iRet = obj.stCSReqRecvFlower.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSResRecvFlower(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSResRecvFlower with the same lazy creation followed by a delegated
            // unpack.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResRecvFlower == null)
            {
                obj.stCSResRecvFlower = new CSResRecvFlower();
            }
            // srcBuf goes by ref so the buffer the caller holds is the one CSResRecvFlower.unpack
            // works with.
            iRet = obj.stCSResRecvFlower.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSNotifyRecvFlowerRecordNum(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSNotifyRecvFlowerRecordNum.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyRecvFlowerRecordNum == null)
            {
                obj.stCSNotifyRecvFlowerRecordNum = new CSNotifyRecvFlowerRecordNum();
            }
            // The member stays assigned to obj whether or not CSNotifyRecvFlowerRecordNum.unpack
            // succeeds.
            iRet = obj.stCSNotifyRecvFlowerRecordNum.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSNotifyRecvFlowerExtraScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSNotifyRecvFlowerExtraScore. Only a missing field is created; an existing
            // one is unpacked into as it stands.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyRecvFlowerExtraScore == null)
            {
                obj.stCSNotifyRecvFlowerExtraScore = new CSNotifyRecvFlowerExtraScore();
            }
            // The member's unpack return value is the sole result, with no extra checks added
            // here.
            iRet = obj.stCSNotifyRecvFlowerExtraScore.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSResSendFlower(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSResSendFlower.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResSendFlower == null)
            {
                obj.stCSResSendFlower = new CSResSendFlower();
            }
            // After TDR_NO_ERROR, obj.stCSResSendFlower holds what CSResSendFlower.unpack read
            // from srcBuf.
            iRet = obj.stCSResSendFlower.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqThankSendFlower(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqThankSendFlower, creating it on first use.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqThankSendFlower == null)
            {
                obj.stCSReqThankSendFlower = new CSReqThankSendFlower();
            }
            // cutVer is forwarded as is; srcBuf is shared by reference with
            // CSReqThankSendFlower.unpack.
            iRet = obj.stCSReqThankSendFlower.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSNotifyXGameBenefitStat(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSNotifyXGameBenefitStat.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyXGameBenefitStat == null)
            {
                obj.stCSNotifyXGameBenefitStat = new CSNotifyXGameBenefitStat();
            }
            // Errors from CSNotifyXGameBenefitStat.unpack surface directly as this helper's return
            // value.
            iRet = obj.stCSNotifyXGameBenefitStat.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqGetXGameBenefitStat(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqGetXGameBenefitStat. As with each helper here, the allocation happens
            // before decoding, so a failure still leaves the field set.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetXGameBenefitStat == null)
            {
                obj.stCSReqGetXGameBenefitStat = new CSReqGetXGameBenefitStat();
            }
            // Decoding into an existing stCSReqGetXGameBenefitStat keeps the same object reference
            // on obj.
            iRet = obj.stCSReqGetXGameBenefitStat.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSResGetXGameBenefitStat(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSResGetXGameBenefitStat with the same null check, unpack and return.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetXGameBenefitStat == null)
            {
                obj.stCSResGetXGameBenefitStat = new CSResGetXGameBenefitStat();
            }
            // The returned code is whatever CSResGetXGameBenefitStat.unpack produced; TDR_NO_ERROR
            // is the only success value.
            iRet = obj.stCSResGetXGameBenefitStat.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqGetXGameBenefitAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqGetXGameBenefitAward.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetXGameBenefitAward == null)
            {
                obj.stCSReqGetXGameBenefitAward = new CSReqGetXGameBenefitAward();
            }
            // The caller's srcBuf variable is handed on by ref, with no local copy in between.
            iRet = obj.stCSReqGetXGameBenefitAward.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSResGetXGameBenefitAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSResGetXGameBenefitAward. The field is never cleared here, only created
            // when null.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetXGameBenefitAward == null)
            {
                obj.stCSResGetXGameBenefitAward = new CSResGetXGameBenefitAward();
            }
            // A failed unpack leaves the member attached to obj, and its code is returned as is.
            iRet = obj.stCSResGetXGameBenefitAward.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqGetXGameBindStat(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqGetXGameBindStat.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetXGameBindStat == null)
            {
                obj.stCSReqGetXGameBindStat = new CSReqGetXGameBindStat();
            }
            // cutVer reaches CSReqGetXGameBindStat.unpack exactly as this helper received it.
            iRet = obj.stCSReqGetXGameBindStat.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSResGetXGameBindStat(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSResGetXGameBindStat, allocating it only when the field is null.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetXGameBindStat == null)
            {
                obj.stCSResGetXGameBindStat = new CSResGetXGameBindStat();
            }
            // The helper reports success only if CSResGetXGameBindStat.unpack returns
            // TDR_NO_ERROR.
            iRet = obj.stCSResGetXGameBindStat.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqSendBonus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqSendBonus.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSendBonus == null)
            {
                obj.stCSReqSendBonus = new CSReqSendBonus();
            }
            // An earlier stCSReqSendBonus instance is filled again here rather than swapped for a
            // new object.
            iRet = obj.stCSReqSendBonus.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSRspSendBonus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSRspSendBonus. Like every helper in this part, it changes only its own
            // field on obj.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspSendBonus == null)
            {
                obj.stCSRspSendBonus = new CSRspSendBonus();
            }
            // srcBuf is forwarded by ref and cutVer by value to CSRspSendBonus.unpack.
            iRet = obj.stCSRspSendBonus.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSNotifyNewBonus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSNotifyNewBonus.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyNewBonus == null)
            {
                obj.stCSNotifyNewBonus = new CSNotifyNewBonus();
            }
            // A failing result is returned with obj.stCSNotifyNewBonus already assigned.
            iRet = obj.stCSNotifyNewBonus.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqGetBonusList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqGetBonusList with the shared lazy-create pattern.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetBonusList == null)
            {
                obj.stCSReqGetBonusList = new CSReqGetBonusList();
            }
            // The code from CSReqGetBonusList.unpack becomes the helper's return value unchanged.
            iRet = obj.stCSReqGetBonusList.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSRspGetBonusList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSRspGetBonusList.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspGetBonusList == null)
            {
                obj.stCSRspGetBonusList = new CSRspGetBonusList();
            }
            // After TDR_NO_ERROR the field is non-null and filled by CSRspGetBonusList.unpack.
            iRet = obj.stCSRspGetBonusList.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqOpenBonus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqOpenBonus, creating the member first so unpack always has an object
            // to fill.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqOpenBonus == null)
            {
                obj.stCSReqOpenBonus = new CSReqOpenBonus();
            }
            // srcBuf passes by ref, so its state after CSReqOpenBonus.unpack is what the caller
            // sees.
            iRet = obj.stCSReqOpenBonus.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSRspOpenBonus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSRspOpenBonus.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspOpenBonus == null)
            {
                obj.stCSRspOpenBonus = new CSRspOpenBonus();
            }
            // An existing stCSRspOpenBonus is reused rather than replaced; the error code from
            // unpack is passed back.
            iRet = obj.stCSRspOpenBonus.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqGetBonusInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqGetBonusInfo. A null obj throws before anything is read from srcBuf.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetBonusInfo == null)
            {
                obj.stCSReqGetBonusInfo = new CSReqGetBonusInfo();
            }
            // cutVer is handed on without change to CSReqGetBonusInfo.unpack.
            iRet = obj.stCSReqGetBonusInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSRspGetBonusInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSRspGetBonusInfo.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspGetBonusInfo == null)
            {
                obj.stCSRspGetBonusInfo = new CSRspGetBonusInfo();
            }
            // On a failing code the member stays on obj, so the field being set does not show that
            // decoding succeeded.
            iRet = obj.stCSRspGetBonusInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqGetMyBonusInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqGetMyBonusInfo with the same check, create, unpack and return steps.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetMyBonusInfo == null)
            {
                obj.stCSReqGetMyBonusInfo = new CSReqGetMyBonusInfo();
            }
            // The helper returns exactly what CSReqGetMyBonusInfo.unpack returns.
            iRet = obj.stCSReqGetMyBonusInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSRspGetMyBonusInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSRspGetMyBonusInfo.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspGetMyBonusInfo == null)
            {
                obj.stCSRspGetMyBonusInfo = new CSRspGetMyBonusInfo();
            }
            // The member is guaranteed allocated here, from a previous decode or from the line
            // above.
            iRet = obj.stCSRspGetMyBonusInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqSendBonusAgain(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqSendBonusAgain, which is created on first use and reused afterwards.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSendBonusAgain == null)
            {
                obj.stCSReqSendBonusAgain = new CSReqSendBonusAgain();
            }
            // srcBuf is the caller's variable, shared by ref with CSReqSendBonusAgain.unpack.
            iRet = obj.stCSReqSendBonusAgain.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSNotifyBonusConf(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSNotifyBonusConf.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyBonusConf == null)
            {
                obj.stCSNotifyBonusConf = new CSNotifyBonusConf();
            }
            // Any error from CSNotifyBonusConf.unpack is returned unchanged with the member left
            // attached.
            iRet = obj.stCSNotifyBonusConf.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSNotifyMyBonusNum(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSNotifyMyBonusNum. This helper touches no other field of obj.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyMyBonusNum == null)
            {
                obj.stCSNotifyMyBonusNum = new CSNotifyMyBonusNum();
            }
            // cutVer and the shared buffer go straight to CSNotifyMyBonusNum.unpack.
            iRet = obj.stCSNotifyMyBonusNum.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqBonusIconShowInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqBonusIconShowInfo.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBonusIconShowInfo == null)
            {
                obj.stCSReqBonusIconShowInfo = new CSReqBonusIconShowInfo();
            }
            // After TDR_NO_ERROR, obj.stCSReqBonusIconShowInfo holds the decoded member.
            iRet = obj.stCSReqBonusIconShowInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSRspBonusIconShowInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSRspBonusIconShowInfo, allocating it only when absent.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspBonusIconShowInfo == null)
            {
                obj.stCSRspBonusIconShowInfo = new CSRspBonusIconShowInfo();
            }
            // The return value of CSRspBonusIconShowInfo.unpack is the helper's only possible
            // result.
            iRet = obj.stCSRspBonusIconShowInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqUpgradeAssistantLevel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqUpgradeAssistantLevel.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqUpgradeAssistantLevel == null)
            {
                obj.stCSReqUpgradeAssistantLevel = new CSReqUpgradeAssistantLevel();
            }
            // An existing instance is refilled here, keeping the same reference on obj.
            iRet = obj.stCSReqUpgradeAssistantLevel.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSResUpgradeAssistantLevel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSResUpgradeAssistantLevel with the same null check followed by a
            // delegated unpack.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResUpgradeAssistantLevel == null)
            {
                obj.stCSResUpgradeAssistantLevel = new CSResUpgradeAssistantLevel();
            }
            // A failure code from CSResUpgradeAssistantLevel.unpack is returned as is, with the
            // field still set.
            iRet = obj.stCSResUpgradeAssistantLevel.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSReqSetFightAssistant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSReqSetFightAssistant.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSetFightAssistant == null)
            {
                obj.stCSReqSetFightAssistant = new CSReqSetFightAssistant();
            }
            // srcBuf goes by ref and cutVer unchanged to CSReqSetFightAssistant.unpack.
            iRet = obj.stCSReqSetFightAssistant.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }private static TdrError.ErrorType unpack_stCSResSetFightAssistant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Handles stCSResSetFightAssistant, the last helper in this part, with the same
            // create-if-null, unpack and return sequence.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResSetFightAssistant == null)
            {
                obj.stCSResSetFightAssistant = new CSResSetFightAssistant();
            }
            // On TDR_NO_ERROR the field holds the decoded CSResSetFightAssistant. On any other
            // code the caller gets that code back, and the member stays attached to obj.
            iRet = obj.stCSResSetFightAssistant.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
    }
}
