/*
 * Decodes the members of a CSMsgBody from a TdrReadBuf, with one private static helper per member
 * field. Each helper creates its member object when the field is still null and otherwise keeps
 * the object already there. It then hands the buffer and cutVer to that object's own unpack. The
 * TDR error code from unpack is passed straight back, so the member type alone decides success or
 * failure. The buffer is passed by ref, and the only state a helper changes is the one field of
 * obj that it fills.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Fills stCSBudokanReqEnterChallenge from srcBuf and returns the member's TDR error code;
        /// obj must not be null, because its field is read before anything else happens.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSBudokanReqEnterChallenge(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        // Starts as TDR_NO_ERROR, but the unpack result below overwrites it before it is
		        // ever returned.
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        // Allocates only when the field is empty; a member left from an earlier decode is
		        // reused, and unpack then writes into that existing object.
		        if (obj.stCSBudokanReqEnterChallenge== null)
		        {
                    obj.stCSBudokanReqEnterChallenge = new CSBudokanReqEnterChallenge();
		        }
		        iRet = obj.stCSBudokanReqEnterChallenge.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Handles stCSBudokanResEnterChallenge in the same way: create the member if it is
        /// missing, delegate to it, and return whatever code its unpack reports.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSBudokanResEnterChallenge(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSBudokanResEnterChallenge== null)
		        {
                    obj.stCSBudokanResEnterChallenge = new CSBudokanResEnterChallenge();
		        }
		        // Because srcBuf is passed by ref, any reassignment the member's unpack makes to
		        // the buffer variable is seen by this method's caller.
		        iRet = obj.stCSBudokanResEnterChallenge.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSBudokanNotifySelfRank; cutVer is not inspected here and reaches the member's
        /// unpack unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSBudokanNotifySelfRank(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSBudokanNotifySelfRank== null)
		        {
                    obj.stCSBudokanNotifySelfRank = new CSBudokanNotifySelfRank();
		        }
		        // Example: with the field null, a fresh CSBudokanNotifySelfRank is created, its
		        // unpack returns TDR_NO_ERROR, and the final return hands back that value.
		        iRet = obj.stCSBudokanNotifySelfRank.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSBudokanNotifyRefreshTargetCount into obj in place; only an error code is
        /// returned, so callers read the decoded data from the field afterwards.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSBudokanNotifyRefreshTargetCount(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSBudokanNotifyRefreshTargetCount== null)
		        {
                    obj.stCSBudokanNotifyRefreshTargetCount = new CSBudokanNotifyRefreshTargetCount();
		        }
		        iRet = obj.stCSBudokanNotifyRefreshTargetCount.unpack ( ref srcBuf, cutVer);
		        // On a failed unpack the code is returned at once, and the member object created
		        // above stays assigned to obj in whatever state unpack left it.
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSSyncRideInfo by delegating to CSSyncRideInfo.unpack with the caller's buffer
        /// and cutVer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSSyncRideInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        // Checking for null instead of allocating every time means repeated decodes into
		        // the same CSMsgBody keep one member object.
		        if (obj.stCSSyncRideInfo== null)
		        {
                    obj.stCSSyncRideInfo = new CSSyncRideInfo();
		        }
		        iRet = obj.stCSSyncRideInfo.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqSetMajorRide; the helper is static and changes only one field of the obj
        /// passed in, so it keeps no state of its own between calls.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqSetMajorRide(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqSetMajorRide== null)
		        {
                    obj.stCSReqSetMajorRide = new CSReqSetMajorRide();
		        }
		        // The member's unpack decides how much of srcBuf to consume; this helper adds no
		        // length or bounds checks of its own.
		        iRet = obj.stCSReqSetMajorRide.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResSetMajorRide with the same steps: create the member if it is null,
        /// delegate to it, and return its code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResSetMajorRide(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResSetMajorRide== null)
		        {
                    obj.stCSResSetMajorRide = new CSResSetMajorRide();
		        }
		        iRet = obj.stCSResSetMajorRide.unpack ( ref srcBuf, cutVer);
		        // This early return and the final return both hand back iRet, so the caller gets
		        // the member's error code unchanged whichever branch runs.
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqChangeRideState into obj and returns the TDR status of that decode.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqChangeRideState(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        // A null obj fails right here with a NullReferenceException rather than a TDR
		        // error code, because the field is read before any unpack happens.
		        if (obj.stCSReqChangeRideState== null)
		        {
                    obj.stCSReqChangeRideState = new CSReqChangeRideState();
		        }
		        iRet = obj.stCSReqChangeRideState.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResChangeRideState; the result is TDR_NO_ERROR only when the member's unpack
        /// reports success.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResChangeRideState(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResChangeRideState== null)
		        {
                    // Creating the member first is what lets the unpack call below run on a
                    // non-null field.
                    obj.stCSResChangeRideState = new CSResChangeRideState();
		        }
		        iRet = obj.stCSResChangeRideState.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqChangeRideName by reusing or creating the member and then delegating to
        /// its unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqChangeRideName(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqChangeRideName== null)
		        {
                    obj.stCSReqChangeRideName = new CSReqChangeRideName();
		        }
		        // Example: if the field already holds an object and its unpack returns some error
		        // code E, iRet becomes E and the early return below hands E to the caller.
		        iRet = obj.stCSReqChangeRideName.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResChangeRideName; the object already in the field, if any, is kept instead
        /// of being discarded.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResChangeRideName(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResChangeRideName== null)
		        {
                    obj.stCSResChangeRideName = new CSResChangeRideName();
		        }
		        // The member's unpack works on the caller's own buffer variable through ref, so no
		        // separate buffer state has to be copied back afterwards.
		        iRet = obj.stCSResChangeRideName.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqFreeRide; this helper never reads srcBuf itself, and CSReqFreeRide.unpack
        /// does all the reading.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqFreeRide(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqFreeRide== null)
		        {
                    // The new object is stored on obj before unpack runs, so it stays attached
                    // even if decoding then fails.
                    obj.stCSReqFreeRide = new CSReqFreeRide();
		        }
		        iRet = obj.stCSReqFreeRide.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResFreeRide and reports the outcome only through the returned
        /// TdrError.ErrorType.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResFreeRide(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResFreeRide== null)
		        {
                    obj.stCSResFreeRide = new CSResFreeRide();
		        }
		        iRet = obj.stCSResFreeRide.unpack ( ref srcBuf, cutVer);
		        // Any value other than TDR_NO_ERROR counts as failure here and ends this helper at
		        // once.
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSUpdateRideAttr; an existing instance is handed to its unpack rather than
        /// replaced.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSUpdateRideAttr(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSUpdateRideAttr== null)
		        {
                    obj.stCSUpdateRideAttr = new CSUpdateRideAttr();
		        }
		        // Example: a second decode into the same body finds the field set, skips the
		        // constructor and calls unpack on the CSUpdateRideAttr object from the first
		        // decode.
		        iRet = obj.stCSUpdateRideAttr.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqRefineInfo through CSReqRefineInfo.unpack and returns that call's error
        /// code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqRefineInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqRefineInfo== null)
		        {
                    obj.stCSReqRefineInfo = new CSReqRefineInfo();
		        }
		        // The buffer and cutVer are forwarded exactly as received; the member type alone
		        // decides how they are interpreted.
		        iRet = obj.stCSReqRefineInfo.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResRefineInfo, filling the field on obj that matches its name.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResRefineInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        // The field is tested against null only, so any non-null object is accepted and
		        // reused as it is.
		        if (obj.stCSResRefineInfo== null)
		        {
                    obj.stCSResRefineInfo = new CSResRefineInfo();
		        }
		        iRet = obj.stCSResRefineInfo.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqRefine; the method has no effect beyond the stCSReqRefine field and
        /// whatever CSReqRefine.unpack does to srcBuf.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqRefine(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqRefine== null)
		        {
                    obj.stCSReqRefine = new CSReqRefine();
		        }
		        // Example: with the field null and the member's unpack failing with code F, a new
		        // CSReqRefine stays on obj and F is returned.
		        iRet = obj.stCSReqRefine.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqSaveRefineResult into obj by lazy creation and delegation.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqSaveRefineResult(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqSaveRefineResult== null)
		        {
                    obj.stCSReqSaveRefineResult = new CSReqSaveRefineResult();
		        }
		        // This call is the only step that can produce an error; allocating the member
		        // produces no TDR code.
		        iRet = obj.stCSReqSaveRefineResult.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResSaveRefineResult and returns the member's status without changing it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResSaveRefineResult(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResSaveRefineResult== null)
		        {
                    obj.stCSResSaveRefineResult = new CSResSaveRefineResult();
		        }
		        // Since iRet is assigned from unpack on every path, its initial TDR_NO_ERROR never
		        // reaches the caller by itself.
		        iRet = obj.stCSResSaveRefineResult.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqLearnSkill; the caller must supply a non-null body and a readable buffer,
        /// and this helper adds no other preconditions.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqLearnSkill(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqLearnSkill== null)
		        {
                    obj.stCSReqLearnSkill = new CSReqLearnSkill();
		        }
		        // CSReqLearnSkill.unpack receives srcBuf by ref, so the caller's variable reflects
		        // any change that unpack makes to it.
		        iRet = obj.stCSReqLearnSkill.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResLearnSkill with the create-if-missing, delegate and return pattern used
        /// throughout.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResLearnSkill(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        // When the field is already set, the constructor is skipped and decoding goes
		        // straight to the existing object.
		        if (obj.stCSResLearnSkill== null)
		        {
                    obj.stCSResLearnSkill = new CSResLearnSkill();
		        }
		        iRet = obj.stCSResLearnSkill.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqBreedHorse from srcBuf into obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqBreedHorse(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqBreedHorse== null)
		        {
                    obj.stCSReqBreedHorse = new CSReqBreedHorse();
		        }
		        // Example: on a fresh body the field is null, so a CSReqBreedHorse is built, then
		        // unpacked; a success code from it is what the caller sees.
		        iRet = obj.stCSReqBreedHorse.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResBreedHorse; the field ends up non-null whether or not the decode
        /// succeeds.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResBreedHorse(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResBreedHorse== null)
		        {
                    obj.stCSResBreedHorse = new CSResBreedHorse();
		        }
		        // All reading is left to CSResBreedHorse.unpack, which consumes the member's bytes
		        // from the shared buffer.
		        iRet = obj.stCSResBreedHorse.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqGetBornHorse, changing nothing on obj apart from that one field.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetBornHorse(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqGetBornHorse== null)
		        {
                    // The new member is created with its parameterless constructor before any data
                    // is read into it.
                    obj.stCSReqGetBornHorse = new CSReqGetBornHorse();
		        }
		        iRet = obj.stCSReqGetBornHorse.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResGetBornHorse and passes the member's error code straight through.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetBornHorse(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResGetBornHorse== null)
		        {
                    obj.stCSResGetBornHorse = new CSResGetBornHorse();
		        }
		        // cutVer is forwarded as received; any version-dependent behaviour lives in
		        // CSResGetBornHorse.unpack.
		        iRet = obj.stCSResGetBornHorse.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqRefineInherit into obj using the member's own unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqRefineInherit(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqRefineInherit== null)
		        {
                    obj.stCSReqRefineInherit = new CSReqRefineInherit();
		        }
		        // Example: if unpack returns TDR_NO_ERROR, the if below is skipped and the final
		        // return yields TDR_NO_ERROR.
		        iRet = obj.stCSReqRefineInherit.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResRefineInherit; a null obj throws before any TDR code can be produced.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResRefineInherit(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResRefineInherit== null)
		        {
                    obj.stCSResRefineInherit = new CSResRefineInherit();
		        }
		        // The buffer is shared by ref with the member, so nothing is copied back into the
		        // caller's srcBuf after the call.
		        iRet = obj.stCSResRefineInherit.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqSkillInherit into its field on obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqSkillInherit(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        // Reusing an existing CSReqSkillInherit avoids a new allocation each time the same
		        // body is decoded again.
		        if (obj.stCSReqSkillInherit== null)
		        {
                    obj.stCSReqSkillInherit = new CSReqSkillInherit();
		        }
		        iRet = obj.stCSReqSkillInherit.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResSkillInherit and returns the member's TDR status.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResSkillInherit(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResSkillInherit== null)
		        {
                    obj.stCSResSkillInherit = new CSResSkillInherit();
		        }
		        iRet = obj.stCSResSkillInherit.unpack ( ref srcBuf, cutVer);
		        // A failure here stops only this helper; the error code is its sole signal to the
		        // caller.
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqTransferIntoMedal by lazy creation and delegation to its unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqTransferIntoMedal(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqTransferIntoMedal== null)
		        {
                    obj.stCSReqTransferIntoMedal = new CSReqTransferIntoMedal();
		        }
		        // Example: with an existing member whose unpack returns code G, iRet becomes G and
		        // the early return passes G on.
		        iRet = obj.stCSReqTransferIntoMedal.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResTransferIntoMedal; cutVer and srcBuf are passed to the member exactly as
        /// received.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResTransferIntoMedal(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        // Once a CSResTransferIntoMedal has been created, later decodes keep that same
		        // object, since the field is replaced only while it is null.
		        if (obj.stCSResTransferIntoMedal== null)
		        {
                    obj.stCSResTransferIntoMedal = new CSResTransferIntoMedal();
		        }
		        iRet = obj.stCSResTransferIntoMedal.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqRideGlobalInfo into obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqRideGlobalInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqRideGlobalInfo== null)
		        {
                    obj.stCSReqRideGlobalInfo = new CSReqRideGlobalInfo();
		        }
		        // This helper does not inspect the decoded content; it only relays the code from
		        // CSReqRideGlobalInfo.unpack.
		        iRet = obj.stCSReqRideGlobalInfo.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResRideGlobalInfo using the same lazy-create and delegate steps.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResRideGlobalInfo(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        // On an empty field a new CSResRideGlobalInfo is stored first, so unpack always
		        // has an object to fill.
		        if (obj.stCSResRideGlobalInfo== null)
		        {
                    obj.stCSResRideGlobalInfo = new CSResRideGlobalInfo();
		        }
		        iRet = obj.stCSResRideGlobalInfo.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSNotifyRideLevelup into obj and returns the decode status.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyRideLevelup(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSNotifyRideLevelup== null)
		        {
                    obj.stCSNotifyRideLevelup = new CSNotifyRideLevelup();
		        }
		        // Example: for a body decoded twice, the second call finds the first
		        // CSNotifyRideLevelup object and unpacks into it again.
		        iRet = obj.stCSNotifyRideLevelup.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSNotifyTotalBreedTime by delegating to the member's unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyTotalBreedTime(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSNotifyTotalBreedTime== null)
		        {
                    obj.stCSNotifyTotalBreedTime = new CSNotifyTotalBreedTime();
		        }
		        iRet = obj.stCSNotifyTotalBreedTime.unpack ( ref srcBuf, cutVer);
		        // Failure is detected only by comparing with TDR_NO_ERROR; the helper does not
		        // interpret which error occurred.
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqBuyRefineCnt; the caller's obj gains a non-null field even if decoding
        /// fails.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqBuyRefineCnt(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqBuyRefineCnt== null)
		        {
                    obj.stCSReqBuyRefineCnt = new CSReqBuyRefineCnt();
		        }
		        // The member's unpack receives the caller's cutVer unchanged.
		        iRet = obj.stCSReqBuyRefineCnt.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResBuyRefineCnt and returns its TDR error code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResBuyRefineCnt(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        // A null field triggers construction; a non-null one is left alone for unpack to
		        // overwrite.
		        if (obj.stCSResBuyRefineCnt== null)
		        {
                    obj.stCSResBuyRefineCnt = new CSResBuyRefineCnt();
		        }
		        iRet = obj.stCSResBuyRefineCnt.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqBreed into obj through CSReqBreed.unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqBreed(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqBreed== null)
		        {
                    obj.stCSReqBreed = new CSReqBreed();
		        }
		        // Example: a new body with the field null gets a fresh CSReqBreed, and a failure
		        // code H from its unpack is returned as H.
		        iRet = obj.stCSReqBreed.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResBreed by lazy creation and delegation.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResBreed(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResBreed== null)
		        {
                    obj.stCSResBreed = new CSResBreed();
		        }
		        // Because srcBuf is a ref parameter, the member reads from the caller's buffer
		        // itself.
		        iRet = obj.stCSResBreed.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSInitBreed; the member type decides everything about what is read.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSInitBreed(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSInitBreed== null)
		        {
                    obj.stCSInitBreed = new CSInitBreed();
		        }
		        // The returned code comes only from CSInitBreed.unpack; this helper creates no
		        // errors of its own.
		        iRet = obj.stCSInitBreed.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqPutRide into its field on obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqPutRide(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        // Reuse of an existing member keeps the same object reference for callers that
		        // already hold it.
		        if (obj.stCSReqPutRide== null)
		        {
                    obj.stCSReqPutRide = new CSReqPutRide();
		        }
		        iRet = obj.stCSReqPutRide.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResPutRide and relays the status from the member's unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResPutRide(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResPutRide== null)
		        {
                    obj.stCSResPutRide = new CSResPutRide();
		        }
		        // Example: unpack returns TDR_NO_ERROR, the if below does not fire, and
		        // TDR_NO_ERROR is returned.
		        iRet = obj.stCSResPutRide.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSSyncPutRide; only this field of obj is touched.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSSyncPutRide(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        // An empty field gets a new CSSyncPutRide before reading starts.
		        if (obj.stCSSyncPutRide== null)
		        {
                    obj.stCSSyncPutRide = new CSSyncPutRide();
		        }
		        iRet = obj.stCSSyncPutRide.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqBreedReady, returning the member's TDR error code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqBreedReady(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqBreedReady== null)
		        {
                    obj.stCSReqBreedReady = new CSReqBreedReady();
		        }
		        // Buffer and cutVer go to CSReqBreedReady.unpack without change.
		        iRet = obj.stCSReqBreedReady.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResBreedReady into obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResBreedReady(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResBreedReady== null)
		        {
                    obj.stCSResBreedReady = new CSResBreedReady();
		        }
		        iRet = obj.stCSResBreedReady.unpack ( ref srcBuf, cutVer);
		        // On error the helper returns at once, leaving the field allocated in whatever
		        // state unpack left it.
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqStartBreed using the member's own unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqStartBreed(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqStartBreed== null)
		        {
                    obj.stCSReqStartBreed = new CSReqStartBreed();
		        }
		        // Example: with the field already set and unpack succeeding, no allocation occurs
		        // and TDR_NO_ERROR is returned.
		        iRet = obj.stCSReqStartBreed.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResStartBreed; a null obj throws at the field check.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResStartBreed(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResStartBreed== null)
		        {
                    obj.stCSResStartBreed = new CSResStartBreed();
		        }
		        // All bytes for this member are read inside CSResStartBreed.unpack, not here.
		        iRet = obj.stCSResStartBreed.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqUseCrystal into its field.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqUseCrystal(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        // A new CSReqUseCrystal is created only when the field is null, so repeated
		        // decodes keep one object.
		        if (obj.stCSReqUseCrystal== null)
		        {
                    obj.stCSReqUseCrystal = new CSReqUseCrystal();
		        }
		        iRet = obj.stCSReqUseCrystal.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResUseCrystal and returns the decode status unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResUseCrystal(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResUseCrystal== null)
		        {
                    obj.stCSResUseCrystal = new CSResUseCrystal();
		        }
		        // The member's unpack reads from the caller's own buffer variable, passed by ref.
		        iRet = obj.stCSResUseCrystal.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSSyncUseCrystal by delegating to its unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSSyncUseCrystal(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSSyncUseCrystal== null)
		        {
                    obj.stCSSyncUseCrystal = new CSSyncUseCrystal();
		        }
		        // Example: with the field null and unpack returning code K, obj keeps the new
		        // CSSyncUseCrystal and K is returned.
		        iRet = obj.stCSSyncUseCrystal.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqEndBreed into obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqEndBreed(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqEndBreed== null)
		        {
                    obj.stCSReqEndBreed = new CSReqEndBreed();
		        }
		        // cutVer is passed through unchanged; this helper does no version handling of its
		        // own.
		        iRet = obj.stCSReqEndBreed.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSNotifyEndBreed and relays the member's TDR status.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyEndBreed(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        // The null test is the only guard before unpack; any non-null object is used as it
		        // is.
		        if (obj.stCSNotifyEndBreed== null)
		        {
                    obj.stCSNotifyEndBreed = new CSNotifyEndBreed();
		        }
		        iRet = obj.stCSNotifyEndBreed.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqXiLianRide through CSReqXiLianRide.unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqXiLianRide(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqXiLianRide== null)
		        {
                    obj.stCSReqXiLianRide = new CSReqXiLianRide();
		        }
		        // Example: on success the early return is skipped and the final return yields the
		        // same TDR_NO_ERROR.
		        iRet = obj.stCSReqXiLianRide.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSResXiLianRide; a failed decode still leaves the field non-null.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResXiLianRide(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSResXiLianRide== null)
		        {
                    obj.stCSResXiLianRide = new CSResXiLianRide();
		        }
		        // The member type alone decides how many bytes of srcBuf are consumed.
		        iRet = obj.stCSResXiLianRide.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSNotifyEmperorStatus into its field on obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyEmperorStatus(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        // An empty field is filled with a new CSNotifyEmperorStatus before unpack runs on
		        // it.
		        if (obj.stCSNotifyEmperorStatus== null)
		        {
                    obj.stCSNotifyEmperorStatus = new CSNotifyEmperorStatus();
		        }
		        iRet = obj.stCSNotifyEmperorStatus.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqBidEmperor and returns its TDR error code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqBidEmperor(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqBidEmperor== null)
		        {
                    obj.stCSReqBidEmperor = new CSReqBidEmperor();
		        }
		        // The shared buffer is passed by ref and cutVer as received, with no checks added
		        // here.
		        iRet = obj.stCSReqBidEmperor.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSReqSetYuXi by lazy creation and delegation.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqSetYuXi(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSReqSetYuXi== null)
		        {
                    obj.stCSReqSetYuXi = new CSReqSetYuXi();
		        }
		        // Example: if the field already holds a CSReqSetYuXi and its unpack fails with
		        // code M, that object stays on obj and M is returned.
		        iRet = obj.stCSReqSetYuXi.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSNotifyEmpBattleStatus into obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyEmpBattleStatus(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        // The existing member, if any, is kept, and unpack writes into it.
		        if (obj.stCSNotifyEmpBattleStatus== null)
		        {
                    obj.stCSNotifyEmpBattleStatus = new CSNotifyEmpBattleStatus();
		        }
		        iRet = obj.stCSNotifyEmpBattleStatus.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }

        /// <summary>
        /// Decodes stCSEmperorReqTaxRate; like the other helpers, it returns only the member's
        /// error code and stores the decoded data on obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSEmperorReqTaxRate(net.CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	        {
		        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		        if (obj.stCSEmperorReqTaxRate== null)
		        {
                    obj.stCSEmperorReqTaxRate = new CSEmperorReqTaxRate();
		        }
		        // CSEmperorReqTaxRate.unpack does all the reading, and any code other than
		        // TDR_NO_ERROR leaves this helper through the early return below.
		        iRet = obj.stCSEmperorReqTaxRate.unpack ( ref srcBuf, cutVer);
		        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		        {
			        return iRet;
		        }

		        return iRet;
	        }
    }
}
