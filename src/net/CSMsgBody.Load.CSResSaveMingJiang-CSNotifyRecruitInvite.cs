    /*
     * Fills message parts of a CSMsgBody from a TDR read buffer, with one private static helper
     * per part. Every helper takes the same steps. If the target field is null it creates a new
     * object, otherwise it keeps the existing one. It then lets that object read itself from
     * srcBuf, forwarding the version limit cutVer. The buffer is passed by ref straight through,
     * so whatever the nested load does to it is what the caller sees next. Each helper touches
     * only its own field and returns the nested load's error code unchanged. The object stays on
     * the field even when loading fails.
     */
    namespace net {
        public partial class CSMsgBody {
            /// <summary>
            /// Loads the CSResSaveMingJiang part into obj.stCSResSaveMingJiang. obj must be
            /// non-null, because its field is read before anything else. The steps below are the
            /// pattern that every other helper here repeats with its own field and type.
            /// </summary>
            private static TdrError.ErrorType load_stCSResSaveMingJiang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                // Starts as success, but the load call below always overwrites it before any
                // return, so this initial value never reaches the caller.
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                // A null field gets a fresh object. A non-null field is reused, so loading a
                // second message into the same CSMsgBody writes into the object created for the
                // first.
                if (obj.stCSResSaveMingJiang == null) {
                    obj.stCSResSaveMingJiang = new CSResSaveMingJiang();
                }
                // ref hands the caller's own srcBuf variable to the nested load, so any change the
                // load makes to it is visible to the caller afterwards. cutVer is forwarded
                // untouched.
                errorType = obj.stCSResSaveMingJiang.load(ref srcBuf, cutVer);
                // A failure code goes back at once. The object, whether new or reused, has already
                // been stored on obj and is not removed.
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                // Reached only when load reported success, so this always returns TDR_NO_ERROR.
                return errorType;
            }

            /// <summary>
            /// Same steps for stCSReqGetMingJiang. Trace: the field is null, so a new
            /// CSReqGetMingJiang is created and loaded. If load returns TDR_NO_ERROR, that value is
            /// returned. Any other code is returned as-is, and the new object remains on obj.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqGetMingJiang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqGetMingJiang == null) {
                    obj.stCSReqGetMingJiang = new CSReqGetMingJiang();
                }
                errorType = obj.stCSReqGetMingJiang.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSNotifyMingJiangSuite. When the field already holds an object, no new one
            /// is made, so any other reference to that object sees the freshly loaded values too.
            /// </summary>
            private static TdrError.ErrorType load_stCSNotifyMingJiangSuite(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSNotifyMingJiangSuite == null) {
                    obj.stCSNotifyMingJiangSuite = new CSNotifyMingJiangSuite();
                }
                errorType = obj.stCSNotifyMingJiangSuite.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqExchangeXueWen. This helper reads nothing from srcBuf itself; all
            /// reading happens inside CSReqExchangeXueWen.load.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqExchangeXueWen(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqExchangeXueWen == null) {
                    obj.stCSReqExchangeXueWen = new CSReqExchangeXueWen();
                }
                errorType = obj.stCSReqExchangeXueWen.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSResExchangeXueWen. No other field of obj is read or written, so any other
            /// part loaded earlier keeps whatever it held.
            /// </summary>
            private static TdrError.ErrorType load_stCSResExchangeXueWen(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSResExchangeXueWen == null) {
                    obj.stCSResExchangeXueWen = new CSResExchangeXueWen();
                }
                errorType = obj.stCSResExchangeXueWen.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqBreedXueWen. cutVer is passed on exactly as received; this helper
            /// neither checks nor changes it.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqBreedXueWen(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqBreedXueWen == null) {
                    obj.stCSReqBreedXueWen = new CSReqBreedXueWen();
                }
                errorType = obj.stCSReqBreedXueWen.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSResBreedXueWen. A failed load still leaves the object assigned. A caller
            /// that ignores the returned code may therefore find the object on obj even though its
            /// load did not end with TDR_NO_ERROR.
            /// </summary>
            private static TdrError.ErrorType load_stCSResBreedXueWen(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSResBreedXueWen == null) {
                    obj.stCSResBreedXueWen = new CSResBreedXueWen();
                }
                errorType = obj.stCSResBreedXueWen.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSNotifyBreedXueWenAttr. The object is created only on first use, so
            /// repeated loads into the same CSMsgBody allocate it once.
            /// </summary>
            private static TdrError.ErrorType load_stCSNotifyBreedXueWenAttr(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSNotifyBreedXueWenAttr == null) {
                    obj.stCSNotifyBreedXueWenAttr = new CSNotifyBreedXueWenAttr();
                }
                errorType = obj.stCSNotifyBreedXueWenAttr.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSResLookOtherPlayerNewPartInfo. The result is whatever
            /// CSResLookOtherPlayerNewPartInfo.load reports; nothing here maps or wraps the error
            /// code.
            /// </summary>
            private static TdrError.ErrorType load_stCSResLookOtherPlayerNewPartInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSResLookOtherPlayerNewPartInfo == null) {
                    obj.stCSResLookOtherPlayerNewPartInfo = new CSResLookOtherPlayerNewPartInfo();
                }
                errorType = obj.stCSResLookOtherPlayerNewPartInfo.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqActiveStrengthenSuite. Because srcBuf is a ref parameter, the nested
            /// load receives the caller's own variable rather than a copy of it.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqActiveStrengthenSuite(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqActiveStrengthenSuite == null) {
                    obj.stCSReqActiveStrengthenSuite = new CSReqActiveStrengthenSuite();
                }
                errorType = obj.stCSReqActiveStrengthenSuite.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSResActiveStrengthenSuite. Example: a second call after a successful first
            /// one skips creation and reloads the same CSResActiveStrengthenSuite instance in
            /// place.
            /// </summary>
            private static TdrError.ErrorType load_stCSResActiveStrengthenSuite(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSResActiveStrengthenSuite == null) {
                    obj.stCSResActiveStrengthenSuite = new CSResActiveStrengthenSuite();
                }
                errorType = obj.stCSResActiveStrengthenSuite.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSNotifyActiveStrengthenSuite. Exceptions from the constructor or from load
            /// are not caught here and pass straight to the caller.
            /// </summary>
            private static TdrError.ErrorType load_stCSNotifyActiveStrengthenSuite(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSNotifyActiveStrengthenSuite == null) {
                    obj.stCSNotifyActiveStrengthenSuite = new CSNotifyActiveStrengthenSuite();
                }
                errorType = obj.stCSNotifyActiveStrengthenSuite.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqOpenBankSlot. The helper is static and works only through obj, so it
            /// keeps no state of its own between calls.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqOpenBankSlot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqOpenBankSlot == null) {
                    obj.stCSReqOpenBankSlot = new CSReqOpenBankSlot();
                }
                errorType = obj.stCSReqOpenBankSlot.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSResOpenBankSlot. Success is signalled only by a TDR_NO_ERROR return; every
            /// other value is the nested load's own code.
            /// </summary>
            private static TdrError.ErrorType load_stCSResOpenBankSlot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSResOpenBankSlot == null) {
                    obj.stCSResOpenBankSlot = new CSResOpenBankSlot();
                }
                errorType = obj.stCSResOpenBankSlot.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSNotifyOpenBankSlot. Only a null field triggers construction, so an
            /// existing object is never replaced, even if an earlier load into it failed.
            /// </summary>
            private static TdrError.ErrorType load_stCSNotifyOpenBankSlot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSNotifyOpenBankSlot == null) {
                    obj.stCSNotifyOpenBankSlot = new CSNotifyOpenBankSlot();
                }
                errorType = obj.stCSNotifyOpenBankSlot.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqMoveItemOfBank through the same srcBuf variable the caller holds. After
            /// return, the caller continues with the buffer as this nested load left it.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqMoveItemOfBank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqMoveItemOfBank == null) {
                    obj.stCSReqMoveItemOfBank = new CSReqMoveItemOfBank();
                }
                errorType = obj.stCSReqMoveItemOfBank.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSResMoveItemOfBank. Trace on failure: the field is null, so a new object is
            /// stored. Load returns a non-success code, the check sends that code back at once, and
            /// the stored object is kept.
            /// </summary>
            private static TdrError.ErrorType load_stCSResMoveItemOfBank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSResMoveItemOfBank == null) {
                    obj.stCSResMoveItemOfBank = new CSResMoveItemOfBank();
                }
                errorType = obj.stCSResMoveItemOfBank.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqActiveStrengthenPrice. cutVer travels unchanged into
            /// CSReqActiveStrengthenPrice.load, and only that load interprets it.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqActiveStrengthenPrice(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqActiveStrengthenPrice == null) {
                    obj.stCSReqActiveStrengthenPrice = new CSReqActiveStrengthenPrice();
                }
                errorType = obj.stCSReqActiveStrengthenPrice.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSResActiveStrengthenPrice. Nothing here clears a reused object before
            /// loading, so anything load does not write keeps its earlier value.
            /// </summary>
            private static TdrError.ErrorType load_stCSResActiveStrengthenPrice(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSResActiveStrengthenPrice == null) {
                    obj.stCSResActiveStrengthenPrice = new CSResActiveStrengthenPrice();
                }
                errorType = obj.stCSResActiveStrengthenPrice.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSResLookOtherPlayerNew, a field separate from
            /// stCSResLookOtherPlayerNewPartInfo. Each has its own helper, object type and field.
            /// </summary>
            private static TdrError.ErrorType load_stCSResLookOtherPlayerNew(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSResLookOtherPlayerNew == null) {
                    obj.stCSResLookOtherPlayerNew = new CSResLookOtherPlayerNew();
                }
                errorType = obj.stCSResLookOtherPlayerNew.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqChangeGender. The early return and the final one yield the same value,
            /// so the outcome is the load result in every case.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqChangeGender(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqChangeGender == null) {
                    obj.stCSReqChangeGender = new CSReqChangeGender();
                }
                errorType = obj.stCSReqChangeGender.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSResChangeGender. obj is dereferenced at the null check, so a null obj
            /// throws there before srcBuf is touched.
            /// </summary>
            private static TdrError.ErrorType load_stCSResChangeGender(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSResChangeGender == null) {
                    obj.stCSResChangeGender = new CSResChangeGender();
                }
                errorType = obj.stCSResChangeGender.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqDismantleGoods. The parameterless constructor is the only setup before
            /// load; no defaults are applied here.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqDismantleGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqDismantleGoods == null) {
                    obj.stCSReqDismantleGoods = new CSReqDismantleGoods();
                }
                errorType = obj.stCSReqDismantleGoods.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSResDismantleGoods. The helper does no work after load returns except
            /// checking and handing back its code.
            /// </summary>
            private static TdrError.ErrorType load_stCSResDismantleGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSResDismantleGoods == null) {
                    obj.stCSResDismantleGoods = new CSResDismantleGoods();
                }
                errorType = obj.stCSResDismantleGoods.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSEquipOpTimesChg. A non-null field from a previous message is reused rather
            /// than rebuilt, so no allocation happens on later calls.
            /// </summary>
            private static TdrError.ErrorType load_stCSEquipOpTimesChg(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSEquipOpTimesChg == null) {
                    obj.stCSEquipOpTimesChg = new CSEquipOpTimesChg();
                }
                errorType = obj.stCSEquipOpTimesChg.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSEquipMaxOpTimes. Example: if the field is null, the first call creates one
            /// CSEquipMaxOpTimes; a second call on the same obj finds it set and creates none.
            /// </summary>
            private static TdrError.ErrorType load_stCSEquipMaxOpTimes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSEquipMaxOpTimes == null) {
                    obj.stCSEquipMaxOpTimes = new CSEquipMaxOpTimes();
                }
                errorType = obj.stCSEquipMaxOpTimes.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSNotifyClientText. Any content is read by CSNotifyClientText.load; this
            /// helper only supplies the object, the buffer and cutVer.
            /// </summary>
            private static TdrError.ErrorType load_stCSNotifyClientText(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSNotifyClientText == null) {
                    obj.stCSNotifyClientText = new CSNotifyClientText();
                }
                errorType = obj.stCSNotifyClientText.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSNotifyClientDialog. The result is a TdrError.ErrorType, so callers test it
            /// against TDR_NO_ERROR just as this helper does.
            /// </summary>
            private static TdrError.ErrorType load_stCSNotifyClientDialog(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSNotifyClientDialog == null) {
                    obj.stCSNotifyClientDialog = new CSNotifyClientDialog();
                }
                errorType = obj.stCSNotifyClientDialog.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqClientDialogAnswer. The returned code is the only signal of whether the
            /// answer object loaded successfully.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqClientDialogAnswer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqClientDialogAnswer == null) {
                    obj.stCSReqClientDialogAnswer = new CSReqClientDialogAnswer();
                }
                errorType = obj.stCSReqClientDialogAnswer.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSNotifyRawTextNotice. Because the field is assigned before load runs, it is
            /// non-null after any normal return, whatever the result.
            /// </summary>
            private static TdrError.ErrorType load_stCSNotifyRawTextNotice(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSNotifyRawTextNotice == null) {
                    obj.stCSNotifyRawTextNotice = new CSNotifyRawTextNotice();
                }
                errorType = obj.stCSNotifyRawTextNotice.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSNotifyCountDownTime. The Notify, Req and Res count-down parts each go to
            /// their own field, so loading one leaves the other two as they were.
            /// </summary>
            private static TdrError.ErrorType load_stCSNotifyCountDownTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSNotifyCountDownTime == null) {
                    obj.stCSNotifyCountDownTime = new CSNotifyCountDownTime();
                }
                errorType = obj.stCSNotifyCountDownTime.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqCountDownTime. This helper checks nothing about how much data srcBuf
            /// still holds and leaves that entirely to CSReqCountDownTime.load.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqCountDownTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqCountDownTime == null) {
                    obj.stCSReqCountDownTime = new CSReqCountDownTime();
                }
                errorType = obj.stCSReqCountDownTime.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSResCountDownTime. The helper adds no error codes of its own, so
            /// TDR_NO_ERROR or the load's failure code are the only possible results.
            /// </summary>
            private static TdrError.ErrorType load_stCSResCountDownTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSResCountDownTime == null) {
                    obj.stCSResCountDownTime = new CSResCountDownTime();
                }
                errorType = obj.stCSResCountDownTime.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSNotifyMoneyThresholdInfo. After a normal return, the field refers to the
            /// object that load just filled, whether new or reused.
            /// </summary>
            private static TdrError.ErrorType load_stCSNotifyMoneyThresholdInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSNotifyMoneyThresholdInfo == null) {
                    obj.stCSNotifyMoneyThresholdInfo = new CSNotifyMoneyThresholdInfo();
                }
                errorType = obj.stCSNotifyMoneyThresholdInfo.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSNotifyScreenEffect. The helper only ensures the object exists and has been
            /// read; what the values mean is left to the type itself.
            /// </summary>
            private static TdrError.ErrorType load_stCSNotifyScreenEffect(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSNotifyScreenEffect == null) {
                    obj.stCSNotifyScreenEffect = new CSNotifyScreenEffect();
                }
                errorType = obj.stCSNotifyScreenEffect.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqGetFamilyInfo. Requests, responses and notices are all loaded the same
            /// way here; the helper makes no distinction among them.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqGetFamilyInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqGetFamilyInfo == null) {
                    obj.stCSReqGetFamilyInfo = new CSReqGetFamilyInfo();
                }
                errorType = obj.stCSReqGetFamilyInfo.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSResGetFamilyInfo. Trace with an existing object: the null test fails, so
            /// creation is skipped. Load then runs on the existing instance and its code is
            /// returned.
            /// </summary>
            private static TdrError.ErrorType load_stCSResGetFamilyInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSResGetFamilyInfo == null) {
                    obj.stCSResGetFamilyInfo = new CSResGetFamilyInfo();
                }
                errorType = obj.stCSResGetFamilyInfo.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSNotifyFamilyInfoUpdate. Returning right after a failed load lets the
            /// caller stop before reading anything further from srcBuf.
            /// </summary>
            private static TdrError.ErrorType load_stCSNotifyFamilyInfoUpdate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSNotifyFamilyInfoUpdate == null) {
                    obj.stCSNotifyFamilyInfoUpdate = new CSNotifyFamilyInfoUpdate();
                }
                errorType = obj.stCSNotifyFamilyInfoUpdate.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSNotifyFamilyMemberUpdate. Once made, the object is held by obj's field,
            /// which is the only way this helper reaches it.
            /// </summary>
            private static TdrError.ErrorType load_stCSNotifyFamilyMemberUpdate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSNotifyFamilyMemberUpdate == null) {
                    obj.stCSNotifyFamilyMemberUpdate = new CSNotifyFamilyMemberUpdate();
                }
                errorType = obj.stCSNotifyFamilyMemberUpdate.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqSetFamilyAnnouncement. Any checks on the announcement content belong to
            /// its own load; none are made here.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqSetFamilyAnnouncement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqSetFamilyAnnouncement == null) {
                    obj.stCSReqSetFamilyAnnouncement = new CSReqSetFamilyAnnouncement();
                }
                errorType = obj.stCSReqSetFamilyAnnouncement.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqAppointFamilyPos with the same create-if-null, load and return steps,
            /// and srcBuf and cutVer go in unchanged.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqAppointFamilyPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqAppointFamilyPos == null) {
                    obj.stCSReqAppointFamilyPos = new CSReqAppointFamilyPos();
                }
                errorType = obj.stCSReqAppointFamilyPos.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqSetFamilyRecruitStat. errorType starts as TDR_NO_ERROR but is replaced
            /// by the load result before it is ever returned.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqSetFamilyRecruitStat(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqSetFamilyRecruitStat == null) {
                    obj.stCSReqSetFamilyRecruitStat = new CSReqSetFamilyRecruitStat();
                }
                errorType = obj.stCSReqSetFamilyRecruitStat.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqKickFamilyMember. Because of the ref parameter, passing srcBuf on keeps
            /// the caller and the nested load working on one variable.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqKickFamilyMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqKickFamilyMember == null) {
                    obj.stCSReqKickFamilyMember = new CSReqKickFamilyMember();
                }
                errorType = obj.stCSReqKickFamilyMember.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqLeaveFamily. A CSReqLeaveFamily is constructed only when the field is
            /// null, as in every other helper here.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqLeaveFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqLeaveFamily == null) {
                    obj.stCSReqLeaveFamily = new CSReqLeaveFamily();
                }
                errorType = obj.stCSReqLeaveFamily.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSNotifyLeaveFamily, a field separate from stCSReqLeaveFamily, so loading
            /// one does not affect the other.
            /// </summary>
            private static TdrError.ErrorType load_stCSNotifyLeaveFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSNotifyLeaveFamily == null) {
                    obj.stCSNotifyLeaveFamily = new CSNotifyLeaveFamily();
                }
                errorType = obj.stCSNotifyLeaveFamily.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqGetFamilyList. On success, the TDR_NO_ERROR returned comes from load
            /// rather than from the initial assignment.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqGetFamilyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqGetFamilyList == null) {
                    obj.stCSReqGetFamilyList = new CSReqGetFamilyList();
                }
                errorType = obj.stCSReqGetFamilyList.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSResGetFamilyList. Any list length or bound is handled inside
            /// CSResGetFamilyList.load; this helper reads no counts itself.
            /// </summary>
            private static TdrError.ErrorType load_stCSResGetFamilyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSResGetFamilyList == null) {
                    obj.stCSResGetFamilyList = new CSResGetFamilyList();
                }
                errorType = obj.stCSResGetFamilyList.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqCreateFamily. If the constructor throws, the field stays null, because
            /// the assignment happens only after construction completes.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqCreateFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqCreateFamily == null) {
                    obj.stCSReqCreateFamily = new CSReqCreateFamily();
                }
                errorType = obj.stCSReqCreateFamily.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSResCreateFamily. Its result is exactly what CSResCreateFamily.load
            /// returns, whether success or failure.
            /// </summary>
            private static TdrError.ErrorType load_stCSResCreateFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSResCreateFamily == null) {
                    obj.stCSResCreateFamily = new CSResCreateFamily();
                }
                errorType = obj.stCSResCreateFamily.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqSearchFamilyByName. How the name is read from the buffer is up to that
            /// type's load; the helper only passes the buffer on.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqSearchFamilyByName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqSearchFamilyByName == null) {
                    obj.stCSReqSearchFamilyByName = new CSReqSearchFamilyByName();
                }
                errorType = obj.stCSReqSearchFamilyByName.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSRspSearchFamilyByName with a CSRspSearchFamilyByName, using the same null
            /// test, load and return as the helpers around it.
            /// </summary>
            private static TdrError.ErrorType load_stCSRspSearchFamilyByName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSRspSearchFamilyByName == null) {
                    obj.stCSRspSearchFamilyByName = new CSRspSearchFamilyByName();
                }
                errorType = obj.stCSRspSearchFamilyByName.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqGetBuyFundRecord. The object lives on after the call, so its loaded
            /// values stay reachable through obj until reloaded or replaced.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqGetBuyFundRecord(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqGetBuyFundRecord == null) {
                    obj.stCSReqGetBuyFundRecord = new CSReqGetBuyFundRecord();
                }
                errorType = obj.stCSReqGetBuyFundRecord.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqAnswerJoinFamily. An earlier failed load into this field does not block
            /// a later one, because the existing object is simply loaded again.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqAnswerJoinFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqAnswerJoinFamily == null) {
                    obj.stCSReqAnswerJoinFamily = new CSReqAnswerJoinFamily();
                }
                errorType = obj.stCSReqAnswerJoinFamily.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqJoinFamily. Like every helper here, it reports a failed load through
            /// its return value instead of throwing.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqJoinFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqJoinFamily == null) {
                    obj.stCSReqJoinFamily = new CSReqJoinFamily();
                }
                errorType = obj.stCSReqJoinFamily.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqGetRecruitList. When the nested code is anything but TDR_NO_ERROR, the
            /// helper returns that code at once.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqGetRecruitList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqGetRecruitList == null) {
                    obj.stCSReqGetRecruitList = new CSReqGetRecruitList();
                }
                errorType = obj.stCSReqGetRecruitList.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSResGetRecruitList. Repeated messages of this kind reuse the same
            /// CSResGetRecruitList, so its contents after a load are those left by the latest call.
            /// </summary>
            private static TdrError.ErrorType load_stCSResGetRecruitList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSResGetRecruitList == null) {
                    obj.stCSResGetRecruitList = new CSResGetRecruitList();
                }
                errorType = obj.stCSResGetRecruitList.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSReqRecruitPlayer. The only state the helper itself changes is the possible
            /// assignment of the field; every other change comes from load.
            /// </summary>
            private static TdrError.ErrorType load_stCSReqRecruitPlayer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSReqRecruitPlayer == null) {
                    obj.stCSReqRecruitPlayer = new CSReqRecruitPlayer();
                }
                errorType = obj.stCSReqRecruitPlayer.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }

            /// <summary>
            /// Fills stCSNotifyRecruitInvite. Example: with the field already set and load
            /// returning TDR_NO_ERROR, no object is created, the check passes and TDR_NO_ERROR is
            /// returned.
            /// </summary>
            private static TdrError.ErrorType load_stCSNotifyRecruitInvite(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
                TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
                if (obj.stCSNotifyRecruitInvite == null) {
                    obj.stCSNotifyRecruitInvite = new CSNotifyRecruitInvite();
                }
                errorType = obj.stCSNotifyRecruitInvite.load(ref srcBuf, cutVer);
                if (errorType != TdrError.ErrorType.TDR_NO_ERROR) {
                    return errorType;
                }
                return errorType;
            }
        }
    }
