
/*
 * Decodes one message-body field at a time from a TDR read buffer into a CSMsgBody, with one
 * static helper per field, covering the guest wish request through the treasure musician info
 * request. Each helper takes the body, the buffer by reference and a cut version. It makes sure
 * the matching field holds an instance, then hands the buffer and version to that instance's own
 * load. That load's TDR error code becomes the helper's result; no helper reads bytes itself. The
 * helpers share no state beyond the body they fill, and within each one the field must be set
 * before its load is called.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Fills stCSReqGuestWish from srcBuf. The returned code is whatever CSReqGuestWish.load
        /// reports, and TDR_NO_ERROR means the read succeeded.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGuestWish(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Starts as success, but the nested load overwrites it before any return, so this
            // starting value never reaches the caller on its own.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A field left over from an earlier decode is reused, not replaced; only a null field
            // gets a new instance. Calling this twice on the same body therefore loads into the
            // same object both times.
            if (obj.stCSReqGuestWish == null)
            {
                obj.stCSReqGuestWish = new CSReqGuestWish();
            }
            // The buffer is passed on by ref, so any change the nested load makes to the caller's
            // buffer variable is seen by whoever called this helper. cutVer is passed on
            // unchanged.
            iRet = obj.stCSReqGuestWish.load(ref srcBuf, cutVer);
            // A failure code from the nested load is returned as it is. The field still points at
            // the instance, in whatever state that load left it.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // This line is reached only when the check above found no error, so the value returned
            // here is TDR_NO_ERROR.
            return iRet;
        }
        /// <summary>
        /// Same pattern for stCSReqHostDongFang: make sure the instance exists, then let
        /// CSReqHostDongFang.load read from srcBuf and report the result.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqHostDongFang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Without this check, the load below would be invoked through a null field on any body
            // whose field was never set.
            if (obj.stCSReqHostDongFang == null)
            {
                obj.stCSReqHostDongFang = new CSReqHostDongFang();
            }
            // cutVer is not examined here; what the version means is left entirely to the nested
            // load.
            iRet = obj.stCSReqHostDongFang.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Loads stCSReqHostQTEResult in place. Worked case: the field is null on entry, so a new
        /// CSReqHostQTEResult is made; its load returns TDR_NO_ERROR, and the helper returns
        /// TDR_NO_ERROR with the field now non-null.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqHostQTEResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqHostQTEResult == null)
            {
                obj.stCSReqHostQTEResult = new CSReqHostQTEResult();
            }
            iRet = obj.stCSReqHostQTEResult.load(ref srcBuf, cutVer);
            // Any code other than TDR_NO_ERROR ends the helper at once and passes that same code
            // back.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSNotifyDongFangResult. The body passed in is changed directly, so the only
        /// thing returned is the error code.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyDongFangResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // obj itself must not be null, because its field is read here before anything else
            // happens.
            if (obj.stCSNotifyDongFangResult == null)
            {
                obj.stCSNotifyDongFangResult = new CSNotifyDongFangResult();
            }
            iRet = obj.stCSNotifyDongFangResult.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSNotifyXiyanHostAct by delegating to its load; this helper never touches the
        /// buffer contents itself.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyXiyanHostAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The instance is created lazily, the first time this field is decoded on this body.
            if (obj.stCSNotifyXiyanHostAct == null)
            {
                obj.stCSNotifyXiyanHostAct = new CSNotifyXiyanHostAct();
            }
            // Success or failure depends only on what CSNotifyXiyanHostAct.load reads from srcBuf
            // for the given cutVer.
            iRet = obj.stCSNotifyXiyanHostAct.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Reads stCSReqSprinkleCandy into obj. Only this one field of the body is touched; every
        /// other field keeps its value.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqSprinkleCandy(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqSprinkleCandy == null)
            {
                obj.stCSReqSprinkleCandy = new CSReqSprinkleCandy();
            }
            // The call happens only after the null check, so the field is guaranteed to hold an
            // instance at this point.
            iRet = obj.stCSReqSprinkleCandy.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSReqXunyouWish. An existing instance is kept and loaded into, and a new one
        /// is made only when the field is empty.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqXunyouWish(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqXunyouWish == null)
            {
                obj.stCSReqXunyouWish = new CSReqXunyouWish();
            }
            iRet = obj.stCSReqXunyouWish.load(ref srcBuf, cutVer);
            // On error the code is handed straight back; nothing after the nested load runs.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSReqCountryWeddingList from srcBuf and returns the nested load's TDR error
        /// code.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqCountryWeddingList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // If a previous message already created this object, the same object is loaded again
            // rather than swapped for a fresh one.
            if (obj.stCSReqCountryWeddingList == null)
            {
                obj.stCSReqCountryWeddingList = new CSReqCountryWeddingList();
            }
            iRet = obj.stCSReqCountryWeddingList.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSNotifyCountryWeddingList, following the same create-if-null, then load, then
        /// return-code steps as its neighbours.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyCountryWeddingList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyCountryWeddingList == null)
            {
                obj.stCSNotifyCountryWeddingList = new CSNotifyCountryWeddingList();
            }
            // Both srcBuf and cutVer are forwarded untouched. The helper adds no reading, checking
            // or version logic of its own.
            iRet = obj.stCSNotifyCountryWeddingList.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSReqBookCountryWedding. For example, a body whose field already holds an
        /// instance skips creation and goes straight to the load.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqBookCountryWedding(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqBookCountryWedding == null)
            {
                obj.stCSReqBookCountryWedding = new CSReqBookCountryWedding();
            }
            iRet = obj.stCSReqBookCountryWedding.load(ref srcBuf, cutVer);
            // A failed load is not undone: the field stays assigned even when the code returned is
            // an error.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Reads stCSResBookCountryWedding into the body and reports the nested load's result code.
        /// </summary>
        private static TdrError.ErrorType load_stCSResBookCountryWedding(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The field is created on demand, so a body that never receives this message never
            // allocates the object.
            if (obj.stCSResBookCountryWedding == null)
            {
                obj.stCSResBookCountryWedding = new CSResBookCountryWedding();
            }
            iRet = obj.stCSResBookCountryWedding.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Loads stCSReqLikeCommander. The result is TDR_NO_ERROR only if CSReqLikeCommander.load
        /// itself reports no error.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqLikeCommander(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqLikeCommander == null)
            {
                obj.stCSReqLikeCommander = new CSReqLikeCommander();
            }
            // srcBuf is passed by ref here too, so the buffer variable the caller holds is the one
            // the nested load works on.
            iRet = obj.stCSReqLikeCommander.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSResLikeCommander into obj, creating the field first if it is null.
        /// </summary>
        private static TdrError.ErrorType load_stCSResLikeCommander(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResLikeCommander == null)
            {
                obj.stCSResLikeCommander = new CSResLikeCommander();
            }
            iRet = obj.stCSResLikeCommander.load(ref srcBuf, cutVer);
            // Either branch returns iRet, so the caller always receives exactly the code the
            // nested load produced.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSNotifyClearLikeCommander from srcBuf.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyClearLikeCommander(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The assignment must come before the load, because the load is an instance call on
            // this field.
            if (obj.stCSNotifyClearLikeCommander == null)
            {
                obj.stCSNotifyClearLikeCommander = new CSNotifyClearLikeCommander();
            }
            iRet = obj.stCSNotifyClearLikeCommander.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Reads stCSReqBuyNanManClothes and returns the TDR error code from its load.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqBuyNanManClothes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqBuyNanManClothes == null)
            {
                obj.stCSReqBuyNanManClothes = new CSReqBuyNanManClothes();
            }
            // The version value given by the caller reaches CSReqBuyNanManClothes.load as it is,
            // with no adjustment.
            iRet = obj.stCSReqBuyNanManClothes.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSResBuyNanManClothes; this one field of obj is created if needed and then
        /// filled.
        /// </summary>
        private static TdrError.ErrorType load_stCSResBuyNanManClothes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResBuyNanManClothes == null)
            {
                obj.stCSResBuyNanManClothes = new CSResBuyNanManClothes();
            }
            iRet = obj.stCSResBuyNanManClothes.load(ref srcBuf, cutVer);
            // Returning here on error stops further work in this helper, though there is none
            // after the load either way.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Loads stCSReqNanManEnterBattleField into the body.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqNanManEnterBattleField(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A null field on a freshly created body is the usual trigger for this allocation;
            // later decodes on the same body reuse the object.
            if (obj.stCSReqNanManEnterBattleField == null)
            {
                obj.stCSReqNanManEnterBattleField = new CSReqNanManEnterBattleField();
            }
            iRet = obj.stCSReqNanManEnterBattleField.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSReqSendInvadeCommand through its own load method, passing the buffer and
        /// version through.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqSendInvadeCommand(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqSendInvadeCommand == null)
            {
                obj.stCSReqSendInvadeCommand = new CSReqSendInvadeCommand();
            }
            // Whatever this load reports, including TDR_NO_ERROR, is stored in iRet and becomes
            // the helper's return value.
            iRet = obj.stCSReqSendInvadeCommand.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSNotifyInvadeCommand, with the same null-check, load and return sequence as
        /// the other helpers.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyInvadeCommand(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // obj is dereferenced without a check, so passing a null body fails before any reading
            // happens.
            if (obj.stCSNotifyInvadeCommand == null)
            {
                obj.stCSNotifyInvadeCommand = new CSNotifyInvadeCommand();
            }
            iRet = obj.stCSNotifyInvadeCommand.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Reads stCSReqNanManBattleInfo from srcBuf into obj.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqNanManBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqNanManBattleInfo == null)
            {
                obj.stCSReqNanManBattleInfo = new CSReqNanManBattleInfo();
            }
            // The nested load decides how much of srcBuf to consume; this helper does not check
            // it.
            iRet = obj.stCSReqNanManBattleInfo.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSResNanManBattleInfo and returns its load's result code.
        /// </summary>
        private static TdrError.ErrorType load_stCSResNanManBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Worked case: on the second decode into the same body, this test is false, so the
            // existing instance receives the new data.
            if (obj.stCSResNanManBattleInfo == null)
            {
                obj.stCSResNanManBattleInfo = new CSResNanManBattleInfo();
            }
            iRet = obj.stCSResNanManBattleInfo.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSNotifyNanmanScroePlat into the body.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyNanmanScroePlat(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyNanmanScroePlat == null)
            {
                obj.stCSNotifyNanmanScroePlat = new CSNotifyNanmanScroePlat();
            }
            // The field name and type are used as they are, and the nested load receives srcBuf
            // and cutVer unchanged.
            iRet = obj.stCSNotifyNanmanScroePlat.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Loads stCSReqNanmanGoHome; on success the field holds the decoded request.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqNanmanGoHome(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqNanmanGoHome == null)
            {
                obj.stCSReqNanmanGoHome = new CSReqNanmanGoHome();
            }
            iRet = obj.stCSReqNanmanGoHome.load(ref srcBuf, cutVer);
            // A non-success code leaves the helper straight away; a success code falls through to
            // the final return with the same value.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSReqCommitMusician from srcBuf.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqCommitMusician(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The object is created only when absent, so references other code already holds to
            // this field's object stay valid across decodes.
            if (obj.stCSReqCommitMusician == null)
            {
                obj.stCSReqCommitMusician = new CSReqCommitMusician();
            }
            iRet = obj.stCSReqCommitMusician.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSResCommitMusician and returns whatever TDR error code its load gives.
        /// </summary>
        private static TdrError.ErrorType load_stCSResCommitMusician(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResCommitMusician == null)
            {
                obj.stCSResCommitMusician = new CSResCommitMusician();
            }
            // Because the buffer is by ref, reading continues from wherever the nested load leaves
            // the caller's buffer variable.
            iRet = obj.stCSResCommitMusician.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Reads stCSReqCommitTreasure into obj, creating it first if needed.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqCommitTreasure(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqCommitTreasure == null)
            {
                obj.stCSReqCommitTreasure = new CSReqCommitTreasure();
            }
            iRet = obj.stCSReqCommitTreasure.load(ref srcBuf, cutVer);
            // The code is passed back without being mapped or wrapped into another error.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSResCommitTreasure through its load.
        /// </summary>
        private static TdrError.ErrorType load_stCSResCommitTreasure(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A new CSResCommitTreasure is assigned to the body itself, so the object outlives
            // this call as part of obj.
            if (obj.stCSResCommitTreasure == null)
            {
                obj.stCSResCommitTreasure = new CSResCommitTreasure();
            }
            iRet = obj.stCSResCommitTreasure.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSNotifyDefencerCountryNanmanInfoChange; it follows the same three steps as
        /// every helper in this class.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyDefencerCountryNanmanInfoChange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyDefencerCountryNanmanInfoChange == null)
            {
                obj.stCSNotifyDefencerCountryNanmanInfoChange = new CSNotifyDefencerCountryNanmanInfoChange();
            }
            // No bounds or size check is made here; any such check would have to happen inside the
            // nested load.
            iRet = obj.stCSNotifyDefencerCountryNanmanInfoChange.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Loads stCSReqNanmanInfo from srcBuf into the body.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqNanmanInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Skipped when the field is already set, so no second allocation happens on repeated
            // decodes.
            if (obj.stCSReqNanmanInfo == null)
            {
                obj.stCSReqNanmanInfo = new CSReqNanmanInfo();
            }
            iRet = obj.stCSReqNanmanInfo.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSResNanmanInfo and reports the nested load's TDR result.
        /// </summary>
        private static TdrError.ErrorType load_stCSResNanmanInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResNanmanInfo == null)
            {
                obj.stCSResNanmanInfo = new CSResNanmanInfo();
            }
            // Only cutVer and srcBuf are given to the nested load; obj itself is not passed on.
            iRet = obj.stCSResNanmanInfo.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSNotifyNanmanStat into obj.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyNanmanStat(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyNanmanStat == null)
            {
                obj.stCSNotifyNanmanStat = new CSNotifyNanmanStat();
            }
            iRet = obj.stCSNotifyNanmanStat.load(ref srcBuf, cutVer);
            // The error path and the success path both hand back iRet, so the nested code is never
            // changed here.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Reads stCSReqNanmanKingBid from srcBuf into the body.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqNanmanKingBid(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Creating the instance first lets the load below fill it in place rather than return
            // a new object.
            if (obj.stCSReqNanmanKingBid == null)
            {
                obj.stCSReqNanmanKingBid = new CSReqNanmanKingBid();
            }
            iRet = obj.stCSReqNanmanKingBid.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSResNanmanKingBid and returns the load's error code.
        /// </summary>
        private static TdrError.ErrorType load_stCSResNanmanKingBid(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResNanmanKingBid == null)
            {
                obj.stCSResNanmanKingBid = new CSResNanmanKingBid();
            }
            // If this load fails, the caller receives that failure code and can decide whether to
            // abandon the whole body.
            iRet = obj.stCSResNanmanKingBid.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSReqNanmanKingChooseTarget, allocating it only when absent.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqNanmanKingChooseTarget(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqNanmanKingChooseTarget == null)
            {
                obj.stCSReqNanmanKingChooseTarget = new CSReqNanmanKingChooseTarget();
            }
            // The result code here is the only outcome the helper reports; the decoded data stays
            // in the field.
            iRet = obj.stCSReqNanmanKingChooseTarget.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Loads stCSResNanmanKingChooseTarget into obj.
        /// </summary>
        private static TdrError.ErrorType load_stCSResNanmanKingChooseTarget(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // An empty field becomes a fresh CSResNanmanKingChooseTarget; a populated one is left
            // as it is before loading.
            if (obj.stCSResNanmanKingChooseTarget == null)
            {
                obj.stCSResNanmanKingChooseTarget = new CSResNanmanKingChooseTarget();
            }
            iRet = obj.stCSResNanmanKingChooseTarget.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSReqNanmanKingConvene from srcBuf.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqNanmanKingConvene(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqNanmanKingConvene == null)
            {
                obj.stCSReqNanmanKingConvene = new CSReqNanmanKingConvene();
            }
            // srcBuf and cutVer go straight through, as in every other helper here.
            iRet = obj.stCSReqNanmanKingConvene.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSResNanmanKingConvene and passes the nested load's code back unchanged.
        /// </summary>
        private static TdrError.ErrorType load_stCSResNanmanKingConvene(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The field is allocated at most once per body by this helper, however many times it
            // runs.
            if (obj.stCSResNanmanKingConvene == null)
            {
                obj.stCSResNanmanKingConvene = new CSResNanmanKingConvene();
            }
            iRet = obj.stCSResNanmanKingConvene.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Reads stCSNotifyNanmanKingConvene into the body.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyNanmanKingConvene(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyNanmanKingConvene == null)
            {
                obj.stCSNotifyNanmanKingConvene = new CSNotifyNanmanKingConvene();
            }
            iRet = obj.stCSNotifyNanmanKingConvene.load(ref srcBuf, cutVer);
            // The early return makes failures visible at once; success reaches the final return
            // with TDR_NO_ERROR.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Loads stCSReqNanmanSignup through its own load method.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqNanmanSignup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Lazy creation: the field stays null until a signup request is actually decoded into
            // this body.
            if (obj.stCSReqNanmanSignup == null)
            {
                obj.stCSReqNanmanSignup = new CSReqNanmanSignup();
            }
            iRet = obj.stCSReqNanmanSignup.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSResNanmanSignup from srcBuf.
        /// </summary>
        private static TdrError.ErrorType load_stCSResNanmanSignup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResNanmanSignup == null)
            {
                obj.stCSResNanmanSignup = new CSResNanmanSignup();
            }
            // Whatever state CSResNanmanSignup.load leaves the object in is what the body holds
            // afterwards.
            iRet = obj.stCSResNanmanSignup.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSReqNanManHistory into obj.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqNanManHistory(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A reused instance is loaded over again rather than cleared here first; this helper
            // does no reset.
            if (obj.stCSReqNanManHistory == null)
            {
                obj.stCSReqNanManHistory = new CSReqNanManHistory();
            }
            iRet = obj.stCSReqNanManHistory.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Reads stCSResNanManHistory and returns the resulting TDR error code.
        /// </summary>
        private static TdrError.ErrorType load_stCSResNanManHistory(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResNanManHistory == null)
            {
                obj.stCSResNanManHistory = new CSResNanManHistory();
            }
            iRet = obj.stCSResNanManHistory.load(ref srcBuf, cutVer);
            // A failed history load is reported to the caller rather than hidden.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSReqGetNanManInvaderStatement, creating it if the field is null.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetNanManInvaderStatement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetNanManInvaderStatement == null)
            {
                obj.stCSReqGetNanManInvaderStatement = new CSReqGetNanManInvaderStatement();
            }
            // The load is the only call that touches srcBuf in this helper.
            iRet = obj.stCSReqGetNanManInvaderStatement.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSResGetNanManInvaderStatement into obj.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetNanManInvaderStatement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The new instance is assigned directly to the body's field, not to a local, so the
            // decoded data is visible on obj afterwards.
            if (obj.stCSResGetNanManInvaderStatement == null)
            {
                obj.stCSResGetNanManInvaderStatement = new CSResGetNanManInvaderStatement();
            }
            iRet = obj.stCSResGetNanManInvaderStatement.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Loads stCSReqGetNanManDefenderStatement from srcBuf.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetNanManDefenderStatement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetNanManDefenderStatement == null)
            {
                obj.stCSReqGetNanManDefenderStatement = new CSReqGetNanManDefenderStatement();
            }
            iRet = obj.stCSReqGetNanManDefenderStatement.load(ref srcBuf, cutVer);
            // The error code passes through unchanged to the caller.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSResGetNanManDefenderStatement and returns its load's code.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetNanManDefenderStatement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetNanManDefenderStatement == null)
            {
                obj.stCSResGetNanManDefenderStatement = new CSResGetNanManDefenderStatement();
            }
            // The cutVer given by the caller is the one the nested load sees, with no per-field
            // override.
            iRet = obj.stCSResGetNanManDefenderStatement.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSNotifyNanManInvaderStatement into the body.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyNanManInvaderStatement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same lazy allocation: a new object is made only the first time this field is decoded
            // on obj.
            if (obj.stCSNotifyNanManInvaderStatement == null)
            {
                obj.stCSNotifyNanManInvaderStatement = new CSNotifyNanManInvaderStatement();
            }
            iRet = obj.stCSNotifyNanManInvaderStatement.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Reads stCSNotifyNanManDefenderStatement from srcBuf into obj.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyNanManDefenderStatement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyNanManDefenderStatement == null)
            {
                obj.stCSNotifyNanManDefenderStatement = new CSNotifyNanManDefenderStatement();
            }
            // Passing srcBuf by ref keeps the caller and the nested load working on the same
            // buffer variable.
            iRet = obj.stCSNotifyNanManDefenderStatement.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Loads stCSReqNanmanWorldList into the body.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqNanmanWorldList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqNanmanWorldList == null)
            {
                obj.stCSReqNanmanWorldList = new CSReqNanmanWorldList();
            }
            iRet = obj.stCSReqNanmanWorldList.load(ref srcBuf, cutVer);
            // On a failed load the caller gets that code and the field keeps the instance.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSResNanmanWorldList from srcBuf and returns the load result.
        /// </summary>
        private static TdrError.ErrorType load_stCSResNanmanWorldList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // An instance already present from earlier traffic is kept and filled again.
            if (obj.stCSResNanmanWorldList == null)
            {
                obj.stCSResNanmanWorldList = new CSResNanmanWorldList();
            }
            iRet = obj.stCSResNanmanWorldList.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSPlayerDoMusicianReq, creating the field if it is empty.
        /// </summary>
        private static TdrError.ErrorType load_stCSPlayerDoMusicianReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSPlayerDoMusicianReq == null)
            {
                obj.stCSPlayerDoMusicianReq = new CSPlayerDoMusicianReq();
            }
            // The helper's outcome is exactly this call's outcome; no other step can fail.
            iRet = obj.stCSPlayerDoMusicianReq.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Reads stCSPlayerDoTreasureAltarReq into obj.
        /// </summary>
        private static TdrError.ErrorType load_stCSPlayerDoTreasureAltarReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // This check guards the instance call below against a field that was never set.
            if (obj.stCSPlayerDoTreasureAltarReq == null)
            {
                obj.stCSPlayerDoTreasureAltarReq = new CSPlayerDoTreasureAltarReq();
            }
            iRet = obj.stCSPlayerDoTreasureAltarReq.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSPlayerDoMusicianRes from srcBuf.
        /// </summary>
        private static TdrError.ErrorType load_stCSPlayerDoMusicianRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSPlayerDoMusicianRes == null)
            {
                obj.stCSPlayerDoMusicianRes = new CSPlayerDoMusicianRes();
            }
            iRet = obj.stCSPlayerDoMusicianRes.load(ref srcBuf, cutVer);
            // Returns the error straight away, matching how every other helper here reports
            // failure.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSPlayerDoTreasureAltarRes and returns the nested load's TDR code.
        /// </summary>
        private static TdrError.ErrorType load_stCSPlayerDoTreasureAltarRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSPlayerDoTreasureAltarRes == null)
            {
                obj.stCSPlayerDoTreasureAltarRes = new CSPlayerDoTreasureAltarRes();
            }
            // Both arguments go through unchanged; this helper neither reads nor skips any bytes.
            iRet = obj.stCSPlayerDoTreasureAltarRes.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Loads stCSReqNanmanGroupWorldNameInfo into the body.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqNanmanGroupWorldNameInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The field is allocated here only if no earlier decode already set it.
            if (obj.stCSReqNanmanGroupWorldNameInfo == null)
            {
                obj.stCSReqNanmanGroupWorldNameInfo = new CSReqNanmanGroupWorldNameInfo();
            }
            iRet = obj.stCSReqNanmanGroupWorldNameInfo.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Fills stCSResNanmanGroupWorldNameInfo from srcBuf.
        /// </summary>
        private static TdrError.ErrorType load_stCSResNanmanGroupWorldNameInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResNanmanGroupWorldNameInfo == null)
            {
                obj.stCSResNanmanGroupWorldNameInfo = new CSResNanmanGroupWorldNameInfo();
            }
            iRet = obj.stCSResNanmanGroupWorldNameInfo.load(ref srcBuf, cutVer);
            // A non-success code from the load goes straight back to the caller.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Decodes stCSReqTreasureMusicianGetInfo, creating the instance if needed and returning
        /// its load's code.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqTreasureMusicianGetInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Worked case: with the field already set, no object is created, and only the load
            // below runs against the existing instance.
            if (obj.stCSReqTreasureMusicianGetInfo == null)
            {
                obj.stCSReqTreasureMusicianGetInfo = new CSReqTreasureMusicianGetInfo();
            }
            iRet = obj.stCSReqTreasureMusicianGetInfo.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // Here iRet can only be TDR_NO_ERROR, since any failure already returned above.
            return iRet;
        }
    }
}
