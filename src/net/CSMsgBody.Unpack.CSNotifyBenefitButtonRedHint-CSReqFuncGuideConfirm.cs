/*
 * Fills individual members of a CSMsgBody from a TdrReadBuf. There is one private static helper
 * per member, and every helper follows the same steps. A helper receives the body, the read buffer
 * by reference and a cut version. If the body's field for its member is null, it stores a new
 * instance there; otherwise it keeps the existing object. It then calls that member's own unpack
 * with the same buffer and cut version, and returns the resulting status unchanged: TDR_NO_ERROR
 * on success, the nested code otherwise. No helper reads bytes itself; all decoding happens inside
 * the member types.
 */
namespace net {
    public partial class CSMsgBody {
        
        /// <summary>
        /// The method is static, so the body to fill arrives as obj. obj is dereferenced without a
        /// check, so a null body throws NullReferenceException before anything is read.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyBenefitButtonRedHint(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Lazy allocation. On a freshly built body the field is null and gets a new
            // CSNotifyBenefitButtonRedHint. On a body that has been filled before, the old
            // instance is kept and read into again, so a second call allocates nothing.
            if ((obj.stCSNotifyBenefitButtonRedHint == null)) {
                obj.stCSNotifyBenefitButtonRedHint = new CSNotifyBenefitButtonRedHint();
            }
            // The buffer is passed on by ref, so any change the nested unpack makes to it reaches
            // whoever called this helper. cutVer is forwarded untouched.
            ret = obj.stCSNotifyBenefitButtonRedHint.unpack(ref srcBuf, cutVer);
            // Both this early return and the final return yield ret. The helper's result is
            // therefore exactly the nested unpack's status: for example, TDR_NO_ERROR when the
            // member read succeeds, and the nested error code otherwise.
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Follows the same steps for the benefit tab list member. It allocates
        /// CSNotifyBenefitTabList only when the field is null, then lets that object's unpack read
        /// from srcBuf at cutVer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyBenefitTabList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Without this allocation, the unpack call two steps later would throw
            // NullReferenceException for a body whose member was never set.
            if ((obj.stCSNotifyBenefitTabList == null)) {
                obj.stCSNotifyBenefitTabList = new CSNotifyBenefitTabList();
            }
            ret = obj.stCSNotifyBenefitTabList.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqOpenBenefitPanel. The new object is stored before unpack runs, so if the
        /// read fails the field stays allocated, and the error code goes back to the caller.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqOpenBenefitPanel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqOpenBenefitPanel == null)) {
                obj.stCSReqOpenBenefitPanel = new CSReqOpenBenefitPanel();
            }
            ret = obj.stCSReqOpenBenefitPanel.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads the open-panel response into obj. An existing stCSResOpenBenefitPanel object is
        /// reused rather than replaced, so other references to it still point at the object this
        /// call reads into.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResOpenBenefitPanel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSResOpenBenefitPanel == null)) {
                obj.stCSResOpenBenefitPanel = new CSResOpenBenefitPanel();
            }
            ret = obj.stCSResOpenBenefitPanel.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Helper for stCSReqGetBenefitData. No bytes are read here directly; all reading happens
        /// inside CSReqGetBenefitData.unpack on the shared srcBuf.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetBenefitData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqGetBenefitData == null)) {
                obj.stCSReqGetBenefitData = new CSReqGetBenefitData();
            }
            ret = obj.stCSReqGetBenefitData.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Response counterpart of the helper above, for stCSResGetBenefitData. The caller's cut
        /// version is forwarded as is, so any version handling lives in the nested type.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetBenefitData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSResGetBenefitData == null)) {
                obj.stCSResGetBenefitData = new CSResGetBenefitData();
            }
            ret = obj.stCSResGetBenefitData.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqGetBenefitAward. Worked case: with the field null and unpack returning
        /// TDR_NO_ERROR, the body ends up holding a new CSReqGetBenefitAward and the helper returns
        /// TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetBenefitAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqGetBenefitAward == null)) {
                obj.stCSReqGetBenefitAward = new CSReqGetBenefitAward();
            }
            ret = obj.stCSReqGetBenefitAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSResGetBenefitAward. A non-success status from the nested unpack is returned at
        /// once, and nothing already written into obj is rolled back.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetBenefitAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSResGetBenefitAward == null)) {
                // This is reached only when the field is null, so an award object that earlier
                // code placed in obj survives this call.
                obj.stCSResGetBenefitAward = new CSResGetBenefitAward();
            }
            ret = obj.stCSResGetBenefitAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSReqGoSurvey into obj. Only this one field of obj is touched; every other
        /// member of the body keeps whatever it held.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGoSurvey(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqGoSurvey == null)) {
                obj.stCSReqGoSurvey = new CSReqGoSurvey();
            }
            ret = obj.stCSReqGoSurvey.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Response side of the survey pair, stCSResGoSurvey. It uses the same order: null check,
        /// allocate, then unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGoSurvey(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSResGoSurvey == null)) {
                obj.stCSResGoSurvey = new CSResGoSurvey();
            }
            ret = obj.stCSResGoSurvey.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqClickBenefitTab. Because of the ref parameter, a caller holding srcBuf sees
        /// the buffer exactly as the nested unpack left it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqClickBenefitTab(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqClickBenefitTab == null)) {
                obj.stCSReqClickBenefitTab = new CSReqClickBenefitTab();
            }
            ret = obj.stCSReqClickBenefitTab.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSNotifyXsgiftExtraInfo. Calling it twice on one body reads into the same
        /// instance both times and allocates only on the first call.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyXsgiftExtraInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSNotifyXsgiftExtraInfo == null)) {
                obj.stCSNotifyXsgiftExtraInfo = new CSNotifyXsgiftExtraInfo();
            }
            ret = obj.stCSNotifyXsgiftExtraInfo.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSResGetXsgiftAward. The return value is the only failure signal this helper
        /// produces; it neither catches nor throws anything itself.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetXsgiftAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Creates the response holder only when missing, leaving stCSReqGetXsgiftAward, a
            // separate field, untouched.
            if ((obj.stCSResGetXsgiftAward == null)) {
                obj.stCSResGetXsgiftAward = new CSResGetXsgiftAward();
            }
            ret = obj.stCSResGetXsgiftAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSNotifyXsgiftTabList, allocating CSNotifyXsgiftTabList when obj has none yet.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyXsgiftTabList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSNotifyXsgiftTabList == null)) {
                obj.stCSNotifyXsgiftTabList = new CSNotifyXsgiftTabList();
            }
            ret = obj.stCSNotifyXsgiftTabList.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSNotifyXsgiftAllEntry. It does not inspect srcBuf or cutVer, leaving any checks
        /// on them to the nested unpack.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyXsgiftAllEntry(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSNotifyXsgiftAllEntry == null)) {
                obj.stCSNotifyXsgiftAllEntry = new CSNotifyXsgiftAllEntry();
            }
            ret = obj.stCSNotifyXsgiftAllEntry.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSNotifyXsgiftEntryChange into obj at the caller's cut version. It shares
        /// nothing with the all-entry member above except the buffer.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyXsgiftEntryChange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSNotifyXsgiftEntryChange == null)) {
                obj.stCSNotifyXsgiftEntryChange = new CSNotifyXsgiftEntryChange();
            }
            ret = obj.stCSNotifyXsgiftEntryChange.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqGetXsgiftAward. The request and response award members are distinct fields
        /// of distinct types, so unpacking one leaves the other as it was.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetXsgiftAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqGetXsgiftAward == null)) {
                obj.stCSReqGetXsgiftAward = new CSReqGetXsgiftAward();
            }
            ret = obj.stCSReqGetXsgiftAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSNotifyBeginnerSigninInfo. ret starts as TDR_NO_ERROR, but the nested call
        /// overwrites it on every path before it is returned.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyBeginnerSigninInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSNotifyBeginnerSigninInfo == null)) {
                obj.stCSNotifyBeginnerSigninInfo = new CSNotifyBeginnerSigninInfo();
            }
            ret = obj.stCSNotifyBeginnerSigninInfo.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqBeginnerSigninAward from srcBuf, allocating the holder on first use.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqBeginnerSigninAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqBeginnerSigninAward == null)) {
                obj.stCSReqBeginnerSigninAward = new CSReqBeginnerSigninAward();
            }
            ret = obj.stCSReqBeginnerSigninAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSResBeginnerSigninAward. If the nested unpack fails, the object stays in obj in
        /// whatever state that unpack left it, so a caller inspecting it after a failure must not
        /// assume it is complete.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResBeginnerSigninAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSResBeginnerSigninAward == null)) {
                obj.stCSResBeginnerSigninAward = new CSResBeginnerSigninAward();
            }
            ret = obj.stCSResBeginnerSigninAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSNotifyOperationActCtrlInfo, creating the holder object the first time this
        /// body carries it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyOperationActCtrlInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSNotifyOperationActCtrlInfo == null)) {
                obj.stCSNotifyOperationActCtrlInfo = new CSNotifyOperationActCtrlInfo();
            }
            ret = obj.stCSNotifyOperationActCtrlInfo.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqOperationActBriefInfo. As a private static method it can be reached only
        /// from code inside CSMsgBody.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqOperationActBriefInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqOperationActBriefInfo == null)) {
                obj.stCSReqOperationActBriefInfo = new CSReqOperationActBriefInfo();
            }
            ret = obj.stCSReqOperationActBriefInfo.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Response for the brief-info pair, stCSResOperationActBriefInfo. The nested unpack's
        /// status is passed back untouched.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResOperationActBriefInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSResOperationActBriefInfo == null)) {
                obj.stCSResOperationActBriefInfo = new CSResOperationActBriefInfo();
            }
            ret = obj.stCSResOperationActBriefInfo.unpack(ref srcBuf, cutVer);
            // Whatever code the nested unpack yields, success or not, ends up as this method's
            // return value, via this branch or the final return.
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqSetSimpleActAttr, reusing any instance already held by obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqSetSimpleActAttr(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqSetSimpleActAttr == null)) {
                obj.stCSReqSetSimpleActAttr = new CSReqSetSimpleActAttr();
            }
            ret = obj.stCSReqSetSimpleActAttr.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSNotifySimpleActAttr. The set request and this notify use different fields and
        /// types, so each has its own helper.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifySimpleActAttr(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSNotifySimpleActAttr == null)) {
                obj.stCSNotifySimpleActAttr = new CSNotifySimpleActAttr();
            }
            ret = obj.stCSNotifySimpleActAttr.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSNotifyShowBeginnerSignPage, reusing an existing instance if one is present.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyShowBeginnerSignPage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSNotifyShowBeginnerSignPage == null)) {
                obj.stCSNotifyShowBeginnerSignPage = new CSNotifyShowBeginnerSignPage();
            }
            ret = obj.stCSNotifyShowBeginnerSignPage.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSReqOpenOperationBossActTag into obj with the caller's cut version.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqOpenOperationBossActTag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqOpenOperationBossActTag == null)) {
                obj.stCSReqOpenOperationBossActTag = new CSReqOpenOperationBossActTag();
            }
            ret = obj.stCSReqOpenOperationBossActTag.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Response counterpart, stCSResOpenOperationBossActTag. Allocation must come before
        /// unpack: swapping the two steps would call unpack on null for a fresh body.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResOpenOperationBossActTag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSResOpenOperationBossActTag == null)) {
                obj.stCSResOpenOperationBossActTag = new CSResOpenOperationBossActTag();
            }
            ret = obj.stCSResOpenOperationBossActTag.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqFeedOperationBoss from srcBuf, allocating CSReqFeedOperationBoss only when
        /// needed.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqFeedOperationBoss(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqFeedOperationBoss == null)) {
                obj.stCSReqFeedOperationBoss = new CSReqFeedOperationBoss();
            }
            ret = obj.stCSReqFeedOperationBoss.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSResFeedOperationBoss. Worked case: the field is already set and the nested
        /// unpack returns an error code, so the same object stays in obj and that code is returned.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResFeedOperationBoss(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSResFeedOperationBoss == null)) {
                obj.stCSResFeedOperationBoss = new CSResFeedOperationBoss();
            }
            ret = obj.stCSResFeedOperationBoss.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSNotifyBackflowActInfo, creating the holder on the first message that carries
        /// it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyBackflowActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSNotifyBackflowActInfo == null)) {
                obj.stCSNotifyBackflowActInfo = new CSNotifyBackflowActInfo();
            }
            ret = obj.stCSNotifyBackflowActInfo.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSNotifyBackflowActUpdateStatus, which is kept in a field separate from the
        /// backflow info member above.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyBackflowActUpdateStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSNotifyBackflowActUpdateStatus == null)) {
                // Allocation happens only here, on a null field; a status object left by an
                // earlier call is read into again instead.
                obj.stCSNotifyBackflowActUpdateStatus = new CSNotifyBackflowActUpdateStatus();
            }
            ret = obj.stCSNotifyBackflowActUpdateStatus.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqBackflowLevelAct, returning the nested unpack's status as its own.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqBackflowLevelAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqBackflowLevelAct == null)) {
                obj.stCSReqBackflowLevelAct = new CSReqBackflowLevelAct();
            }
            ret = obj.stCSReqBackflowLevelAct.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSNotifyQiTianLeAward into obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyQiTianLeAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSNotifyQiTianLeAward == null)) {
                obj.stCSNotifyQiTianLeAward = new CSNotifyQiTianLeAward();
            }
            ret = obj.stCSNotifyQiTianLeAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqGetQiTianLeActInfo. The matching response member uses the Rsp prefix rather
        /// than Res and has its own helper below.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetQiTianLeActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqGetQiTianLeActInfo == null)) {
                obj.stCSReqGetQiTianLeActInfo = new CSReqGetQiTianLeActInfo();
            }
            ret = obj.stCSReqGetQiTianLeActInfo.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSRspGetQiTianLeActInfo, the response paired with the request above, using the
        /// same allocate-if-null step.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSRspGetQiTianLeActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSRspGetQiTianLeActInfo == null)) {
                obj.stCSRspGetQiTianLeActInfo = new CSRspGetQiTianLeActInfo();
            }
            ret = obj.stCSRspGetQiTianLeActInfo.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqGetQiTianLeAward at the caller's cut version.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetQiTianLeAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqGetQiTianLeAward == null)) {
                obj.stCSReqGetQiTianLeAward = new CSReqGetQiTianLeAward();
            }
            ret = obj.stCSReqGetQiTianLeAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSRspGetQiTianLeAward. Its result is whatever CSRspGetQiTianLeAward.unpack
        /// reports.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSRspGetQiTianLeAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSRspGetQiTianLeAward == null)) {
                obj.stCSRspGetQiTianLeAward = new CSRspGetQiTianLeAward();
            }
            ret = obj.stCSRspGetQiTianLeAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqGetQiTianLeFinalAward, which is distinct from the plain award request
        /// handled two helpers above.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetQiTianLeFinalAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqGetQiTianLeFinalAward == null)) {
                obj.stCSReqGetQiTianLeFinalAward = new CSReqGetQiTianLeFinalAward();
            }
            ret = obj.stCSReqGetQiTianLeFinalAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSRspGetQiTianLeFinalAward, the final-award response.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSRspGetQiTianLeFinalAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSRspGetQiTianLeFinalAward == null)) {
                // A body that already carried a final-award response keeps that object; only a
                // null field gets a new one.
                obj.stCSRspGetQiTianLeFinalAward = new CSRspGetQiTianLeFinalAward();
            }
            ret = obj.stCSRspGetQiTianLeFinalAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqOpenCashAwardPanel, allocating the request holder when obj lacks it.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqOpenCashAwardPanel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqOpenCashAwardPanel == null)) {
                obj.stCSReqOpenCashAwardPanel = new CSReqOpenCashAwardPanel();
            }
            ret = obj.stCSReqOpenCashAwardPanel.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSRspOpenCashAwardPanel, the panel response paired with the request above.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSRspOpenCashAwardPanel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSRspOpenCashAwardPanel == null)) {
                obj.stCSRspOpenCashAwardPanel = new CSRspOpenCashAwardPanel();
            }
            ret = obj.stCSRspOpenCashAwardPanel.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqGetCashAward from srcBuf.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetCashAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqGetCashAward == null)) {
                obj.stCSReqGetCashAward = new CSReqGetCashAward();
            }
            ret = obj.stCSReqGetCashAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSRspGetCashAward. A failing nested read is reported back without any other
        /// effect from this helper.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSRspGetCashAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSRspGetCashAward == null)) {
                obj.stCSRspGetCashAward = new CSRspGetCashAward();
            }
            ret = obj.stCSRspGetCashAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSNotifyQBTicketShopOpenStat, allocating CSNotifyQBTicketShopOpenStat on first
        /// use.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyQBTicketShopOpenStat(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSNotifyQBTicketShopOpenStat == null)) {
                obj.stCSNotifyQBTicketShopOpenStat = new CSNotifyQBTicketShopOpenStat();
            }
            ret = obj.stCSNotifyQBTicketShopOpenStat.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqOpenHefuPanel, reusing any instance already stored in obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqOpenHefuPanel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqOpenHefuPanel == null)) {
                obj.stCSReqOpenHefuPanel = new CSReqOpenHefuPanel();
            }
            ret = obj.stCSReqOpenHefuPanel.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSResOpenHefuPanel, the open-panel response for the same feature.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResOpenHefuPanel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The new object is stored in obj before unpack, so it remains there even if the read
            // below reports an error.
            if ((obj.stCSResOpenHefuPanel == null)) {
                obj.stCSResOpenHefuPanel = new CSResOpenHefuPanel();
            }
            ret = obj.stCSResOpenHefuPanel.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqGetHefuAward at the caller's cut version.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetHefuAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqGetHefuAward == null)) {
                obj.stCSReqGetHefuAward = new CSReqGetHefuAward();
            }
            ret = obj.stCSReqGetHefuAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSResGetHefuAward, returning the nested unpack's status unchanged.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetHefuAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSResGetHefuAward == null)) {
                obj.stCSResGetHefuAward = new CSResGetHefuAward();
            }
            ret = obj.stCSResGetHefuAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqStartFightPowerAwardInfo, creating the holder when the field is null.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqStartFightPowerAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqStartFightPowerAwardInfo == null)) {
                obj.stCSReqStartFightPowerAwardInfo = new CSReqStartFightPowerAwardInfo();
            }
            ret = obj.stCSReqStartFightPowerAwardInfo.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSResStartFightPowerAwardInfo, the info response paired with the request above.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResStartFightPowerAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSResStartFightPowerAwardInfo == null)) {
                obj.stCSResStartFightPowerAwardInfo = new CSResStartFightPowerAwardInfo();
            }
            ret = obj.stCSResStartFightPowerAwardInfo.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqGetStartFightPowerAward. This is the claim request, kept separate from the
        /// info request two helpers above.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqGetStartFightPowerAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqGetStartFightPowerAward == null)) {
                obj.stCSReqGetStartFightPowerAward = new CSReqGetStartFightPowerAward();
            }
            ret = obj.stCSReqGetStartFightPowerAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSResGetStartFightPowerAward into obj.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSResGetStartFightPowerAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Same lazy creation as every helper here. Only the field for this member is assigned;
            // no other part of obj changes.
            if ((obj.stCSResGetStartFightPowerAward == null)) {
                obj.stCSResGetStartFightPowerAward = new CSResGetStartFightPowerAward();
            }
            ret = obj.stCSResGetStartFightPowerAward.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Reads stCSNotifyFuncGuideInfo, allocating CSNotifyFuncGuideInfo when missing.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSNotifyFuncGuideInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSNotifyFuncGuideInfo == null)) {
                obj.stCSNotifyFuncGuideInfo = new CSNotifyFuncGuideInfo();
            }
            ret = obj.stCSNotifyFuncGuideInfo.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Fills stCSReqFuncGuideConfirm using the same steps: allocate if null, unpack with the
        /// shared buffer, return the status.
        /// </summary>
        private static TdrError.ErrorType unpack_stCSReqFuncGuideConfirm(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((obj.stCSReqFuncGuideConfirm == null)) {
                obj.stCSReqFuncGuideConfirm = new CSReqFuncGuideConfirm();
            }
            // srcBuf stays passed by ref here as in every helper, so the caller sees the buffer in
            // the state this nested unpack leaves it.
            ret = obj.stCSReqFuncGuideConfirm.unpack(ref srcBuf, cutVer);
            if (((TdrError.ErrorType.TDR_NO_ERROR) 
                        != ret)) {
                return ret;
            }
            return ret;
        }
    }
}
