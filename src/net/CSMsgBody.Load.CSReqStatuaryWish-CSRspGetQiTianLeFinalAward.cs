/*
 * Each static loader reads one message member of a CSMsgBody from a TDR read buffer. It makes sure
 * the matching member object exists on the body and then hands the buffer and cut version to that
 * member's own load. Because srcBuf is passed by ref all the way down, any change the member's
 * load makes to it (such as the read position) is what the caller sees afterwards. A member is
 * allocated only when the field is null, so loading into the same body again reuses the object
 * already there. The nested result code is returned unchanged, and a member created before a
 * failed load stays attached to the body.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /*客户端请求铜像许愿*/
        private static TdrError.ErrorType load_stCSReqStatuaryWish(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Lazy creation: on a fresh body stCSReqStatuaryWish is null, so a new
            // CSReqStatuaryWish is made. On a second call with the same body this step is skipped
            // and load writes into the existing object.
            if (null == obj.stCSReqStatuaryWish) {
                obj.stCSReqStatuaryWish = new CSReqStatuaryWish(); 
            }
            // srcBuf goes on by ref, so whatever the member's load consumes from the buffer is
            // reflected for the caller. cutVer is forwarded as is, so the member reads with the
            // same version limit as the body.
            ret = obj.stCSReqStatuaryWish.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*铜像许愿结果*/
        private static TdrError.ErrorType load_stCSResStatuaryWish(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The field is set before load runs. If load fails, the body still holds this
            // CSResStatuaryWish, and nothing here clears or resets it.
            if (null == obj.stCSResStatuaryWish) {
                obj.stCSResStatuaryWish = new CSResStatuaryWish(); 
            }
            // The error code from CSResStatuaryWish.load becomes this method's result, with no
            // mapping or wrapping.
            ret = obj.stCSResStatuaryWish.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端铜像许愿消耗的钱*/
        private static TdrError.ErrorType load_stCSNoitfyStatuaryWishConsumeMoney(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Allocates only when the field is null. An instance left from an earlier load of this
            // body is reused, not replaced.
            if (null == obj.stCSNoitfyStatuaryWishConsumeMoney) {
                obj.stCSNoitfyStatuaryWishConsumeMoney = new CSNoitfyStatuaryWishConsumeMoney(); 
            }
            // Same buffer and version as the caller received. This method adds no bounds or
            // version checks of its own.
            ret = obj.stCSNoitfyStatuaryWishConsumeMoney.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端铜像今日剩余可膜拜次数*/
        private static TdrError.ErrorType load_stCSNoitfyStatuaryCanBaiNum(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Creates CSNoitfyStatuaryCanBaiNum on first use only. After that, the same object is
            // refilled on each load into this body.
            if (null == obj.stCSNoitfyStatuaryCanBaiNum) {
                obj.stCSNoitfyStatuaryCanBaiNum = new CSNoitfyStatuaryCanBaiNum(); 
            }
            // Any non-success code from the member's load passes straight back to the caller. The
            // member stays assigned either way.
            ret = obj.stCSNoitfyStatuaryCanBaiNum.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*客户端请求获取世界争霸下注数据*/
        private static TdrError.ErrorType load_stCSReqWCKingStatuaryData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // If stCSReqWCKingStatuaryData already exists, it is kept, so a caller holding a
            // reference to it sees the newly loaded values.
            if (null == obj.stCSReqWCKingStatuaryData) {
                obj.stCSReqWCKingStatuaryData = new CSReqWCKingStatuaryData(); 
            }
            // Reading of this member is wholly delegated to CSReqWCKingStatuaryData.load. This
            // method only guarantees that the target object is not null.
            ret = obj.stCSReqWCKingStatuaryData.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*历史世界争霸最高排名的下注结果*/
        private static TdrError.ErrorType load_stCSResWCKingStatuaryData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Null check guards the allocation: a body reused for several messages creates
            // CSResWCKingStatuaryData at most once.
            if (null == obj.stCSResWCKingStatuaryData) {
                obj.stCSResWCKingStatuaryData = new CSResWCKingStatuaryData(); 
            }
            // The buffer reference is shared, so whatever the nested load changes in srcBuf is
            // visible to the caller after return.
            ret = obj.stCSResWCKingStatuaryData.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端世界争霸下注掉落物品结果*/
        private static TdrError.ErrorType load_stCSNotifyWCKingStatuaryDrop(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Example: the first load into a body creates CSNotifyWCKingStatuaryDrop. A later load
            // into that body skips this branch and overwrites the same instance through its load.
            if (null == obj.stCSNotifyWCKingStatuaryDrop) {
                obj.stCSNotifyWCKingStatuaryDrop = new CSNotifyWCKingStatuaryDrop(); 
            }
            ret = obj.stCSNotifyWCKingStatuaryDrop.load(ref srcBuf, cutVer);
            // Whether the result is success or error, the value returned is exactly what the
            // nested load gave. The early return and the final return yield the same code.
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端铜像经验重要物品信息*/
        private static TdrError.ErrorType load_stCSNoitfyStatuaryImportantItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Ensures stCSNoitfyStatuaryImportantItem is non-null before load is called on it.
            // Without this step, the first load into a fresh body would dereference null.
            if (null == obj.stCSNoitfyStatuaryImportantItem) {
                obj.stCSNoitfyStatuaryImportantItem = new CSNoitfyStatuaryImportantItem(); 
            }
            // cutVer is not inspected here. The member's load is what uses it.
            ret = obj.stCSNoitfyStatuaryImportantItem.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*请求点赞*/
        private static TdrError.ErrorType load_stCSReqDoPlayerLike(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Only a null field triggers construction. Existing CSReqDoPlayerLike data is left for
            // load to overwrite.
            if (null == obj.stCSReqDoPlayerLike) {
                obj.stCSReqDoPlayerLike = new CSReqDoPlayerLike(); 
            }
            // srcBuf by ref: the caller continues from whatever state this load leaves the buffer
            // in.
            ret = obj.stCSReqDoPlayerLike.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*客户端请求下注信息*/
        private static TdrError.ErrorType load_stCSReqBettingInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The new object is stored on the body before it is filled. A failed load therefore
            // still leaves a CSReqBettingInfo on the body.
            if (null == obj.stCSReqBettingInfo) {
                obj.stCSReqBettingInfo = new CSReqBettingInfo(); 
            }
            // Error codes from CSReqBettingInfo.load flow out unchanged. No partial result is
            // undone.
            ret = obj.stCSReqBettingInfo.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端所有下注结果*/
        private static TdrError.ErrorType load_stCSResBettingInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Lazy allocation of CSResBettingInfo. Repeated loads into one body keep a single
            // instance.
            if (null == obj.stCSResBettingInfo) {
                obj.stCSResBettingInfo = new CSResBettingInfo(); 
            }
            // Version and buffer go through without change, so this member is decoded under the
            // same cut version as its parent.
            ret = obj.stCSResBettingInfo.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*返回点赞结果*/
        private static TdrError.ErrorType load_stCSResDoPlayerLike(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Reuse rule: an existing stCSResDoPlayerLike is never replaced here, only refilled.
            if (null == obj.stCSResDoPlayerLike) {
                obj.stCSResDoPlayerLike = new CSResDoPlayerLike(); 
            }
            // The return value is the member's own load result. This method does no extra
            // validation of the decoded fields.
            ret = obj.stCSResDoPlayerLike.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*兵书学习请求*/
        private static TdrError.ErrorType load_stCSLearnBingShuReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Creates CSLearnBingShuReq only when missing, so the body ends up with exactly one
            // instance for this member.
            if (null == obj.stCSLearnBingShuReq) {
                obj.stCSLearnBingShuReq = new CSLearnBingShuReq(); 
            }
            // Reading position is shared with the caller through the ref parameter.
            ret = obj.stCSLearnBingShuReq.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*兵书学习返回消息*/
        private static TdrError.ErrorType load_stCSLearnBingShuRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // If the body was loaded before, the old CSLearnBingShuRes stays and is passed to load
            // again rather than a fresh object.
            if (null == obj.stCSLearnBingShuRes) {
                obj.stCSLearnBingShuRes = new CSLearnBingShuRes(); 
            }
            // A failing load leaves this member attached and returns the failure code as is.
            ret = obj.stCSLearnBingShuRes.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*查询兵书学习信息*/
        private static TdrError.ErrorType load_stCSQueryBingShuLearnInfoReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Null-guarded construction so that load always has a target object to fill.
            if (null == obj.stCSQueryBingShuLearnInfoReq) {
                obj.stCSQueryBingShuLearnInfoReq = new CSQueryBingShuLearnInfoReq(); 
            }
            // cutVer goes down unchanged into CSQueryBingShuLearnInfoReq.load.
            ret = obj.stCSQueryBingShuLearnInfoReq.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*返回兵书学习信息*/
        private static TdrError.ErrorType load_stCSNotifyLearnBingShuList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // First use creates CSNotifyLearnBingShuList. Later loads into the same body reuse it.
            if (null == obj.stCSNotifyLearnBingShuList) {
                obj.stCSNotifyLearnBingShuList = new CSNotifyLearnBingShuList(); 
            }
            // Whatever this nested load consumes from srcBuf is seen by the caller because the
            // buffer is passed by ref.
            ret = obj.stCSNotifyLearnBingShuList.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端福利按钮红点提示*/
        private static TdrError.ErrorType load_stCSNotifyBenefitButtonRedHint(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The field is assigned before reading begins, so even an error leaves
            // stCSNotifyBenefitButtonRedHint non-null.
            if (null == obj.stCSNotifyBenefitButtonRedHint) {
                obj.stCSNotifyBenefitButtonRedHint = new CSNotifyBenefitButtonRedHint(); 
            }
            // Result of the nested load is the result of this method, code for code.
            ret = obj.stCSNotifyBenefitButtonRedHint.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端福利tab列表*/
        private static TdrError.ErrorType load_stCSNotifyBenefitTabList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Allocates CSNotifyBenefitTabList only when the field is null. Otherwise the existing
            // object is filled again.
            if (null == obj.stCSNotifyBenefitTabList) {
                obj.stCSNotifyBenefitTabList = new CSNotifyBenefitTabList(); 
            }
            // Buffer and cut version are passed through. This loader keeps no state of its own.
            ret = obj.stCSNotifyBenefitTabList.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*客户端请求打开福利界面*/
        private static TdrError.ErrorType load_stCSReqOpenBenefitPanel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Ensures a CSReqOpenBenefitPanel exists before delegating, so the call below never
            // runs on a null field.
            if (null == obj.stCSReqOpenBenefitPanel) {
                obj.stCSReqOpenBenefitPanel = new CSReqOpenBenefitPanel(); 
            }
            // The nested load sets the outcome. Any non-success code is returned to the caller
            // unchanged.
            ret = obj.stCSReqOpenBenefitPanel.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*返回打开福利界面结果*/
        private static TdrError.ErrorType load_stCSResOpenBenefitPanel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Example: loading two messages into one body in turn creates CSResOpenBenefitPanel
            // once and then reuses it.
            if (null == obj.stCSResOpenBenefitPanel) {
                obj.stCSResOpenBenefitPanel = new CSResOpenBenefitPanel(); 
            }
            // srcBuf is shared by ref, so the caller sees the buffer as this load leaves it.
            ret = obj.stCSResOpenBenefitPanel.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*请求获取福利信息*/
        private static TdrError.ErrorType load_stCSReqGetBenefitData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Null check keeps an existing CSReqGetBenefitData rather than discarding it.
            if (null == obj.stCSReqGetBenefitData) {
                obj.stCSReqGetBenefitData = new CSReqGetBenefitData(); 
            }
            // cutVer flows down so the nested reader applies the same version limit.
            ret = obj.stCSReqGetBenefitData.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*返回福利信息*/
        private static TdrError.ErrorType load_stCSResGetBenefitData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Construction happens only on a null field. The object then lives on the body across
            // later loads.
            if (null == obj.stCSResGetBenefitData) {
                obj.stCSResGetBenefitData = new CSResGetBenefitData(); 
            }
            // Failure here leaves the allocated member in place. Only the error code tells the
            // caller the data is not valid.
            ret = obj.stCSResGetBenefitData.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*客户端请求领取福利奖励*/
        private static TdrError.ErrorType load_stCSReqGetBenefitAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Lazy construction of CSReqGetBenefitAward before reading into it.
            if (null == obj.stCSReqGetBenefitAward) {
                obj.stCSReqGetBenefitAward = new CSReqGetBenefitAward(); 
            }
            // Returns exactly what CSReqGetBenefitAward.load reports.
            ret = obj.stCSReqGetBenefitAward.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*服务器回包返回福利领取结果*/
        private static TdrError.ErrorType load_stCSResGetBenefitAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A body that already carries stCSResGetBenefitAward keeps that object, and load
            // overwrites it in place.
            if (null == obj.stCSResGetBenefitAward) {
                obj.stCSResGetBenefitAward = new CSResGetBenefitAward(); 
            }
            // By-ref buffer means the caller sees the nested load's changes to srcBuf.
            ret = obj.stCSResGetBenefitAward.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*客户端请求提交问卷*/
        private static TdrError.ErrorType load_stCSReqGoSurvey(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Allocates CSReqGoSurvey the first time only.
            if (null == obj.stCSReqGoSurvey) {
                obj.stCSReqGoSurvey = new CSReqGoSurvey(); 
            }
            // Version and buffer pass straight through. All field decoding is in
            // CSReqGoSurvey.load.
            ret = obj.stCSReqGoSurvey.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*服务器回包返回问卷提交结果*/
        private static TdrError.ErrorType load_stCSResGoSurvey(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The member is attached to the body before it is read, so it stays even if reading
            // fails.
            if (null == obj.stCSResGoSurvey) {
                obj.stCSResGoSurvey = new CSResGoSurvey(); 
            }
            // The nested error code is returned as is. No field is reset on error.
            ret = obj.stCSResGoSurvey.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*客户端点击福利页签*/
        private static TdrError.ErrorType load_stCSReqClickBenefitTab(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Null-guarded: repeated loads reuse the same CSReqClickBenefitTab.
            if (null == obj.stCSReqClickBenefitTab) {
                obj.stCSReqClickBenefitTab = new CSReqClickBenefitTab(); 
            }
            // srcBuf is forwarded by ref, so the caller shares whatever state the nested load
            // leaves.
            ret = obj.stCSReqClickBenefitTab.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端正在进行中的奖励活动的额外信息*/
        private static TdrError.ErrorType load_stCSNotifyXsgiftExtraInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // First load into a body creates CSNotifyXsgiftExtraInfo. Later ones refill it.
            if (null == obj.stCSNotifyXsgiftExtraInfo) {
                obj.stCSNotifyXsgiftExtraInfo = new CSNotifyXsgiftExtraInfo(); 
            }
            // cutVer is handed on unchanged and is not checked here.
            ret = obj.stCSNotifyXsgiftExtraInfo.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*返回领取奖励结果*/
        private static TdrError.ErrorType load_stCSResGetXsgiftAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Existing CSResGetXsgiftAward instances are kept, so references taken earlier see the
            // new values.
            if (null == obj.stCSResGetXsgiftAward) {
                obj.stCSResGetXsgiftAward = new CSResGetXsgiftAward(); 
            }
            // Outcome of the member load is passed back directly.
            ret = obj.stCSResGetXsgiftAward.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端正在进行中的奖励活动列表*/
        private static TdrError.ErrorType load_stCSNotifyXsgiftTabList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Creates the member only if missing, ensuring load has a non-null target.
            if (null == obj.stCSNotifyXsgiftTabList) {
                obj.stCSNotifyXsgiftTabList = new CSNotifyXsgiftTabList(); 
            }
            // Shares the caller's buffer by ref. The caller sees the nested load's changes to
            // srcBuf.
            ret = obj.stCSNotifyXsgiftTabList.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端活动所有条目的数值*/
        private static TdrError.ErrorType load_stCSNotifyXsgiftAllEntry(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // One CSNotifyXsgiftAllEntry per body: it is created once and reused on each later
            // load.
            if (null == obj.stCSNotifyXsgiftAllEntry) {
                obj.stCSNotifyXsgiftAllEntry = new CSNotifyXsgiftAllEntry(); 
            }
            // An error from this load returns immediately with the member still attached.
            ret = obj.stCSNotifyXsgiftAllEntry.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端条目数值变化*/
        private static TdrError.ErrorType load_stCSNotifyXsgiftEntryChange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Lazy allocation, as for the other members, so a fresh body has no
            // stCSNotifyXsgiftEntryChange until a message of this kind is loaded.
            if (null == obj.stCSNotifyXsgiftEntryChange) {
                obj.stCSNotifyXsgiftEntryChange = new CSNotifyXsgiftEntryChange(); 
            }
            // Result code is the nested one, unchanged.
            ret = obj.stCSNotifyXsgiftEntryChange.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*客户端请求领取奖励*/
        private static TdrError.ErrorType load_stCSReqGetXsgiftAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Allocates CSReqGetXsgiftAward only on a null field.
            if (null == obj.stCSReqGetXsgiftAward) {
                obj.stCSReqGetXsgiftAward = new CSReqGetXsgiftAward(); 
            }
            // Buffer by ref and cut version as given: the nested reader sees exactly the caller's
            // inputs.
            ret = obj.stCSReqGetXsgiftAward.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端新手签到信息*/
        private static TdrError.ErrorType load_stCSNotifyBeginnerSigninInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Example: with stCSNotifyBeginnerSigninInfo null, a new object is made and then
            // filled. If it is already set, the existing one is filled.
            if (null == obj.stCSNotifyBeginnerSigninInfo) {
                obj.stCSNotifyBeginnerSigninInfo = new CSNotifyBeginnerSigninInfo(); 
            }
            // The return mirrors the nested load's code on both success and failure.
            ret = obj.stCSNotifyBeginnerSigninInfo.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*客户端请求领取奖励*/
        private static TdrError.ErrorType load_stCSReqBeginnerSigninAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The object is stored before loading, so a failed read still leaves it on the body.
            if (null == obj.stCSReqBeginnerSigninAward) {
                obj.stCSReqBeginnerSigninAward = new CSReqBeginnerSigninAward(); 
            }
            // cutVer forwarded unchanged to CSReqBeginnerSigninAward.load.
            ret = obj.stCSReqBeginnerSigninAward.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*服务器回包返回领取结果*/
        private static TdrError.ErrorType load_stCSResBeginnerSigninAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Creates CSResBeginnerSigninAward once per body. Later loads reuse it.
            if (null == obj.stCSResBeginnerSigninAward) {
                obj.stCSResBeginnerSigninAward = new CSResBeginnerSigninAward(); 
            }
            // The by-ref buffer lets the caller see the nested load's changes to srcBuf.
            ret = obj.stCSResBeginnerSigninAward.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端当前开启的运营活动控制信息*/
        private static TdrError.ErrorType load_stCSNotifyOperationActCtrlInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Null-guarded construction of CSNotifyOperationActCtrlInfo before reading.
            if (null == obj.stCSNotifyOperationActCtrlInfo) {
                obj.stCSNotifyOperationActCtrlInfo = new CSNotifyOperationActCtrlInfo(); 
            }
            // The member's load result is passed straight back with no extra checks.
            ret = obj.stCSNotifyOperationActCtrlInfo.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*客户端请求开启运营活动的简要信息*/
        private static TdrError.ErrorType load_stCSReqOperationActBriefInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Existing CSReqOperationActBriefInfo data is reused, not replaced, on a second load.
            if (null == obj.stCSReqOperationActBriefInfo) {
                obj.stCSReqOperationActBriefInfo = new CSReqOperationActBriefInfo(); 
            }
            // Buffer and version go down unchanged. Decoding detail stays in the member type.
            ret = obj.stCSReqOperationActBriefInfo.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*返回开启运营活动的简要信息*/
        private static TdrError.ErrorType load_stCSResOperationActBriefInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Lazy construction ensures the call below never dereferences a null field.
            if (null == obj.stCSResOperationActBriefInfo) {
                obj.stCSResOperationActBriefInfo = new CSResOperationActBriefInfo(); 
            }
            // Any error leaves stCSResOperationActBriefInfo attached and is returned unchanged.
            ret = obj.stCSResOperationActBriefInfo.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*客户端请求设置简单活动的属性*/
        private static TdrError.ErrorType load_stCSReqSetSimpleActAttr(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Creates CSReqSetSimpleActAttr only the first time this body loads that member.
            if (null == obj.stCSReqSetSimpleActAttr) {
                obj.stCSReqSetSimpleActAttr = new CSReqSetSimpleActAttr(); 
            }
            // srcBuf by ref: the caller sees whatever the nested load does to the buffer.
            ret = obj.stCSReqSetSimpleActAttr.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*同步简单活动属性*/
        private static TdrError.ErrorType load_stCSNotifySimpleActAttr(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // If a CSNotifySimpleActAttr is already present, it is kept and refilled by load.
            if (null == obj.stCSNotifySimpleActAttr) {
                obj.stCSNotifySimpleActAttr = new CSNotifySimpleActAttr(); 
            }
            // Returns the nested load's code as this method's result.
            ret = obj.stCSNotifySimpleActAttr.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端打开新手签到界面*/
        private static TdrError.ErrorType load_stCSNotifyShowBeginnerSignPage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The member is allocated only when null, then loaded in place.
            if (null == obj.stCSNotifyShowBeginnerSignPage) {
                obj.stCSNotifyShowBeginnerSignPage = new CSNotifyShowBeginnerSignPage(); 
            }
            // cutVer passes through, so this member is decoded under the same version limit as the
            // body.
            ret = obj.stCSNotifyShowBeginnerSignPage.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*客户端请求打开运营活动首领页面*/
        private static TdrError.ErrorType load_stCSReqOpenOperationBossActTag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Keeps one CSReqOpenOperationBossActTag per body across loads.
            if (null == obj.stCSReqOpenOperationBossActTag) {
                obj.stCSReqOpenOperationBossActTag = new CSReqOpenOperationBossActTag(); 
            }
            // The error code from the member load is the only failure signal. Nothing is rolled
            // back.
            ret = obj.stCSReqOpenOperationBossActTag.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*返回运营活动首领页面信息*/
        private static TdrError.ErrorType load_stCSResOpenOperationBossActTag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Assigned before loading, so stCSResOpenOperationBossActTag is non-null after this
            // method even on error.
            if (null == obj.stCSResOpenOperationBossActTag) {
                obj.stCSResOpenOperationBossActTag = new CSResOpenOperationBossActTag(); 
            }
            // Buffer shared by ref with the caller.
            ret = obj.stCSResOpenOperationBossActTag.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*客户端请求喂养运营活动首领*/
        private static TdrError.ErrorType load_stCSReqFeedOperationBoss(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Lazy creation of CSReqFeedOperationBoss on first use.
            if (null == obj.stCSReqFeedOperationBoss) {
                obj.stCSReqFeedOperationBoss = new CSReqFeedOperationBoss(); 
            }
            // Version and buffer are forwarded as received.
            ret = obj.stCSReqFeedOperationBoss.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*返回喂养运营活动首领结果*/
        private static TdrError.ErrorType load_stCSResFeedOperationBoss(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // An existing CSResFeedOperationBoss is reused. Only a null field causes construction.
            if (null == obj.stCSResFeedOperationBoss) {
                obj.stCSResFeedOperationBoss = new CSResFeedOperationBoss(); 
            }
            // Returns the nested result exactly.
            ret = obj.stCSResFeedOperationBoss.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端回流活动信息*/
        private static TdrError.ErrorType load_stCSNotifyBackflowActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Creates CSNotifyBackflowActInfo if missing, so load has a target.
            if (null == obj.stCSNotifyBackflowActInfo) {
                obj.stCSNotifyBackflowActInfo = new CSNotifyBackflowActInfo(); 
            }
            // srcBuf passes by ref, so the caller sees the changes this load makes to it.
            ret = obj.stCSNotifyBackflowActInfo.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*同步玩家回流活动的状态*/
        private static TdrError.ErrorType load_stCSNotifyBackflowActUpdateStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // One instance per body: a second load refills the same
            // CSNotifyBackflowActUpdateStatus.
            if (null == obj.stCSNotifyBackflowActUpdateStatus) {
                obj.stCSNotifyBackflowActUpdateStatus = new CSNotifyBackflowActUpdateStatus(); 
            }
            // The nested load's failure code propagates as is, with the member left attached.
            ret = obj.stCSNotifyBackflowActUpdateStatus.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*客户端通知服务器领取回流活动奖励*/
        private static TdrError.ErrorType load_stCSReqBackflowLevelAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Null-guarded construction of CSReqBackflowLevelAct.
            if (null == obj.stCSReqBackflowLevelAct) {
                obj.stCSReqBackflowLevelAct = new CSReqBackflowLevelAct(); 
            }
            // cutVer is passed unchanged and is not checked here.
            ret = obj.stCSReqBackflowLevelAct.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*通知客户端七天乐奖励领取信息*/
        private static TdrError.ErrorType load_stCSNotifyQiTianLeAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Allocates CSNotifyQiTianLeAward only when the field is null.
            if (null == obj.stCSNotifyQiTianLeAward) {
                obj.stCSNotifyQiTianLeAward = new CSNotifyQiTianLeAward(); 
            }
            // Buffer by ref: the caller sees the nested load's changes to srcBuf.
            ret = obj.stCSNotifyQiTianLeAward.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*请求七天乐活动的信息*/
        private static TdrError.ErrorType load_stCSReqGetQiTianLeActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Existing CSReqGetQiTianLeActInfo is kept and refilled rather than recreated.
            if (null == obj.stCSReqGetQiTianLeActInfo) {
                obj.stCSReqGetQiTianLeActInfo = new CSReqGetQiTianLeActInfo(); 
            }
            // Result of the member load is returned unchanged.
            ret = obj.stCSReqGetQiTianLeActInfo.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*服务器回包活动信息结果*/
        private static TdrError.ErrorType load_stCSRspGetQiTianLeActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Lazy construction so that load below always runs on a non-null object.
            if (null == obj.stCSRspGetQiTianLeActInfo) {
                obj.stCSRspGetQiTianLeActInfo = new CSRspGetQiTianLeActInfo(); 
            }
            // Buffer and version go straight to CSRspGetQiTianLeActInfo.load.
            ret = obj.stCSRspGetQiTianLeActInfo.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*七天乐领取奖励*/
        private static TdrError.ErrorType load_stCSReqGetQiTianLeAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Creates CSReqGetQiTianLeAward on first use. Later loads into this body reuse it.
            if (null == obj.stCSReqGetQiTianLeAward) {
                obj.stCSReqGetQiTianLeAward = new CSReqGetQiTianLeAward(); 
            }
            // Any error is passed back with the member still on the body.
            ret = obj.stCSReqGetQiTianLeAward.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*服务器回包领取结果*/
        private static TdrError.ErrorType load_stCSRspGetQiTianLeAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The member is stored before load, so even a failed read leaves
            // stCSRspGetQiTianLeAward set.
            if (null == obj.stCSRspGetQiTianLeAward) {
                obj.stCSRspGetQiTianLeAward = new CSRspGetQiTianLeAward(); 
            }
            // srcBuf by ref and cutVer as given, so the nested reader works on the caller's
            // buffer.
            ret = obj.stCSRspGetQiTianLeAward.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*七天乐领取终极奖励*/
        private static TdrError.ErrorType load_stCSReqGetQiTianLeFinalAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Null-guarded: one CSReqGetQiTianLeFinalAward per body.
            if (null == obj.stCSReqGetQiTianLeFinalAward) {
                obj.stCSReqGetQiTianLeFinalAward = new CSReqGetQiTianLeFinalAward(); 
            }
            // Returns whatever the nested load reports.
            ret = obj.stCSReqGetQiTianLeFinalAward.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
        /*服务器回包七天乐领取终极奖励结果*/
        private static TdrError.ErrorType load_stCSRspGetQiTianLeFinalAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The final loader follows the same pattern: allocate if null, reuse otherwise.
            if (null == obj.stCSRspGetQiTianLeFinalAward) {
                obj.stCSRspGetQiTianLeFinalAward = new CSRspGetQiTianLeFinalAward(); 
            }
            // The nested load's result, success or error, is this method's return value. The
            // buffer state it leaves is shared with the caller through ref.
            ret = obj.stCSRspGetQiTianLeFinalAward.load(ref srcBuf, cutVer);
            if ((int)TdrError.ErrorType.TDR_NO_ERROR != ret) {
                return ret;		
            }
            return ret;
        }	
    }
}
