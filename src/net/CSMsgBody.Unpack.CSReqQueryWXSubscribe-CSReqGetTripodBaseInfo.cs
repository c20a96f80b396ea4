/*
 * Decodes one member of a CSMsgBody per method. Each static helper makes sure the matching field
 * of the given obj holds an instance, creating one only when the field is null. It then has that
 * instance read itself from srcBuf with cutVer and returns the resulting TdrError code. The
 * helpers share no state beyond the fields of the obj passed in, and none needs another to run
 * first. An existing instance is kept rather than replaced, so decoding into the same CSMsgBody
 * twice writes into the same nested object.
 */
using System.Runtime;

namespace net
{
    public partial class CSMsgBody 
    {
        /// <summary>
        /// Fills obj.stCSReqQueryWXSubscribe from srcBuf and returns TDR_NO_ERROR on success, or
        /// the nested unpack's own error code otherwise.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqQueryWXSubscribe( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This starting value is never returned, because ret is always overwritten by the
            // unpack call before it is read.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqQueryWXSubscribe== null)
            {
                obj.stCSReqQueryWXSubscribe = new CSReqQueryWXSubscribe();
            }
            ret = obj.stCSReqQueryWXSubscribe.unpack( ref srcBuf, cutVer);
            // Both this branch and the final return hand back ret unchanged. Nothing is cleared on
            // failure, so whatever state the failed unpack left in the instance stays attached to
            // obj.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Targets stCSResQueryWXSubscribe, which is separate from the request field above; filling
        /// one leaves the other untouched.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResQueryWXSubscribe( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A null field gets a new CSResQueryWXSubscribe. A non-null one is decoded into in
            // place, so other references to it see whatever the unpack writes.
            if( obj.stCSResQueryWXSubscribe== null)
            {
                obj.stCSResQueryWXSubscribe = new CSResQueryWXSubscribe();
            }
            ret = obj.stCSResQueryWXSubscribe.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSNotifySetWXSubscribe; the only side effect on obj is the possible
        /// assignment of a new instance to that field.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifySetWXSubscribe( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSNotifySetWXSubscribe== null)
            {
                obj.stCSNotifySetWXSubscribe = new CSNotifySetWXSubscribe();
            }
            // cutVer is forwarded unmodified, so this member is read with the same version limit
            // the caller chose for the whole body.
            ret = obj.stCSNotifySetWXSubscribe.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqUseLiPaoItem, allocating it on first use.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqUseLiPaoItem( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Example: the first call with the field null allocates one CSReqUseLiPaoItem, and a
            // second call on the same obj skips allocation and reuses it. This method therefore
            // creates at most one instance per CSMsgBody unless something resets the field to
            // null.
            if( obj.stCSReqUseLiPaoItem== null)
            {
                obj.stCSReqUseLiPaoItem = new CSReqUseLiPaoItem();
            }
            ret = obj.stCSReqUseLiPaoItem.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSNotifyShenBingData.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyShenBingData( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSNotifyShenBingData== null)
            {
                obj.stCSNotifyShenBingData = new CSNotifyShenBingData();
            }
            // srcBuf is passed on by ref, so anything the nested unpack does to the caller's
            // buffer variable is visible to the caller after this method returns.
            ret = obj.stCSNotifyShenBingData.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqShenBingBreed.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqShenBingBreed( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqShenBingBreed== null)
            {
                obj.stCSReqShenBingBreed = new CSReqShenBingBreed();
            }
            ret = obj.stCSReqShenBingBreed.unpack( ref srcBuf, cutVer);
            // When the nested call fails, its code is returned as is and not translated into
            // another TdrError value.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResShenBingBreed, the response counterpart of the field above, held
        /// in its own field.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResShenBingBreed( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Allocation happens before decoding, so the field is non-null after this method
            // returns even if the unpack fails.
            if( obj.stCSResShenBingBreed== null)
            {
                obj.stCSResShenBingBreed = new CSResShenBingBreed();
            }
            ret = obj.stCSResShenBingBreed.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqShenBingWake.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqShenBingWake( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqShenBingWake== null)
            {
                obj.stCSReqShenBingWake = new CSReqShenBingWake();
            }
            // The field is guaranteed non-null here, because the check above either found an
            // instance or just stored one.
            ret = obj.stCSReqShenBingWake.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResShenBingWake.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResShenBingWake( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSResShenBingWake== null)
            {
                obj.stCSResShenBingWake = new CSResShenBingWake();
            }
            ret = obj.stCSResShenBingWake.unpack( ref srcBuf, cutVer);
            // A failure code propagates unchanged, and success falls through to the same return
            // value.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqShenBingWash.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqShenBingWash( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The field is tested for null and not replaced, so an instance assigned earlier by
            // other code is reused as the decode target.
            if( obj.stCSReqShenBingWash== null)
            {
                obj.stCSReqShenBingWash = new CSReqShenBingWash();
            }
            ret = obj.stCSReqShenBingWash.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResShenBingWash.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResShenBingWash( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSResShenBingWash== null)
            {
                obj.stCSResShenBingWash = new CSResShenBingWash();
            }
            // All reading is delegated to CSResShenBingWash.unpack; this helper adds only lazy
            // creation and passes the error code through.
            ret = obj.stCSResShenBingWash.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqShenBingWashSave.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqShenBingWashSave( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqShenBingWashSave== null)
            {
                obj.stCSReqShenBingWashSave = new CSReqShenBingWashSave();
            }
            ret = obj.stCSReqShenBingWashSave.unpack( ref srcBuf, cutVer);
            // ret holds exactly the nested unpack's result at this point, and the method returns
            // it on every path.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResShenBingWashSave.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResShenBingWashSave( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The new instance is stored on obj before unpack is called, so it stays reachable
            // from obj whether or not decoding succeeds.
            if( obj.stCSResShenBingWashSave== null)
            {
                obj.stCSResShenBingWashSave = new CSResShenBingWashSave();
            }
            ret = obj.stCSResShenBingWashSave.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqShenBingBattle.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqShenBingBattle( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqShenBingBattle== null)
            {
                obj.stCSReqShenBingBattle = new CSReqShenBingBattle();
            }
            // The same srcBuf and cutVer the caller supplied are handed straight to the nested
            // unpack.
            ret = obj.stCSReqShenBingBattle.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResShenBingBattle.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResShenBingBattle( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSResShenBingBattle== null)
            {
                obj.stCSResShenBingBattle = new CSResShenBingBattle();
            }
            ret = obj.stCSResShenBingBattle.unpack( ref srcBuf, cutVer);
            // On error the method returns immediately; on success it reaches the final return with
            // the same ret.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqShenBingShow.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqShenBingShow( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Example: with the field already set, no allocation occurs and the existing
            // CSReqShenBingShow is decoded into.
            if( obj.stCSReqShenBingShow== null)
            {
                obj.stCSReqShenBingShow = new CSReqShenBingShow();
            }
            ret = obj.stCSReqShenBingShow.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResShenBingShow.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResShenBingShow( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSResShenBingShow== null)
            {
                obj.stCSResShenBingShow = new CSResShenBingShow();
            }
            // Like the other helpers, this reads only through the nested type's unpack and touches
            // no other field of obj.
            ret = obj.stCSResShenBingShow.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqShenBingCompose.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqShenBingCompose( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqShenBingCompose== null)
            {
                obj.stCSReqShenBingCompose = new CSReqShenBingCompose();
            }
            ret = obj.stCSReqShenBingCompose.unpack( ref srcBuf, cutVer);
            // A non-success code from the nested unpack is returned without change.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResShenBingCompose.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResShenBingCompose( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Lazy creation keeps an existing CSResShenBingCompose and allocates only when the
            // field is null.
            if( obj.stCSResShenBingCompose== null)
            {
                obj.stCSResShenBingCompose = new CSResShenBingCompose();
            }
            ret = obj.stCSResShenBingCompose.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqShenBingRestore.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqShenBingRestore( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqShenBingRestore== null)
            {
                obj.stCSReqShenBingRestore = new CSReqShenBingRestore();
            }
            // srcBuf travels by ref and cutVer by value into the nested unpack.
            ret = obj.stCSReqShenBingRestore.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResShenBingRestore.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResShenBingRestore( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSResShenBingRestore== null)
            {
                obj.stCSResShenBingRestore = new CSResShenBingRestore();
            }
            ret = obj.stCSResShenBingRestore.unpack( ref srcBuf, cutVer);
            // Both exits return ret, so the caller sees the nested result and nothing else.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqShenBingPieceConvert.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqShenBingPieceConvert( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A null field is replaced by a fresh CSReqShenBingPieceConvert; otherwise the current
            // instance is reused.
            if( obj.stCSReqShenBingPieceConvert== null)
            {
                obj.stCSReqShenBingPieceConvert = new CSReqShenBingPieceConvert();
            }
            ret = obj.stCSReqShenBingPieceConvert.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResShenBingPieceConvert.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResShenBingPieceConvert( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSResShenBingPieceConvert== null)
            {
                obj.stCSResShenBingPieceConvert = new CSResShenBingPieceConvert();
            }
            // The instance decodes itself from srcBuf, limited by cutVer.
            ret = obj.stCSResShenBingPieceConvert.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSNotifyThanksBackActState.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyThanksBackActState( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSNotifyThanksBackActState== null)
            {
                obj.stCSNotifyThanksBackActState = new CSNotifyThanksBackActState();
            }
            ret = obj.stCSNotifyThanksBackActState.unpack( ref srcBuf, cutVer);
            // Failure is reported only through the returned code; no exception is raised here.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqGetThanksBackActData.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetThanksBackActData( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The field is allocated at most once per obj across repeated calls, as long as it is
            // not reset to null in between.
            if( obj.stCSReqGetThanksBackActData== null)
            {
                obj.stCSReqGetThanksBackActData = new CSReqGetThanksBackActData();
            }
            ret = obj.stCSReqGetThanksBackActData.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResGetThanksBackActData.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetThanksBackActData( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSResGetThanksBackActData== null)
            {
                obj.stCSResGetThanksBackActData = new CSResGetThanksBackActData();
            }
            // The whole result of this helper is the value returned by this call.
            ret = obj.stCSResGetThanksBackActData.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqGetThanksBackActAward.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetThanksBackActAward( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqGetThanksBackActAward== null)
            {
                obj.stCSReqGetThanksBackActAward = new CSReqGetThanksBackActAward();
            }
            ret = obj.stCSReqGetThanksBackActAward.unpack( ref srcBuf, cutVer);
            // An error from the nested unpack ends the method with that same code.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResGetThanksBackActAward.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetThanksBackActAward( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Creation precedes decoding, so a failed decode still leaves a non-null field behind.
            if( obj.stCSResGetThanksBackActAward== null)
            {
                obj.stCSResGetThanksBackActAward = new CSResGetThanksBackActAward();
            }
            ret = obj.stCSResGetThanksBackActAward.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqGetThanksBackActQualify.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetThanksBackActQualify( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqGetThanksBackActQualify== null)
            {
                obj.stCSReqGetThanksBackActQualify = new CSReqGetThanksBackActQualify();
            }
            // The buffer is shared by ref with the nested unpack, and the version cut is passed
            // through unchanged.
            ret = obj.stCSReqGetThanksBackActQualify.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResGetThanksBackActQualify.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetThanksBackActQualify( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSResGetThanksBackActQualify== null)
            {
                obj.stCSResGetThanksBackActQualify = new CSResGetThanksBackActQualify();
            }
            ret = obj.stCSResGetThanksBackActQualify.unpack( ref srcBuf, cutVer);
            // Either path returns the nested unpack's code.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSNotifyKuaFuFamilyCupStatus.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyKuaFuFamilyCupStatus( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // An existing CSNotifyKuaFuFamilyCupStatus is kept, so references held elsewhere stay
            // valid and see the decoded values.
            if( obj.stCSNotifyKuaFuFamilyCupStatus== null)
            {
                obj.stCSNotifyKuaFuFamilyCupStatus = new CSNotifyKuaFuFamilyCupStatus();
            }
            ret = obj.stCSNotifyKuaFuFamilyCupStatus.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqKuaFuFamilyCupRoundInfo.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqKuaFuFamilyCupRoundInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqKuaFuFamilyCupRoundInfo== null)
            {
                obj.stCSReqKuaFuFamilyCupRoundInfo = new CSReqKuaFuFamilyCupRoundInfo();
            }
            // This helper does no reading of its own; the read is delegated entirely to this call.
            ret = obj.stCSReqKuaFuFamilyCupRoundInfo.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResKuaFuFamilyCupRoundInfo.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResKuaFuFamilyCupRoundInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSResKuaFuFamilyCupRoundInfo== null)
            {
                obj.stCSResKuaFuFamilyCupRoundInfo = new CSResKuaFuFamilyCupRoundInfo();
            }
            ret = obj.stCSResKuaFuFamilyCupRoundInfo.unpack( ref srcBuf, cutVer);
            // A failure code passes through unchanged, and success yields TDR_NO_ERROR from the
            // same variable.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqKuaFuFamilyCupHistoryInfo.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqKuaFuFamilyCupHistoryInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Allocation happens only when the field is null.
            if( obj.stCSReqKuaFuFamilyCupHistoryInfo== null)
            {
                obj.stCSReqKuaFuFamilyCupHistoryInfo = new CSReqKuaFuFamilyCupHistoryInfo();
            }
            ret = obj.stCSReqKuaFuFamilyCupHistoryInfo.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResKuaFuFamilyCupHistoryInfo.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResKuaFuFamilyCupHistoryInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSResKuaFuFamilyCupHistoryInfo== null)
            {
                obj.stCSResKuaFuFamilyCupHistoryInfo = new CSResKuaFuFamilyCupHistoryInfo();
            }
            // The nested unpack receives the caller's srcBuf by ref together with the caller's
            // cutVer.
            ret = obj.stCSResKuaFuFamilyCupHistoryInfo.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqKuaFuFamilyCupRankAward.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqKuaFuFamilyCupRankAward( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqKuaFuFamilyCupRankAward== null)
            {
                obj.stCSReqKuaFuFamilyCupRankAward = new CSReqKuaFuFamilyCupRankAward();
            }
            ret = obj.stCSReqKuaFuFamilyCupRankAward.unpack( ref srcBuf, cutVer);
            // Returns early with the nested error; the fall-through returns the same ret.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSNotifyKuaFuFamilyCupRankAwardStatus.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyKuaFuFamilyCupRankAwardStatus( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The instance is created and stored before decoding and is reused on later calls with
            // the same obj.
            if( obj.stCSNotifyKuaFuFamilyCupRankAwardStatus== null)
            {
                obj.stCSNotifyKuaFuFamilyCupRankAwardStatus = new CSNotifyKuaFuFamilyCupRankAwardStatus();
            }
            ret = obj.stCSNotifyKuaFuFamilyCupRankAwardStatus.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqKuaFuFamilyCupRankInfo.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqKuaFuFamilyCupRankInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqKuaFuFamilyCupRankInfo== null)
            {
                obj.stCSReqKuaFuFamilyCupRankInfo = new CSReqKuaFuFamilyCupRankInfo();
            }
            // cutVer is forwarded as received and is not adjusted per member.
            ret = obj.stCSReqKuaFuFamilyCupRankInfo.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResKuaFuFamilyCupRankInfo.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResKuaFuFamilyCupRankInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSResKuaFuFamilyCupRankInfo== null)
            {
                obj.stCSResKuaFuFamilyCupRankInfo = new CSResKuaFuFamilyCupRankInfo();
            }
            ret = obj.stCSResKuaFuFamilyCupRankInfo.unpack( ref srcBuf, cutVer);
            // On a nonzero error the method exits here; otherwise the value of ret is the same at
            // the final return.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqGetFamilySlyTriggerBossRefreshInfo.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetFamilySlyTriggerBossRefreshInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Only a null field triggers allocation; a populated one becomes the decode target as
            // it is.
            if( obj.stCSReqGetFamilySlyTriggerBossRefreshInfo== null)
            {
                obj.stCSReqGetFamilySlyTriggerBossRefreshInfo = new CSReqGetFamilySlyTriggerBossRefreshInfo();
            }
            ret = obj.stCSReqGetFamilySlyTriggerBossRefreshInfo.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResGetFamilySlyTriggerBossRefreshInfo.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetFamilySlyTriggerBossRefreshInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSResGetFamilySlyTriggerBossRefreshInfo== null)
            {
                obj.stCSResGetFamilySlyTriggerBossRefreshInfo = new CSResGetFamilySlyTriggerBossRefreshInfo();
            }
            // All reading and any version checks happen inside this nested unpack.
            ret = obj.stCSResGetFamilySlyTriggerBossRefreshInfo.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqGetFamilySlyPworldInfoList.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetFamilySlyPworldInfoList( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqGetFamilySlyPworldInfoList== null)
            {
                obj.stCSReqGetFamilySlyPworldInfoList = new CSReqGetFamilySlyPworldInfoList();
            }
            ret = obj.stCSReqGetFamilySlyPworldInfoList.unpack( ref srcBuf, cutVer);
            // A nested failure is surfaced to the caller as the same error value.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSResGetFamilySlyPworldInfoList.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetFamilySlyPworldInfoList( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A fresh instance is attached to obj before unpack, so the field is set even when
            // decoding fails.
            if( obj.stCSResGetFamilySlyPworldInfoList== null)
            {
                obj.stCSResGetFamilySlyPworldInfoList = new CSResGetFamilySlyPworldInfoList();
            }
            ret = obj.stCSResGetFamilySlyPworldInfoList.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSNotifyNewFamilySlyPworldOpen.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyNewFamilySlyPworldOpen( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSNotifyNewFamilySlyPworldOpen== null)
            {
                obj.stCSNotifyNewFamilySlyPworldOpen = new CSNotifyNewFamilySlyPworldOpen();
            }
            // The buffer is passed by ref and the version cut by value.
            ret = obj.stCSNotifyNewFamilySlyPworldOpen.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSNotifyFamilySlyPWorldProgressInfoUpdate.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyFamilySlyPWorldProgressInfoUpdate( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSNotifyFamilySlyPWorldProgressInfoUpdate== null)
            {
                obj.stCSNotifyFamilySlyPWorldProgressInfoUpdate = new CSNotifyFamilySlyPWorldProgressInfoUpdate();
            }
            ret = obj.stCSNotifyFamilySlyPWorldProgressInfoUpdate.unpack( ref srcBuf, cutVer);
            // The result is returned unchanged on both paths.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSNotifyFamilySlyPWorldSettle.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyFamilySlyPWorldSettle( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Repeated decoding into the same obj reuses this one instance rather than allocating
            // again.
            if( obj.stCSNotifyFamilySlyPWorldSettle== null)
            {
                obj.stCSNotifyFamilySlyPWorldSettle = new CSNotifyFamilySlyPWorldSettle();
            }
            ret = obj.stCSNotifyFamilySlyPWorldSettle.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSNotifyFamilySlyPWorldEnd.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyFamilySlyPWorldEnd( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSNotifyFamilySlyPWorldEnd== null)
            {
                obj.stCSNotifyFamilySlyPWorldEnd = new CSNotifyFamilySlyPWorldEnd();
            }
            // This call alone determines the returned error code.
            ret = obj.stCSNotifyFamilySlyPWorldEnd.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqEnterFamilySlyPWorld.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqEnterFamilySlyPWorld( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqEnterFamilySlyPWorld== null)
            {
                obj.stCSReqEnterFamilySlyPWorld = new CSReqEnterFamilySlyPWorld();
            }
            ret = obj.stCSReqEnterFamilySlyPWorld.unpack( ref srcBuf, cutVer);
            // On a nested error the method stops here and returns that error.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSNotifyOpenerFamilySlyPworldOpen.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyOpenerFamilySlyPworldOpen( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A null field gets a new CSNotifyOpenerFamilySlyPworldOpen; any other value is kept
            // and decoded into.
            if( obj.stCSNotifyOpenerFamilySlyPworldOpen== null)
            {
                obj.stCSNotifyOpenerFamilySlyPworldOpen = new CSNotifyOpenerFamilySlyPworldOpen();
            }
            ret = obj.stCSNotifyOpenerFamilySlyPworldOpen.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqApplyTripod.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqApplyTripod( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqApplyTripod== null)
            {
                obj.stCSReqApplyTripod = new CSReqApplyTripod();
            }
            // srcBuf and cutVer come from the caller and go to the nested unpack without change.
            ret = obj.stCSReqApplyTripod.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqGetTripodAward.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetTripodAward( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSReqGetTripodAward== null)
            {
                obj.stCSReqGetTripodAward = new CSReqGetTripodAward();
            }
            ret = obj.stCSReqGetTripodAward.unpack( ref srcBuf, cutVer);
            // The nested error code is returned without being mapped to a different value.
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqTripodMacheInfo.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqTripodMacheInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The instance is created lazily, only when the field is null, and stays attached to
            // obj afterwards.
            if( obj.stCSReqTripodMacheInfo== null)
            {
                obj.stCSReqTripodMacheInfo = new CSReqTripodMacheInfo();
            }
            ret = obj.stCSReqTripodMacheInfo.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSNotifyTripodMacheInfo.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyTripodMacheInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if( obj.stCSNotifyTripodMacheInfo== null)
            {
                obj.stCSNotifyTripodMacheInfo = new CSNotifyTripodMacheInfo();
            }
            // Reading is fully delegated here, with the buffer by ref and the version cut passed
            // through.
            ret = obj.stCSNotifyTripodMacheInfo.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// Decodes into obj.stCSReqGetTripodBaseInfo with the same lazy creation and error
        /// pass-through as every other helper here.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetTripodBaseInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Example: given a fresh CSMsgBody whose field is null, one CSReqGetTripodBaseInfo is
            // allocated and stored, and then it is decoded.
            if( obj.stCSReqGetTripodBaseInfo== null)
            {
                obj.stCSReqGetTripodBaseInfo = new CSReqGetTripodBaseInfo();
            }
            // Any TdrError returned here, success or failure, becomes this helper's result.
            ret = obj.stCSReqGetTripodBaseInfo.unpack( ref srcBuf, cutVer);
            if( ret!=TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret;
            }

            // At this point ret is TDR_NO_ERROR, because any other value already returned through
            // the branch above.
            return ret;
        }
    }
}
