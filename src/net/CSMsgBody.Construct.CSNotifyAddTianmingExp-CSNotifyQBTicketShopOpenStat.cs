/*
 * Builds the message-body members of CSMsgBody on demand, one private static helper per member,
 * covering a run of notify, request and response structures. Each helper takes the CSMsgBody to
 * fill and allocates its member with the parameterless constructor only when the field is null. It
 * then calls that member's construct method and returns the resulting TdrError code unchanged. The
 * helpers share no state beyond the object passed in, and each one touches only its own field, so
 * they can run in any order and be called repeatedly. A repeat call reuses the existing instance
 * rather than replacing it.
 */
namespace net
{
public partial class CSMsgBody 
{
    /// <summary>
    /// Ensures obj.stCSNotifyAddTianmingExp is set and runs its construct. For example, on a fresh
    /// CSMsgBody whose field is null, the call creates a new CSNotifyAddTianmingExp and returns
    /// TDR_NO_ERROR if that object's construct succeeds. A second call keeps the same object.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyAddTianmingExp(CSMsgBody obj)
    {
        // The construct call below overwrites ret before any return, so this starting value never
        // reaches the caller.
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // The member is created only when the field is null. An attached instance is therefore
        // kept, and any references held elsewhere to it stay valid after the call.
        if(obj.stCSNotifyAddTianmingExp == null)
        {
            obj.stCSNotifyAddTianmingExp = new CSNotifyAddTianmingExp();
        }
        // The new object is already stored in the field when construct runs, so construct acts on
        // the stored instance and not on a temporary.
        ret = obj.stCSNotifyAddTianmingExp.construct();
        // A failing code is passed up as it is. Nothing is cleared or rolled back, so obj keeps
        // the newly created member even on error.
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Lazy create-then-construct step for stCSNotifyStatuaryRoleDataInfo. It reads and writes no
    /// other field of obj, so the neighbouring statuary members are unaffected.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyStatuaryRoleDataInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyStatuaryRoleDataInfo == null)
        {
            obj.stCSNotifyStatuaryRoleDataInfo = new CSNotifyStatuaryRoleDataInfo();
        }
        ret = obj.stCSNotifyStatuaryRoleDataInfo.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Request side of the StatuaryCanBai pair. It fills only stCSReqStatuaryCanBai; the response
    /// member needs its own call to construct_stCSResStatuaryCanBai.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqStatuaryCanBai(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqStatuaryCanBai == null)
        {
            obj.stCSReqStatuaryCanBai = new CSReqStatuaryCanBai();
        }
        ret = obj.stCSReqStatuaryCanBai.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Response side of the StatuaryCanBai pair. It does not depend on the request helper having
    /// run first.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResStatuaryCanBai(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSResStatuaryCanBai == null)
        {
            obj.stCSResStatuaryCanBai = new CSResStatuaryCanBai();
        }
        ret = obj.stCSResStatuaryCanBai.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSReqStatuaryWish. If the field already holds an object, no allocation happens and
    /// only construct is repeated.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqStatuaryWish(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqStatuaryWish == null)
        {
            obj.stCSReqStatuaryWish = new CSReqStatuaryWish();
        }
        ret = obj.stCSReqStatuaryWish.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSResStatuaryWish. Because the method is private and static and takes the body as a
    /// parameter, only CSMsgBody's own code can call it, and it must be handed the instance to
    /// fill.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResStatuaryWish(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSResStatuaryWish == null)
        {
            obj.stCSResStatuaryWish = new CSResStatuaryWish();
        }
        ret = obj.stCSResStatuaryWish.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Creates stCSNoitfyStatuaryWishConsumeMoney on demand and returns its construct result. The
    /// field name and the type name must both match the declared member for this to compile.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNoitfyStatuaryWishConsumeMoney(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNoitfyStatuaryWishConsumeMoney == null)
        {
            obj.stCSNoitfyStatuaryWishConsumeMoney = new CSNoitfyStatuaryWishConsumeMoney();
        }
        ret = obj.stCSNoitfyStatuaryWishConsumeMoney.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Two calls in a row allocate only once. The first call creates stCSNoitfyStatuaryCanBaiNum;
    /// the second finds it non-null and only repeats construct.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNoitfyStatuaryCanBaiNum(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNoitfyStatuaryCanBaiNum == null)
        {
            obj.stCSNoitfyStatuaryCanBaiNum = new CSNoitfyStatuaryCanBaiNum();
        }
        ret = obj.stCSNoitfyStatuaryCanBaiNum.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Prepares stCSReqWCKingStatuaryData. A null obj throws NullReferenceException at the first
    /// field read, before anything is created.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqWCKingStatuaryData(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqWCKingStatuaryData == null)
        {
            obj.stCSReqWCKingStatuaryData = new CSReqWCKingStatuaryData();
        }
        ret = obj.stCSReqWCKingStatuaryData.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Response counterpart of the WCKingStatuaryData request helper. It touches only
    /// stCSResWCKingStatuaryData, so the two can be called in either order.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResWCKingStatuaryData(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSResWCKingStatuaryData == null)
        {
            obj.stCSResWCKingStatuaryData = new CSResWCKingStatuaryData();
        }
        ret = obj.stCSResWCKingStatuaryData.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Ensures stCSNotifyWCKingStatuaryDrop exists and reruns its construct. An exception thrown by
    /// the constructor or by construct is not caught here and reaches the caller.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyWCKingStatuaryDrop(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyWCKingStatuaryDrop == null)
        {
            obj.stCSNotifyWCKingStatuaryDrop = new CSNotifyWCKingStatuaryDrop();
        }
        ret = obj.stCSNotifyWCKingStatuaryDrop.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Allocates stCSNoitfyStatuaryImportantItem only when it is missing, constructs it, and hands
    /// back the member's TdrError code.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNoitfyStatuaryImportantItem(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNoitfyStatuaryImportantItem == null)
        {
            obj.stCSNoitfyStatuaryImportantItem = new CSNoitfyStatuaryImportantItem();
        }
        ret = obj.stCSNoitfyStatuaryImportantItem.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills the request member stCSReqDoPlayerLike. Its response partner,
    /// construct_stCSResDoPlayerLike, comes after the betting pair and is independent of it.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqDoPlayerLike(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqDoPlayerLike == null)
        {
            obj.stCSReqDoPlayerLike = new CSReqDoPlayerLike();
        }
        ret = obj.stCSReqDoPlayerLike.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Lazily builds stCSReqBettingInfo. Because the result is returned as a code rather than
    /// thrown, a caller can compare it with TDR_NO_ERROR to decide whether the member is usable.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqBettingInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqBettingInfo == null)
        {
            obj.stCSReqBettingInfo = new CSReqBettingInfo();
        }
        ret = obj.stCSReqBettingInfo.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSResBettingInfo. The member's own construct determines both the returned code and
    /// the member's resulting contents.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResBettingInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSResBettingInfo == null)
        {
            obj.stCSResBettingInfo = new CSResBettingInfo();
        }
        ret = obj.stCSResBettingInfo.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Response partner of construct_stCSReqDoPlayerLike. It creates stCSResDoPlayerLike if null
    /// and returns whatever that object's construct reports.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResDoPlayerLike(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSResDoPlayerLike == null)
        {
            obj.stCSResDoPlayerLike = new CSResDoPlayerLike();
        }
        ret = obj.stCSResDoPlayerLike.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// These names put Req at the end instead of the front, but the steps are the same: create
    /// stCSLearnBingShuReq if null, construct it, and return the code.
    /// </summary>
    private static TdrError.ErrorType construct_stCSLearnBingShuReq(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSLearnBingShuReq == null)
        {
            obj.stCSLearnBingShuReq = new CSLearnBingShuReq();
        }
        ret = obj.stCSLearnBingShuReq.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSLearnBingShuRes. A non-null existing value is kept, so construct runs on the
    /// object already attached to obj.
    /// </summary>
    private static TdrError.ErrorType construct_stCSLearnBingShuRes(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSLearnBingShuRes == null)
        {
            obj.stCSLearnBingShuRes = new CSLearnBingShuRes();
        }
        ret = obj.stCSLearnBingShuRes.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Prepares stCSQueryBingShuLearnInfoReq. The helper checks nothing beyond null before calling
    /// construct.
    /// </summary>
    private static TdrError.ErrorType construct_stCSQueryBingShuLearnInfoReq(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSQueryBingShuLearnInfoReq == null)
        {
            obj.stCSQueryBingShuLearnInfoReq = new CSQueryBingShuLearnInfoReq();
        }
        ret = obj.stCSQueryBingShuLearnInfoReq.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Creates stCSNotifyLearnBingShuList if needed. Any list contents come from that member's
    /// construct; this helper sizes and fills nothing itself.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyLearnBingShuList(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyLearnBingShuList == null)
        {
            obj.stCSNotifyLearnBingShuList = new CSNotifyLearnBingShuList();
        }
        ret = obj.stCSNotifyLearnBingShuList.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSNotifyBenefitButtonRedHint and returns its construct code. On TDR_NO_ERROR, the
    /// field is guaranteed to be non-null afterwards.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyBenefitButtonRedHint(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyBenefitButtonRedHint == null)
        {
            obj.stCSNotifyBenefitButtonRedHint = new CSNotifyBenefitButtonRedHint();
        }
        ret = obj.stCSNotifyBenefitButtonRedHint.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSNotifyBenefitTabList. Whether the call succeeds or fails, the field is non-null
    /// afterwards unless the constructor itself throws.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyBenefitTabList(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyBenefitTabList == null)
        {
            obj.stCSNotifyBenefitTabList = new CSNotifyBenefitTabList();
        }
        ret = obj.stCSNotifyBenefitTabList.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Request half of the OpenBenefitPanel pair. It sets only stCSReqOpenBenefitPanel.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqOpenBenefitPanel(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqOpenBenefitPanel == null)
        {
            obj.stCSReqOpenBenefitPanel = new CSReqOpenBenefitPanel();
        }
        ret = obj.stCSReqOpenBenefitPanel.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Response half of the OpenBenefitPanel pair. It sets only stCSResOpenBenefitPanel, leaving
    /// the request member as it was.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResOpenBenefitPanel(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSResOpenBenefitPanel == null)
        {
            obj.stCSResOpenBenefitPanel = new CSResOpenBenefitPanel();
        }
        ret = obj.stCSResOpenBenefitPanel.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSReqGetBenefitData. Calling it on a body that already has the member costs only the
    /// construct call, with no new allocation.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetBenefitData(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqGetBenefitData == null)
        {
            obj.stCSReqGetBenefitData = new CSReqGetBenefitData();
        }
        ret = obj.stCSReqGetBenefitData.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSResGetBenefitData with the same null-check, construct and return-code sequence.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResGetBenefitData(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSResGetBenefitData == null)
        {
            obj.stCSResGetBenefitData = new CSResGetBenefitData();
        }
        ret = obj.stCSResGetBenefitData.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Prepares stCSReqGetBenefitAward. The return value is the member's construct result with
    /// nothing added or translated.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetBenefitAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqGetBenefitAward == null)
        {
            obj.stCSReqGetBenefitAward = new CSReqGetBenefitAward();
        }
        ret = obj.stCSReqGetBenefitAward.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Prepares stCSResGetBenefitAward. A failure code from construct is returned as is, and the
    /// created member stays attached.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResGetBenefitAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSResGetBenefitAward == null)
        {
            obj.stCSResGetBenefitAward = new CSResGetBenefitAward();
        }
        ret = obj.stCSResGetBenefitAward.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSReqGoSurvey, creating it only when the field is null.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGoSurvey(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqGoSurvey == null)
        {
            obj.stCSReqGoSurvey = new CSReqGoSurvey();
        }
        ret = obj.stCSReqGoSurvey.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSResGoSurvey. Its request partner is handled by construct_stCSReqGoSurvey, and
    /// neither helper calls the other.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResGoSurvey(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSResGoSurvey == null)
        {
            obj.stCSResGoSurvey = new CSResGoSurvey();
        }
        ret = obj.stCSResGoSurvey.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Ensures stCSReqClickBenefitTab exists and constructs it. Unlike most of the Benefit requests
    /// here, it has no matching Res helper.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqClickBenefitTab(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqClickBenefitTab == null)
        {
            obj.stCSReqClickBenefitTab = new CSReqClickBenefitTab();
        }
        ret = obj.stCSReqClickBenefitTab.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Creates stCSNotifyXsgiftExtraInfo on demand and returns its construct code.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyXsgiftExtraInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyXsgiftExtraInfo == null)
        {
            obj.stCSNotifyXsgiftExtraInfo = new CSNotifyXsgiftExtraInfo();
        }
        ret = obj.stCSNotifyXsgiftExtraInfo.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSResGetXsgiftAward. It appears before its request partner,
    /// construct_stCSReqGetXsgiftAward; since neither depends on the other, the order makes no
    /// difference.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResGetXsgiftAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSResGetXsgiftAward == null)
        {
            obj.stCSResGetXsgiftAward = new CSResGetXsgiftAward();
        }
        ret = obj.stCSResGetXsgiftAward.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Ensures stCSNotifyXsgiftTabList is allocated and constructed. Any exception from either step
    /// is not caught here.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyXsgiftTabList(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyXsgiftTabList == null)
        {
            obj.stCSNotifyXsgiftTabList = new CSNotifyXsgiftTabList();
        }
        ret = obj.stCSNotifyXsgiftTabList.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSNotifyXsgiftAllEntry. An instance already present is reused rather than replaced
    /// with a new one.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyXsgiftAllEntry(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyXsgiftAllEntry == null)
        {
            obj.stCSNotifyXsgiftAllEntry = new CSNotifyXsgiftAllEntry();
        }
        ret = obj.stCSNotifyXsgiftAllEntry.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSNotifyXsgiftEntryChange. This member is created and constructed independently of
    /// the AllEntry member above, even though the names are related.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyXsgiftEntryChange(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyXsgiftEntryChange == null)
        {
            obj.stCSNotifyXsgiftEntryChange = new CSNotifyXsgiftEntryChange();
        }
        ret = obj.stCSNotifyXsgiftEntryChange.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Request partner of construct_stCSResGetXsgiftAward. It sets only stCSReqGetXsgiftAward.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetXsgiftAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqGetXsgiftAward == null)
        {
            obj.stCSReqGetXsgiftAward = new CSReqGetXsgiftAward();
        }
        ret = obj.stCSReqGetXsgiftAward.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Creates stCSNotifyBeginnerSigninInfo if it is null, then returns the code from its
    /// construct.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyBeginnerSigninInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyBeginnerSigninInfo == null)
        {
            obj.stCSNotifyBeginnerSigninInfo = new CSNotifyBeginnerSigninInfo();
        }
        ret = obj.stCSNotifyBeginnerSigninInfo.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Request half of the BeginnerSigninAward pair. It fills stCSReqBeginnerSigninAward only.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqBeginnerSigninAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqBeginnerSigninAward == null)
        {
            obj.stCSReqBeginnerSigninAward = new CSReqBeginnerSigninAward();
        }
        ret = obj.stCSReqBeginnerSigninAward.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Response half of the BeginnerSigninAward pair. Running it leaves the request member
    /// unchanged, whether that member is null or set.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResBeginnerSigninAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSResBeginnerSigninAward == null)
        {
            obj.stCSResBeginnerSigninAward = new CSResBeginnerSigninAward();
        }
        ret = obj.stCSResBeginnerSigninAward.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSNotifyOperationActCtrlInfo. The returned code comes entirely from that member's
    /// construct.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyOperationActCtrlInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyOperationActCtrlInfo == null)
        {
            obj.stCSNotifyOperationActCtrlInfo = new CSNotifyOperationActCtrlInfo();
        }
        ret = obj.stCSNotifyOperationActCtrlInfo.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Prepares stCSReqOperationActBriefInfo with lazy allocation. Repeat calls keep the same
    /// object.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqOperationActBriefInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqOperationActBriefInfo == null)
        {
            obj.stCSReqOperationActBriefInfo = new CSReqOperationActBriefInfo();
        }
        ret = obj.stCSReqOperationActBriefInfo.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Prepares stCSResOperationActBriefInfo. A null obj fails with NullReferenceException before
    /// any allocation.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResOperationActBriefInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSResOperationActBriefInfo == null)
        {
            obj.stCSResOperationActBriefInfo = new CSResOperationActBriefInfo();
        }
        ret = obj.stCSResOperationActBriefInfo.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSReqSetSimpleActAttr. The notify member of the same name stem is set up separately
    /// by construct_stCSNotifySimpleActAttr.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqSetSimpleActAttr(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqSetSimpleActAttr == null)
        {
            obj.stCSReqSetSimpleActAttr = new CSReqSetSimpleActAttr();
        }
        ret = obj.stCSReqSetSimpleActAttr.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSNotifySimpleActAttr, reusing any existing instance and rerunning its construct.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifySimpleActAttr(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifySimpleActAttr == null)
        {
            obj.stCSNotifySimpleActAttr = new CSNotifySimpleActAttr();
        }
        ret = obj.stCSNotifySimpleActAttr.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Creates stCSNotifyShowBeginnerSignPage on demand. This member is separate from the
    /// BeginnerSignin members above.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyShowBeginnerSignPage(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyShowBeginnerSignPage == null)
        {
            obj.stCSNotifyShowBeginnerSignPage = new CSNotifyShowBeginnerSignPage();
        }
        ret = obj.stCSNotifyShowBeginnerSignPage.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Request half of the OpenOperationBossActTag pair. It fills only
    /// stCSReqOpenOperationBossActTag.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqOpenOperationBossActTag(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqOpenOperationBossActTag == null)
        {
            obj.stCSReqOpenOperationBossActTag = new CSReqOpenOperationBossActTag();
        }
        ret = obj.stCSReqOpenOperationBossActTag.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Response half of the OpenOperationBossActTag pair. It is created and constructed without
    /// reference to the request member.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResOpenOperationBossActTag(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSResOpenOperationBossActTag == null)
        {
            obj.stCSResOpenOperationBossActTag = new CSResOpenOperationBossActTag();
        }
        ret = obj.stCSResOpenOperationBossActTag.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSReqFeedOperationBoss and returns its construct code unchanged.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqFeedOperationBoss(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqFeedOperationBoss == null)
        {
            obj.stCSReqFeedOperationBoss = new CSReqFeedOperationBoss();
        }
        ret = obj.stCSReqFeedOperationBoss.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSResFeedOperationBoss. If its construct fails, the caller gets that code while the
    /// member stays assigned.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResFeedOperationBoss(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSResFeedOperationBoss == null)
        {
            obj.stCSResFeedOperationBoss = new CSResFeedOperationBoss();
        }
        ret = obj.stCSResFeedOperationBoss.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Ensures stCSNotifyBackflowActInfo exists, then constructs it.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyBackflowActInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyBackflowActInfo == null)
        {
            obj.stCSNotifyBackflowActInfo = new CSNotifyBackflowActInfo();
        }
        ret = obj.stCSNotifyBackflowActInfo.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSNotifyBackflowActUpdateStatus. It is an independent field from BackflowActInfo, so
    /// neither helper needs the other to run first.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyBackflowActUpdateStatus(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyBackflowActUpdateStatus == null)
        {
            obj.stCSNotifyBackflowActUpdateStatus = new CSNotifyBackflowActUpdateStatus();
        }
        ret = obj.stCSNotifyBackflowActUpdateStatus.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Prepares stCSReqBackflowLevelAct. No response helper for it appears among these methods.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqBackflowLevelAct(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqBackflowLevelAct == null)
        {
            obj.stCSReqBackflowLevelAct = new CSReqBackflowLevelAct();
        }
        ret = obj.stCSReqBackflowLevelAct.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Creates stCSNotifyQiTianLeAward when it is null, then returns its construct result.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyQiTianLeAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyQiTianLeAward == null)
        {
            obj.stCSNotifyQiTianLeAward = new CSNotifyQiTianLeAward();
        }
        ret = obj.stCSNotifyQiTianLeAward.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Request half of the QiTianLe act-info pair. Its partner uses the Rsp prefix rather than Res,
    /// so the partner's helper is construct_stCSRspGetQiTianLeActInfo.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetQiTianLeActInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqGetQiTianLeActInfo == null)
        {
            obj.stCSReqGetQiTianLeActInfo = new CSReqGetQiTianLeActInfo();
        }
        ret = obj.stCSReqGetQiTianLeActInfo.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSRspGetQiTianLeActInfo. It follows the same create-if-null and construct steps as
    /// the Res-prefixed helpers.
    /// </summary>
    private static TdrError.ErrorType construct_stCSRspGetQiTianLeActInfo(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSRspGetQiTianLeActInfo == null)
        {
            obj.stCSRspGetQiTianLeActInfo = new CSRspGetQiTianLeActInfo();
        }
        ret = obj.stCSRspGetQiTianLeActInfo.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSReqGetQiTianLeAward. It is distinct from the notify member
    /// stCSNotifyQiTianLeAward, which has its own helper.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetQiTianLeAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqGetQiTianLeAward == null)
        {
            obj.stCSReqGetQiTianLeAward = new CSReqGetQiTianLeAward();
        }
        ret = obj.stCSReqGetQiTianLeAward.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSRspGetQiTianLeAward, reusing an existing instance when the field is already set.
    /// </summary>
    private static TdrError.ErrorType construct_stCSRspGetQiTianLeAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSRspGetQiTianLeAward == null)
        {
            obj.stCSRspGetQiTianLeAward = new CSRspGetQiTianLeAward();
        }
        ret = obj.stCSRspGetQiTianLeAward.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Request half of the QiTianLe final-award pair. It sets only stCSReqGetQiTianLeFinalAward.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetQiTianLeFinalAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqGetQiTianLeFinalAward == null)
        {
            obj.stCSReqGetQiTianLeFinalAward = new CSReqGetQiTianLeFinalAward();
        }
        ret = obj.stCSReqGetQiTianLeFinalAward.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Response half of the QiTianLe final-award pair. The returned code is whatever
    /// stCSRspGetQiTianLeFinalAward.construct reports.
    /// </summary>
    private static TdrError.ErrorType construct_stCSRspGetQiTianLeFinalAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSRspGetQiTianLeFinalAward == null)
        {
            obj.stCSRspGetQiTianLeFinalAward = new CSRspGetQiTianLeFinalAward();
        }
        ret = obj.stCSRspGetQiTianLeFinalAward.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Prepares stCSReqOpenCashAwardPanel. Allocation happens only when the field is null.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqOpenCashAwardPanel(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqOpenCashAwardPanel == null)
        {
            obj.stCSReqOpenCashAwardPanel = new CSReqOpenCashAwardPanel();
        }
        ret = obj.stCSReqOpenCashAwardPanel.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Prepares stCSRspOpenCashAwardPanel. It is independent of the request helper, so the two may
    /// be called in either order.
    /// </summary>
    private static TdrError.ErrorType construct_stCSRspOpenCashAwardPanel(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSRspOpenCashAwardPanel == null)
        {
            obj.stCSRspOpenCashAwardPanel = new CSRspOpenCashAwardPanel();
        }
        ret = obj.stCSRspOpenCashAwardPanel.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSReqGetCashAward. This member is separate from the panel members above and is not
    /// touched by their helpers.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetCashAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSReqGetCashAward == null)
        {
            obj.stCSReqGetCashAward = new CSReqGetCashAward();
        }
        ret = obj.stCSReqGetCashAward.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Fills stCSRspGetCashAward. A failure code is returned without clearing the newly created
    /// member.
    /// </summary>
    private static TdrError.ErrorType construct_stCSRspGetCashAward(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSRspGetCashAward == null)
        {
            obj.stCSRspGetCashAward = new CSRspGetCashAward();
        }
        ret = obj.stCSRspGetCashAward.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
    /// <summary>
    /// Creates stCSNotifyQBTicketShopOpenStat if it is missing, runs its construct, and returns
    /// that code. For example, when construct returns TDR_NO_ERROR, the field is non-null and the
    /// caller sees TDR_NO_ERROR.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyQBTicketShopOpenStat(CSMsgBody obj)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if(obj.stCSNotifyQBTicketShopOpenStat == null)
        {
            obj.stCSNotifyQBTicketShopOpenStat = new CSNotifyQBTicketShopOpenStat();
        }
        ret = obj.stCSNotifyQBTicketShopOpenStat.construct();
        if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
            return ret;

        return ret;
    }
 }

}
