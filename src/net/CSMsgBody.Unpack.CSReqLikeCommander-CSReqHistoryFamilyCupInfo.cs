/*
 * Decodes single members of a message body from a TDR read buffer, with one static helper per
 * member. Each helper takes the body, the buffer by reference and a cut version. It creates the
 * member object on the body only while that field is still null, then passes the same buffer and
 * cut version to the member's own unpack and returns that call's error code unchanged. The helpers
 * share no state apart from the body's fields, and within this code each one assigns only its own
 * field.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Decodes the like-commander request member. srcBuf is passed by ref, so after this
        /// returns the caller sees the buffer exactly as the nested unpack left it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqLikeCommander(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The initial TDR_NO_ERROR never reaches a caller, because the nested call overwrites
            // error1 before either return.
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            // The null check makes allocation lazy. A body that already holds a CSReqLikeCommander
            // keeps that same object and decodes into it again instead of replacing it.
            if (obj.stCSReqLikeCommander == null)
            {
                obj.stCSReqLikeCommander = new CSReqLikeCommander();
            }
            // cutVer is forwarded unchanged, so the version limit chosen by the caller also
            // governs the nested decode.
            error1 = obj.stCSReqLikeCommander.unpack(ref srcBuf, cutVer);
            // This branch and the final return both hand back the nested result, so the caller
            // gets exactly the code that CSReqLikeCommander.unpack produced.
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the like-commander response with the same create-if-null, then unpack steps. If
        /// an error code comes back, the field still holds the instance created here, so it is
        /// non-null after a failed decode.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResLikeCommander(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResLikeCommander == null)
            {
                obj.stCSResLikeCommander = new CSResLikeCommander();
            }
            error1 = obj.stCSResLikeCommander.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the clear-like notification. Trace: with the field null, a new
        /// CSNotifyClearLikeCommander is stored on obj first, then its unpack reads from srcBuf,
        /// and its code is returned.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyClearLikeCommander(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyClearLikeCommander == null)
            {
                // The object is assigned to the body before it is unpacked, so the body owns it
                // whether or not the decode succeeds.
                obj.stCSNotifyClearLikeCommander = new CSNotifyClearLikeCommander();
            }
            error1 = obj.stCSNotifyClearLikeCommander.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the clothes-purchase request into obj.stCSReqBuyNanManClothes. An existing
        /// object is reused, and a new one is made only when the field is null.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqBuyNanManClothes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBuyNanManClothes == null)
            {
                obj.stCSReqBuyNanManClothes = new CSReqBuyNanManClothes();
            }
            error1 = obj.stCSReqBuyNanManClothes.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the clothes-purchase response. A failure code from the nested unpack is returned
        /// as is and is not translated or logged here.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResBuyNanManClothes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResBuyNanManClothes == null)
            {
                obj.stCSResBuyNanManClothes = new CSResBuyNanManClothes();
            }
            error1 = obj.stCSResBuyNanManClothes.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the battlefield-entry request. The buffer and cut version pass straight through,
        /// so this helper adds no reads of its own to srcBuf.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqNanManEnterBattleField(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqNanManEnterBattleField == null)
            {
                obj.stCSReqNanManEnterBattleField = new CSReqNanManEnterBattleField();
            }
            error1 = obj.stCSReqNanManEnterBattleField.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the invade-command request into its own field. No other field of obj is assigned
        /// here.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqSendInvadeCommand(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSendInvadeCommand == null)
            {
                obj.stCSReqSendInvadeCommand = new CSReqSendInvadeCommand();
            }
            error1 = obj.stCSReqSendInvadeCommand.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the invade-command notification. With the field already set from an earlier
        /// message, no allocation happens and the old object is decoded into again.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyInvadeCommand(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyInvadeCommand == null)
            {
                obj.stCSNotifyInvadeCommand = new CSNotifyInvadeCommand();
            }
            error1 = obj.stCSNotifyInvadeCommand.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the battle-info request by the same steps: ensure the object exists, delegate to
        /// its unpack, then return that code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqNanManBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqNanManBattleInfo == null)
            {
                obj.stCSReqNanManBattleInfo = new CSReqNanManBattleInfo();
            }
            error1 = obj.stCSReqNanManBattleInfo.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the battle-info response. A result other than TDR_NO_ERROR leaves
        /// obj.stCSResNanManBattleInfo set, so callers should check the returned code rather than
        /// test the field for null.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResNanManBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResNanManBattleInfo == null)
            {
                obj.stCSResNanManBattleInfo = new CSResNanManBattleInfo();
            }
            error1 = obj.stCSResNanManBattleInfo.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the score notification into obj.stCSNotifyNanmanScroePlat, using the member and
        /// type names exactly as they are declared.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyNanmanScroePlat(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyNanmanScroePlat == null)
            {
                obj.stCSNotifyNanmanScroePlat = new CSNotifyNanmanScroePlat();
            }
            error1 = obj.stCSNotifyNanmanScroePlat.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the go-home request. All reading happens inside CSReqNanmanGoHome.unpack, and
        /// this helper only supplies the target object.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqNanmanGoHome(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqNanmanGoHome == null)
            {
                obj.stCSReqNanmanGoHome = new CSReqNanmanGoHome();
            }
            error1 = obj.stCSReqNanmanGoHome.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the commit-musician request. Because the buffer is passed by ref, the nested
        /// unpack works on the caller's own buffer variable, not on a copy of it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCommitMusician(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqCommitMusician == null)
            {
                obj.stCSReqCommitMusician = new CSReqCommitMusician();
            }
            error1 = obj.stCSReqCommitMusician.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the commit-musician response, creating CSResCommitMusician only on first use for
        /// this body.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResCommitMusician(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResCommitMusician == null)
            {
                obj.stCSResCommitMusician = new CSResCommitMusician();
            }
            error1 = obj.stCSResCommitMusician.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the commit-treasure request. On success it returns TDR_NO_ERROR, and otherwise
        /// it returns the first error the nested unpack reported.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqCommitTreasure(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqCommitTreasure == null)
            {
                obj.stCSReqCommitTreasure = new CSReqCommitTreasure();
            }
            error1 = obj.stCSReqCommitTreasure.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the commit-treasure response. The helper is static and gets the body through
        /// obj, so it reads no instance state of its own.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResCommitTreasure(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResCommitTreasure == null)
            {
                obj.stCSResCommitTreasure = new CSResCommitTreasure();
            }
            error1 = obj.stCSResCommitTreasure.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the defender-country change notification. The same create-if-null step applies,
        /// and the existing object is kept when the field is already filled.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyDefencerCountryNanmanInfoChange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyDefencerCountryNanmanInfoChange == null)
            {
                obj.stCSNotifyDefencerCountryNanmanInfoChange = new CSNotifyDefencerCountryNanmanInfoChange();
            }
            error1 = obj.stCSNotifyDefencerCountryNanmanInfoChange.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the info request into obj.stCSReqNanmanInfo and forwards cutVer so that the
        /// nested type applies the same version cut.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqNanmanInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqNanmanInfo == null)
            {
                obj.stCSReqNanmanInfo = new CSReqNanmanInfo();
            }
            error1 = obj.stCSReqNanmanInfo.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the info response. Trace: field non-null → skip creation → unpack into the
        /// existing object → return its code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResNanmanInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResNanmanInfo == null)
            {
                obj.stCSResNanmanInfo = new CSResNanmanInfo();
            }
            error1 = obj.stCSResNanmanInfo.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the status notification. Any error is passed back to the caller without being
        /// changed.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyNanmanStat(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyNanmanStat == null)
            {
                obj.stCSNotifyNanmanStat = new CSNotifyNanmanStat();
            }
            error1 = obj.stCSNotifyNanmanStat.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the king-bid request. The object is attached to obj before the unpack runs.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqNanmanKingBid(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqNanmanKingBid == null)
            {
                obj.stCSReqNanmanKingBid = new CSReqNanmanKingBid();
            }
            error1 = obj.stCSReqNanmanKingBid.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the king-bid response, returning the nested unpack's error code as this helper's
        /// only result.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResNanmanKingBid(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResNanmanKingBid == null)
            {
                obj.stCSResNanmanKingBid = new CSResNanmanKingBid();
            }
            error1 = obj.stCSResNanmanKingBid.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the choose-target request. The only side effect here is that
        /// obj.stCSReqNanmanKingChooseTarget may be assigned, and the rest happens in the nested
        /// unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqNanmanKingChooseTarget(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqNanmanKingChooseTarget == null)
            {
                obj.stCSReqNanmanKingChooseTarget = new CSReqNanmanKingChooseTarget();
            }
            error1 = obj.stCSReqNanmanKingChooseTarget.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the choose-target response. If that field was null, it is non-null after this
        /// call whatever code comes back.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResNanmanKingChooseTarget(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResNanmanKingChooseTarget == null)
            {
                obj.stCSResNanmanKingChooseTarget = new CSResNanmanKingChooseTarget();
            }
            error1 = obj.stCSResNanmanKingChooseTarget.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the convene request by allocating when needed and then delegating to
        /// CSReqNanmanKingConvene.unpack with the same buffer and cut version.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqNanmanKingConvene(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqNanmanKingConvene == null)
            {
                obj.stCSReqNanmanKingConvene = new CSReqNanmanKingConvene();
            }
            error1 = obj.stCSReqNanmanKingConvene.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the convene response. The returned code is the only signal of success, since the
        /// field is set in both outcomes.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResNanmanKingConvene(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResNanmanKingConvene == null)
            {
                obj.stCSResNanmanKingConvene = new CSResNanmanKingConvene();
            }
            error1 = obj.stCSResNanmanKingConvene.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the convene notification, which has its own field separate from the request and
        /// response convene members.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyNanmanKingConvene(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyNanmanKingConvene == null)
            {
                obj.stCSNotifyNanmanKingConvene = new CSNotifyNanmanKingConvene();
            }
            error1 = obj.stCSNotifyNanmanKingConvene.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the sign-up request. Trace: null field → new CSReqNanmanSignup stored → unpack
        /// reads from srcBuf → code returned unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqNanmanSignup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqNanmanSignup == null)
            {
                obj.stCSReqNanmanSignup = new CSReqNanmanSignup();
            }
            error1 = obj.stCSReqNanmanSignup.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the sign-up response. An existing instance is reused, so no new object is
        /// allocated when the body is decoded again.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResNanmanSignup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResNanmanSignup == null)
            {
                obj.stCSResNanmanSignup = new CSResNanmanSignup();
            }
            error1 = obj.stCSResNanmanSignup.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the history request, forwarding srcBuf by ref and cutVer unchanged to the nested
        /// unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqNanManHistory(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqNanManHistory == null)
            {
                obj.stCSReqNanManHistory = new CSReqNanManHistory();
            }
            error1 = obj.stCSReqNanManHistory.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the history response. On an error code, the caller gets that code and obj still
        /// holds the object that was being decoded.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResNanManHistory(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResNanManHistory == null)
            {
                obj.stCSResNanManHistory = new CSResNanManHistory();
            }
            error1 = obj.stCSResNanManHistory.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the invader-statement request into obj.stCSReqGetNanManInvaderStatement by the
        /// same create-then-unpack steps.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetNanManInvaderStatement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetNanManInvaderStatement == null)
            {
                obj.stCSReqGetNanManInvaderStatement = new CSReqGetNanManInvaderStatement();
            }
            error1 = obj.stCSReqGetNanManInvaderStatement.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the invader-statement response. This helper does no length or bounds checks, so
        /// the nested unpack alone decides whether the buffer is valid.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetNanManInvaderStatement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetNanManInvaderStatement == null)
            {
                obj.stCSResGetNanManInvaderStatement = new CSResGetNanManInvaderStatement();
            }
            error1 = obj.stCSResGetNanManInvaderStatement.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the defender-statement request, creating its object only while the field is
        /// null.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetNanManDefenderStatement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetNanManDefenderStatement == null)
            {
                obj.stCSReqGetNanManDefenderStatement = new CSReqGetNanManDefenderStatement();
            }
            error1 = obj.stCSReqGetNanManDefenderStatement.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the defender-statement response and returns exactly what
        /// CSResGetNanManDefenderStatement.unpack returns.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetNanManDefenderStatement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetNanManDefenderStatement == null)
            {
                obj.stCSResGetNanManDefenderStatement = new CSResGetNanManDefenderStatement();
            }
            error1 = obj.stCSResGetNanManDefenderStatement.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the invader-statement notification, which is stored in its own field apart from
        /// the request and response statement members.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyNanManInvaderStatement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyNanManInvaderStatement == null)
            {
                obj.stCSNotifyNanManInvaderStatement = new CSNotifyNanManInvaderStatement();
            }
            error1 = obj.stCSNotifyNanManInvaderStatement.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the defender-statement notification. A body decoded twice keeps one object for
        /// this field rather than making a second one.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyNanManDefenderStatement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyNanManDefenderStatement == null)
            {
                obj.stCSNotifyNanManDefenderStatement = new CSNotifyNanManDefenderStatement();
            }
            error1 = obj.stCSNotifyNanManDefenderStatement.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the world-list request, delegating all reading to the nested type.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqNanmanWorldList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqNanmanWorldList == null)
            {
                obj.stCSReqNanmanWorldList = new CSReqNanmanWorldList();
            }
            error1 = obj.stCSReqNanmanWorldList.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the world-list response. The ref buffer lets the caller see the buffer as the
        /// nested unpack left it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResNanmanWorldList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResNanmanWorldList == null)
            {
                obj.stCSResNanmanWorldList = new CSResNanmanWorldList();
            }
            error1 = obj.stCSResNanmanWorldList.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the player musician request into obj.stCSPlayerDoMusicianReq. A null field
        /// triggers creation before the unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSPlayerDoMusicianReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSPlayerDoMusicianReq == null)
            {
                obj.stCSPlayerDoMusicianReq = new CSPlayerDoMusicianReq();
            }
            error1 = obj.stCSPlayerDoMusicianReq.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the treasure-altar request by the same steps. Its error code is returned to the
        /// caller unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSPlayerDoTreasureAltarReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSPlayerDoTreasureAltarReq == null)
            {
                obj.stCSPlayerDoTreasureAltarReq = new CSPlayerDoTreasureAltarReq();
            }
            error1 = obj.stCSPlayerDoTreasureAltarReq.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the player musician response. If the nested unpack fails, the field keeps the
        /// object and the failure code goes back up.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSPlayerDoMusicianRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSPlayerDoMusicianRes == null)
            {
                obj.stCSPlayerDoMusicianRes = new CSPlayerDoMusicianRes();
            }
            error1 = obj.stCSPlayerDoMusicianRes.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the treasure-altar response, reusing any object already held by
        /// obj.stCSPlayerDoTreasureAltarRes.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSPlayerDoTreasureAltarRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSPlayerDoTreasureAltarRes == null)
            {
                obj.stCSPlayerDoTreasureAltarRes = new CSPlayerDoTreasureAltarRes();
            }
            error1 = obj.stCSPlayerDoTreasureAltarRes.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the group world-name request, forwarding srcBuf and cutVer to
        /// CSReqNanmanGroupWorldNameInfo.unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqNanmanGroupWorldNameInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqNanmanGroupWorldNameInfo == null)
            {
                obj.stCSReqNanmanGroupWorldNameInfo = new CSReqNanmanGroupWorldNameInfo();
            }
            error1 = obj.stCSReqNanmanGroupWorldNameInfo.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the group world-name response. Trace: existing object present → no allocation →
        /// unpack → return code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResNanmanGroupWorldNameInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResNanmanGroupWorldNameInfo == null)
            {
                obj.stCSResNanmanGroupWorldNameInfo = new CSResNanmanGroupWorldNameInfo();
            }
            error1 = obj.stCSResNanmanGroupWorldNameInfo.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the treasure-musician info request, creating the object on first use for this
        /// body.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqTreasureMusicianGetInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqTreasureMusicianGetInfo == null)
            {
                obj.stCSReqTreasureMusicianGetInfo = new CSReqTreasureMusicianGetInfo();
            }
            error1 = obj.stCSReqTreasureMusicianGetInfo.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the treasure-musician info response. The result code is the nested unpack's
        /// code, untouched by this helper.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResTreasureMusicianGetInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResTreasureMusicianGetInfo == null)
            {
                obj.stCSResTreasureMusicianGetInfo = new CSResTreasureMusicianGetInfo();
            }
            error1 = obj.stCSResTreasureMusicianGetInfo.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the family-cup begin notification, allocating CSNotifyFamilyCupBegin only while
        /// the field is null.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyFamilyCupBegin(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyFamilyCupBegin == null)
            {
                obj.stCSNotifyFamilyCupBegin = new CSNotifyFamilyCupBegin();
            }
            error1 = obj.stCSNotifyFamilyCupBegin.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the enter-family-cup request. Here too, the object is attached to obj before any
        /// bytes are read into it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqEnterFamilyCup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqEnterFamilyCup == null)
            {
                obj.stCSReqEnterFamilyCup = new CSReqEnterFamilyCup();
            }
            error1 = obj.stCSReqEnterFamilyCup.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the enter-family-cup response. When the returned code is not TDR_NO_ERROR, the
        /// field is set anyway, so check the code.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResEnterFamilyCup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResEnterFamilyCup == null)
            {
                obj.stCSResEnterFamilyCup = new CSResEnterFamilyCup();
            }
            error1 = obj.stCSResEnterFamilyCup.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the family-cup score notification, reusing the existing object when the field is
        /// already set.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyFamilyCupScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyFamilyCupScore == null)
            {
                obj.stCSNotifyFamilyCupScore = new CSNotifyFamilyCupScore();
            }
            error1 = obj.stCSNotifyFamilyCupScore.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the family-cup end notification by the same create-if-null, then unpack steps,
        /// with cutVer passed through.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyFamilyCupEnd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyFamilyCupEnd == null)
            {
                obj.stCSNotifyFamilyCupEnd = new CSNotifyFamilyCupEnd();
            }
            error1 = obj.stCSNotifyFamilyCupEnd.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the family-cup status notification. Only obj.stCSNotifyFamilyCupStatus can be
        /// assigned by this helper.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyFamilyCupStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyFamilyCupStatus == null)
            {
                obj.stCSNotifyFamilyCupStatus = new CSNotifyFamilyCupStatus();
            }
            error1 = obj.stCSNotifyFamilyCupStatus.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the family-cup time notification. Errors from the nested unpack pass straight
        /// back to the caller.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyFamilyCupTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyFamilyCupTime == null)
            {
                obj.stCSNotifyFamilyCupTime = new CSNotifyFamilyCupTime();
            }
            error1 = obj.stCSNotifyFamilyCupTime.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }

        /// <summary>
        /// Decodes the history family-cup info request. Trace: with the field null, a new
        /// CSReqHistoryFamilyCupInfo is stored, its unpack reads from the shared srcBuf using
        /// cutVer, and that call's code becomes the result.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqHistoryFamilyCupInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error1 = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqHistoryFamilyCupInfo == null)
            {
                obj.stCSReqHistoryFamilyCupInfo = new CSReqHistoryFamilyCupInfo();
            }
            error1 = obj.stCSReqHistoryFamilyCupInfo.unpack(ref srcBuf, cutVer);
            if (error1 != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error1;
            }
            return error1;
        }
    }
}
