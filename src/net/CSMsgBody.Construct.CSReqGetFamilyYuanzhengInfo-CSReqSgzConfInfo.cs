/*
 * Prepares individual message members of CSMsgBody for use, with one method per member. Each
 * static method receives the body and allocates the member's object only while that field is still
 * null. It then calls construct() on the member and hands back that call's TdrError.ErrorType
 * unchanged. A member that is already present is kept and constructed again in place rather than
 * replaced. The methods share no state beyond the fields of the body they are given, and each one
 * touches only its own field, so the order of calls between methods does not matter.
 */
namespace net 
{

public partial class CSMsgBody
{
    /// <summary>
    /// With obj.stCSReqGetFamilyYuanzhengInfo null, the first call stores a new
    /// CSReqGetFamilyYuanzhengInfo and returns what its construct() reports. A second call skips
    /// allocation and runs construct() again on that same stored object.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetFamilyYuanzhengInfo(CSMsgBody obj)
    {
        // The null test makes allocation lazy. Without it, every call would replace the stored
        // request with a fresh object, and anything already placed in it would be lost.
        if (obj.stCSReqGetFamilyYuanzhengInfo == null)
        {
            obj.stCSReqGetFamilyYuanzhengInfo = new CSReqGetFamilyYuanzhengInfo();
        }
        // The result is passed straight through, so a failure code from construct() reaches the
        // caller of this method as it is, with no wrapping or logging here.
        return obj.stCSReqGetFamilyYuanzhengInfo.construct();
    }

    /// <summary>
    /// Follows the request method above but for the response member. The two fields are
    /// independent, so preparing one leaves the other null if it was null.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResGetFamilyYuanzhengInfo(CSMsgBody obj)
    {
        if (obj.stCSResGetFamilyYuanzhengInfo == null)
        {
            obj.stCSResGetFamilyYuanzhengInfo = new CSResGetFamilyYuanzhengInfo();
        }
        return obj.stCSResGetFamilyYuanzhengInfo.construct();
    }

    /// <summary>
    /// obj is dereferenced before any check, so passing a null body raises NullReferenceException
    /// instead of returning an error code.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetFamilyYuanzhengTime(CSMsgBody obj)
    {
        if (obj.stCSReqGetFamilyYuanzhengTime == null)
        {
            obj.stCSReqGetFamilyYuanzhengTime = new CSReqGetFamilyYuanzhengTime();
        }
        return obj.stCSReqGetFamilyYuanzhengTime.construct();
    }

    /// <summary>
    /// Only stCSResGetFamilyYuanzhengTime is read or written here, and every other member of the
    /// body keeps the value it had.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResGetFamilyYuanzhengTime(CSMsgBody obj)
    {
        if (obj.stCSResGetFamilyYuanzhengTime == null)
        {
            obj.stCSResGetFamilyYuanzhengTime = new CSResGetFamilyYuanzhengTime();
        }
        return obj.stCSResGetFamilyYuanzhengTime.construct();
    }

    /// <summary>
    /// Being private and static, this is reachable only from code inside the CSMsgBody partial
    /// class, and that code must pass the body instance explicitly.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqApplyFamilyYuanzheng(CSMsgBody obj)
    {
        if (obj.stCSReqApplyFamilyYuanzheng == null)
        {
            // The field is assigned before construct() runs. So even when construct() returns an
            // error, obj.stCSReqApplyFamilyYuanzheng is no longer null after this call.
            obj.stCSReqApplyFamilyYuanzheng = new CSReqApplyFamilyYuanzheng();
        }
        return obj.stCSReqApplyFamilyYuanzheng.construct();
    }

    /// <summary>
    /// Calling this three times on one body allocates a single CSResApplyFamilyYuanzheng and runs
    /// its construct() three times.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResApplyFamilyYuanzheng(CSMsgBody obj)
    {
        if (obj.stCSResApplyFamilyYuanzheng == null)
        {
            obj.stCSResApplyFamilyYuanzheng = new CSResApplyFamilyYuanzheng();
        }
        return obj.stCSResApplyFamilyYuanzheng.construct();
    }

    /// <summary>
    /// A freshly allocated CSNotifyFamilyYuanZhengPersonalGoal goes through both its C# constructor
    /// and construct(). An existing one goes through construct() only.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyFamilyYuanZhengPersonalGoal(CSMsgBody obj)
    {
        if (obj.stCSNotifyFamilyYuanZhengPersonalGoal == null)
        {
            obj.stCSNotifyFamilyYuanZhengPersonalGoal = new CSNotifyFamilyYuanZhengPersonalGoal();
        }
        // construct() is called on the stored field rather than on a local temporary, so whatever
        // it sets up ends up in the body itself.
        return obj.stCSNotifyFamilyYuanZhengPersonalGoal.construct();
    }

    /// <summary>
    /// Same lazy pattern as for the personal goal member. Each of the two notifications lives in
    /// its own field and is prepared separately.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyFamilyYuanZhengFamilyGoal(CSMsgBody obj)
    {
        if (obj.stCSNotifyFamilyYuanZhengFamilyGoal == null)
        {
            obj.stCSNotifyFamilyYuanZhengFamilyGoal = new CSNotifyFamilyYuanZhengFamilyGoal();
        }
        return obj.stCSNotifyFamilyYuanZhengFamilyGoal.construct();
    }

    /// <summary>
    /// The return value tells the caller whether stCSNotifyFamilyYuanZhengEnd was constructed
    /// successfully. The field itself is non-null afterwards in either case.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyFamilyYuanZhengEnd(CSMsgBody obj)
    {
        if (obj.stCSNotifyFamilyYuanZhengEnd == null)
        {
            obj.stCSNotifyFamilyYuanZhengEnd = new CSNotifyFamilyYuanZhengEnd();
        }
        return obj.stCSNotifyFamilyYuanZhengEnd.construct();
    }

    /// <summary>
    /// Leaves stCSReqExitFamilyYuanZheng in place when it already exists, so a caller that filled
    /// it earlier gets the same object back after construct() runs.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqExitFamilyYuanZheng(CSMsgBody obj)
    {
        if (obj.stCSReqExitFamilyYuanZheng == null)
        {
            obj.stCSReqExitFamilyYuanZheng = new CSReqExitFamilyYuanZheng();
        }
        return obj.stCSReqExitFamilyYuanZheng.construct();
    }

    /// <summary>
    /// No check is made on which member the body currently carries. This method prepares
    /// stCSNotifyFamilyYuanZhengBattleState regardless of the other fields.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyFamilyYuanZhengBattleState(CSMsgBody obj)
    {
        if (obj.stCSNotifyFamilyYuanZhengBattleState == null)
        {
            obj.stCSNotifyFamilyYuanZhengBattleState = new CSNotifyFamilyYuanZhengBattleState();
        }
        return obj.stCSNotifyFamilyYuanZhengBattleState.construct();
    }

    /// <summary>
    /// Request half of the battle-entry pair. The response member has its own method below and is
    /// not allocated by this one.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqEnterFamilyYuanZhengBattle(CSMsgBody obj)
    {
        if (obj.stCSReqEnterFamilyYuanZhengBattle == null)
        {
            obj.stCSReqEnterFamilyYuanZhengBattle = new CSReqEnterFamilyYuanZhengBattle();
        }
        return obj.stCSReqEnterFamilyYuanZhengBattle.construct();
    }

    /// <summary>
    /// Response half of the battle-entry pair. Its allocation does not depend on whether the
    /// request member has been prepared.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResEnterFamilyYuanZhengBattle(CSMsgBody obj)
    {
        if (obj.stCSResEnterFamilyYuanZhengBattle == null)
        {
            obj.stCSResEnterFamilyYuanZhengBattle = new CSResEnterFamilyYuanZhengBattle();
        }
        return obj.stCSResEnterFamilyYuanZhengBattle.construct();
    }

    /// <summary>
    /// The buff request and the buff response below follow the same steps: allocate when null, then
    /// construct and return the code.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqBuyFamilyYuanZhengBuff(CSMsgBody obj)
    {
        if (obj.stCSReqBuyFamilyYuanZhengBuff == null)
        {
            obj.stCSReqBuyFamilyYuanZhengBuff = new CSReqBuyFamilyYuanZhengBuff();
        }
        return obj.stCSReqBuyFamilyYuanZhengBuff.construct();
    }

    /// <summary>
    /// If construct() fails here, the caller sees that error, but the allocated
    /// CSResBuyFamilyYuanZhengBuff still stays attached to the body.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResBuyFamilyYuanZhengBuff(CSMsgBody obj)
    {
        if (obj.stCSResBuyFamilyYuanZhengBuff == null)
        {
            obj.stCSResBuyFamilyYuanZhengBuff = new CSResBuyFamilyYuanZhengBuff();
        }
        return obj.stCSResBuyFamilyYuanZhengBuff.construct();
    }

    /// <summary>
    /// Affects only stCSReqGetBeautyDailyAward. Its placement between the expedition members has no
    /// effect on behaviour, because each method is self-contained.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGetBeautyDailyAward(CSMsgBody obj)
    {
        if (obj.stCSReqGetBeautyDailyAward == null)
        {
            obj.stCSReqGetBeautyDailyAward = new CSReqGetBeautyDailyAward();
        }
        return obj.stCSReqGetBeautyDailyAward.construct();
    }

    /// <summary>
    /// A repeated call finds stCSReqCommitYuanZhengGoalAward non-null and goes straight to
    /// construct(), so no second object is created.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqCommitYuanZhengGoalAward(CSMsgBody obj)
    {
        if (obj.stCSReqCommitYuanZhengGoalAward == null)
        {
            obj.stCSReqCommitYuanZhengGoalAward = new CSReqCommitYuanZhengGoalAward();
        }
        return obj.stCSReqCommitYuanZhengGoalAward.construct();
    }

    /// <summary>
    /// The attack-award and defence-award notifications are kept in separate fields, and each is
    /// prepared only by its own method.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyYuanzhengAttackAwardInfo(CSMsgBody obj)
    {
        if (obj.stCSNotifyYuanzhengAttackAwardInfo == null)
        {
            obj.stCSNotifyYuanzhengAttackAwardInfo = new CSNotifyYuanzhengAttackAwardInfo();
        }
        return obj.stCSNotifyYuanzhengAttackAwardInfo.construct();
    }

    /// <summary>
    /// Prepares only the defence member. Running it does not allocate or touch
    /// stCSNotifyYuanzhengAttackAwardInfo.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyYuanzhengDefenceAwardInfo(CSMsgBody obj)
    {
        if (obj.stCSNotifyYuanzhengDefenceAwardInfo == null)
        {
            obj.stCSNotifyYuanzhengDefenceAwardInfo = new CSNotifyYuanzhengDefenceAwardInfo();
        }
        return obj.stCSNotifyYuanzhengDefenceAwardInfo.construct();
    }

    /// <summary>
    /// The field and type are both named CSNotifyOpenFamilyYuanzhenTab, spelled as shown, so
    /// searches for the member must use that exact spelling.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyOpenFamilyYuanzhenTab(CSMsgBody obj)
    {
        if (obj.stCSNotifyOpenFamilyYuanzhenTab == null)
        {
            obj.stCSNotifyOpenFamilyYuanzhenTab = new CSNotifyOpenFamilyYuanzhenTab();
        }
        return obj.stCSNotifyOpenFamilyYuanzhenTab.construct();
    }

    /// <summary>
    /// Notification member for battle info. The request member of a similar name is handled by the
    /// next method and stays separate.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyFamilyYuanZhengBattleInfo(CSMsgBody obj)
    {
        if (obj.stCSNotifyFamilyYuanZhengBattleInfo == null)
        {
            obj.stCSNotifyFamilyYuanZhengBattleInfo = new CSNotifyFamilyYuanZhengBattleInfo();
        }
        return obj.stCSNotifyFamilyYuanZhengBattleInfo.construct();
    }

    /// <summary>
    /// Allocation is skipped when stCSReqFamilyYuanZhengBattleInfo is already set, so its object
    /// identity is stable across calls.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqFamilyYuanZhengBattleInfo(CSMsgBody obj)
    {
        if (obj.stCSReqFamilyYuanZhengBattleInfo == null)
        {
            obj.stCSReqFamilyYuanZhengBattleInfo = new CSReqFamilyYuanZhengBattleInfo();
        }
        return obj.stCSReqFamilyYuanZhengBattleInfo.construct();
    }

    /// <summary>
    /// Returns the construct() code of stCSNotifyProtectYuanZhengBoss as it is. Any non-success
    /// value is left for the caller to act on.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyProtectYuanZhengBoss(CSMsgBody obj)
    {
        if (obj.stCSNotifyProtectYuanZhengBoss == null)
        {
            obj.stCSNotifyProtectYuanZhengBoss = new CSNotifyProtectYuanZhengBoss();
        }
        return obj.stCSNotifyProtectYuanZhengBoss.construct();
    }

    /// <summary>
    /// The field stCSReqApplyGuandu holds a CSReqGuanduBattleApply, so the field name and the class
    /// name differ. Looking up one name will not find the other.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqApplyGuandu(CSMsgBody obj)
    {
        if (obj.stCSReqApplyGuandu == null)
        {
            // The concrete type created here is CSReqGuanduBattleApply, which is the type that
            // construct() is then called on.
            obj.stCSReqApplyGuandu = new CSReqGuanduBattleApply();
        }
        return obj.stCSReqApplyGuandu.construct();
    }

    /// <summary>
    /// Like the request above, stCSResApplyGuandu is filled with a differently named class,
    /// CSResGuanduBattleApply.
    /// </summary>
    private static TdrError.ErrorType construct_stCSResApplyGuandu(CSMsgBody obj)
    {
        if (obj.stCSResApplyGuandu == null)
        {
            obj.stCSResApplyGuandu = new CSResGuanduBattleApply();
        }
        return obj.stCSResApplyGuandu.construct();
    }

    /// <summary>
    /// Activity-time notification member, prepared with the same allocate-if-null step and
    /// pass-through result.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyGuanduActTime(CSMsgBody obj)
    {
        if (obj.stCSNotifyGuanduActTime == null)
        {
            obj.stCSNotifyGuanduActTime = new CSNotifyGuanduActTime();
        }
        return obj.stCSNotifyGuanduActTime.construct();
    }

    /// <summary>
    /// The request and notification for Guandu battle status use separate fields and separate
    /// methods, so each must be prepared on its own.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqGuanduBattleStatus(CSMsgBody obj)
    {
        if (obj.stCSReqGuanduBattleStatus == null)
        {
            obj.stCSReqGuanduBattleStatus = new CSReqGuanduBattleStatus();
        }
        return obj.stCSReqGuanduBattleStatus.construct();
    }

    /// <summary>
    /// Creates CSNotifyGuanduBattleStatus only on first use. Later calls reconstruct the existing
    /// instance.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyGuanduBattleStatus(CSMsgBody obj)
    {
        if (obj.stCSNotifyGuanduBattleStatus == null)
        {
            obj.stCSNotifyGuanduBattleStatus = new CSNotifyGuanduBattleStatus();
        }
        return obj.stCSNotifyGuanduBattleStatus.construct();
    }

    /// <summary>
    /// First of the BattleChaos members. Each of them keeps its own field and gets its own lazy
    /// allocation.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyBattleChaosState(CSMsgBody obj)
    {
        if (obj.stCSNotifyBattleChaosState == null)
        {
            obj.stCSNotifyBattleChaosState = new CSNotifyBattleChaosState();
        }
        return obj.stCSNotifyBattleChaosState.construct();
    }

    /// <summary>
    /// A body that already carries stCSReqEnterBattleChaos keeps that instance, and construct()
    /// runs on it again.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqEnterBattleChaos(CSMsgBody obj)
    {
        if (obj.stCSReqEnterBattleChaos == null)
        {
            obj.stCSReqEnterBattleChaos = new CSReqEnterBattleChaos();
        }
        return obj.stCSReqEnterBattleChaos.construct();
    }

    /// <summary>
    /// The member name stCSNotifyBattleChaoCountDown and its class use "Chao" rather than "Chaos",
    /// so it must be referred to exactly as written.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyBattleChaoCountDown(CSMsgBody obj)
    {
        if (obj.stCSNotifyBattleChaoCountDown == null)
        {
            obj.stCSNotifyBattleChaoCountDown = new CSNotifyBattleChaoCountDown();
        }
        return obj.stCSNotifyBattleChaoCountDown.construct();
    }

    /// <summary>
    /// Touches only the self-score member. The real-time rank and result members stay as they were.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyBattleChaosSelfScore(CSMsgBody obj)
    {
        if (obj.stCSNotifyBattleChaosSelfScore == null)
        {
            obj.stCSNotifyBattleChaosSelfScore = new CSNotifyBattleChaosSelfScore();
        }
        return obj.stCSNotifyBattleChaosSelfScore.construct();
    }

    /// <summary>
    /// For stCSNotifyBattleChaosRtScoreRank, one call on a fresh body performs one allocation and
    /// one construct(). A later call performs just the construct().
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyBattleChaosRtScoreRank(CSMsgBody obj)
    {
        if (obj.stCSNotifyBattleChaosRtScoreRank == null)
        {
            obj.stCSNotifyBattleChaosRtScoreRank = new CSNotifyBattleChaosRtScoreRank();
        }
        return obj.stCSNotifyBattleChaosRtScoreRank.construct();
    }

    /// <summary>
    /// The error code of the result notification's construct() is returned with no translation.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyBattleChaosResult(CSMsgBody obj)
    {
        if (obj.stCSNotifyBattleChaosResult == null)
        {
            obj.stCSNotifyBattleChaosResult = new CSNotifyBattleChaosResult();
        }
        return obj.stCSNotifyBattleChaosResult.construct();
    }

    /// <summary>
    /// Slot-info notification for the ride members. The feed request and response that follow are
    /// separate fields.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyRideQianNengSlotInfo(CSMsgBody obj)
    {
        if (obj.stCSNotifyRideQianNengSlotInfo == null)
        {
            obj.stCSNotifyRideQianNengSlotInfo = new CSNotifyRideQianNengSlotInfo();
        }
        return obj.stCSNotifyRideQianNengSlotInfo.construct();
    }

    /// <summary>
    /// The feed request object is allocated only while the field is null, so an earlier object
    /// assigned to it is reused.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqFeedRideQianNeng(CSMsgBody obj)
    {
        if (obj.stCSReqFeedRideQianNeng == null)
        {
            obj.stCSReqFeedRideQianNeng = new CSReqFeedRideQianNeng();
        }
        return obj.stCSReqFeedRideQianNeng.construct();
    }

    /// <summary>
    /// This response uses the Rsp prefix (stCSRspFeedRideQianNeng), unlike the Res prefix used by
    /// the expedition members above.
    /// </summary>
    private static TdrError.ErrorType construct_stCSRspFeedRideQianNeng(CSMsgBody obj)
    {
        if (obj.stCSRspFeedRideQianNeng == null)
        {
            obj.stCSRspFeedRideQianNeng = new CSRspFeedRideQianNeng();
        }
        return obj.stCSRspFeedRideQianNeng.construct();
    }

    /// <summary>
    /// Slot-update notification. It is independent of the slot-info notification even though their
    /// names share the prefix.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyRideQianNengSlotUpdate(CSMsgBody obj)
    {
        if (obj.stCSNotifyRideQianNengSlotUpdate == null)
        {
            obj.stCSNotifyRideQianNengSlotUpdate = new CSNotifyRideQianNengSlotUpdate();
        }
        return obj.stCSNotifyRideQianNengSlotUpdate.construct();
    }

    /// <summary>
    /// First of the Legion members. Every Legion method that follows repeats the same null check,
    /// assignment and construct call.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyLegionInfo(CSMsgBody obj)
    {
        if (obj.stCSNotifyLegionInfo == null)
        {
            obj.stCSNotifyLegionInfo = new CSNotifyLegionInfo();
        }
        return obj.stCSNotifyLegionInfo.construct();
    }

    /// <summary>
    /// Because the assignment happens before construct(), a failed construct() still leaves
    /// stCSReqCreateLegion referencing the new object.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqCreateLegion(CSMsgBody obj)
    {
        if (obj.stCSReqCreateLegion == null)
        {
            obj.stCSReqCreateLegion = new CSReqCreateLegion();
        }
        return obj.stCSReqCreateLegion.construct();
    }

    /// <summary>
    /// The list request and list response each get their own object, and preparing the request
    /// never creates the response.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqApplyLegionList(CSMsgBody obj)
    {
        if (obj.stCSReqApplyLegionList == null)
        {
            obj.stCSReqApplyLegionList = new CSReqApplyLegionList();
        }
        return obj.stCSReqApplyLegionList.construct();
    }

    /// <summary>
    /// Keeps an existing stCSRspApplyLegionList rather than swapping in a new one, so references
    /// held elsewhere to that object remain the body's member.
    /// </summary>
    private static TdrError.ErrorType construct_stCSRspApplyLegionList(CSMsgBody obj)
    {
        if (obj.stCSRspApplyLegionList == null)
        {
            obj.stCSRspApplyLegionList = new CSRspApplyLegionList();
        }
        return obj.stCSRspApplyLegionList.construct();
    }

    /// <summary>
    /// Join request member, prepared lazily. The matching Rsp member is handled by the method after
    /// it.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqApplyJoinLegion(CSMsgBody obj)
    {
        if (obj.stCSReqApplyJoinLegion == null)
        {
            obj.stCSReqApplyJoinLegion = new CSReqApplyJoinLegion();
        }
        return obj.stCSReqApplyJoinLegion.construct();
    }

    /// <summary>
    /// Returns the construct() code of stCSRspApplyJoinLegion. A null obj throws before any
    /// allocation takes place.
    /// </summary>
    private static TdrError.ErrorType construct_stCSRspApplyJoinLegion(CSMsgBody obj)
    {
        if (obj.stCSRspApplyJoinLegion == null)
        {
            obj.stCSRspApplyJoinLegion = new CSRspApplyJoinLegion();
        }
        return obj.stCSRspApplyJoinLegion.construct();
    }

    /// <summary>
    /// The family-list request and response pair follow the same per-field steps as the legion-list
    /// pair above.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqApplyLegionFamilyList(CSMsgBody obj)
    {
        if (obj.stCSReqApplyLegionFamilyList == null)
        {
            obj.stCSReqApplyLegionFamilyList = new CSReqApplyLegionFamilyList();
        }
        return obj.stCSReqApplyLegionFamilyList.construct();
    }

    private static TdrError.ErrorType construct_stCSRspApplyLegionFamilyList(CSMsgBody obj)
    {
        if (obj.stCSRspApplyLegionFamilyList == null)
        {
            obj.stCSRspApplyLegionFamilyList = new CSRspApplyLegionFamilyList();
        }
        return obj.stCSRspApplyLegionFamilyList.construct();
    }

    /// <summary>
    /// Request for answering an application. Its allocation is not tied to the application list
    /// members.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqAnswerApplyLegion(CSMsgBody obj)
    {
        if (obj.stCSReqAnswerApplyLegion == null)
        {
            obj.stCSReqAnswerApplyLegion = new CSReqAnswerApplyLegion();
        }
        return obj.stCSReqAnswerApplyLegion.construct();
    }

    private static TdrError.ErrorType construct_stCSRspAnswerApplyLegion(CSMsgBody obj)
    {
        if (obj.stCSRspAnswerApplyLegion == null)
        {
            obj.stCSRspAnswerApplyLegion = new CSRspAnswerApplyLegion();
        }
        return obj.stCSRspAnswerApplyLegion.construct();
    }

    /// <summary>
    /// The recruit-status request and response live in separate fields, each prepared only by its
    /// own method.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqSetLegionRecruitStat(CSMsgBody obj)
    {
        if (obj.stCSReqSetLegionRecruitStat == null)
        {
            obj.stCSReqSetLegionRecruitStat = new CSReqSetLegionRecruitStat();
        }
        return obj.stCSReqSetLegionRecruitStat.construct();
    }

    private static TdrError.ErrorType construct_stCSRspSetLegionRecruitStat(CSMsgBody obj)
    {
        if (obj.stCSRspSetLegionRecruitStat == null)
        {
            obj.stCSRspSetLegionRecruitStat = new CSRspSetLegionRecruitStat();
        }
        return obj.stCSRspSetLegionRecruitStat.construct();
    }

    /// <summary>
    /// Red-point notification member, created on first call and then reconstructed in place on each
    /// later call.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyLegionRedPoint(CSMsgBody obj)
    {
        if (obj.stCSNotifyLegionRedPoint == null)
        {
            obj.stCSNotifyLegionRedPoint = new CSNotifyLegionRedPoint();
        }
        return obj.stCSNotifyLegionRedPoint.construct();
    }

    /// <summary>
    /// Flag-name and declaration requests are separate members, so changing one method does not
    /// affect the other.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqSetLegionFlagName(CSMsgBody obj)
    {
        if (obj.stCSReqSetLegionFlagName == null)
        {
            obj.stCSReqSetLegionFlagName = new CSReqSetLegionFlagName();
        }
        return obj.stCSReqSetLegionFlagName.construct();
    }

    private static TdrError.ErrorType construct_stCSReqSetLegionDeclaration(CSMsgBody obj)
    {
        if (obj.stCSReqSetLegionDeclaration == null)
        {
            obj.stCSReqSetLegionDeclaration = new CSReqSetLegionDeclaration();
        }
        return obj.stCSReqSetLegionDeclaration.construct();
    }

    /// <summary>
    /// Prepares the kick request only. Other Legion members on the same body are not inspected or
    /// altered.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqKickLegionFamily(CSMsgBody obj)
    {
        if (obj.stCSReqKickLegionFamily == null)
        {
            obj.stCSReqKickLegionFamily = new CSReqKickLegionFamily();
        }
        return obj.stCSReqKickLegionFamily.construct();
    }

    /// <summary>
    /// Recruit-family list request. The Rsp member that follows needs its own call to be allocated.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqLegionRecruitFamilyList(CSMsgBody obj)
    {
        if (obj.stCSReqLegionRecruitFamilyList == null)
        {
            obj.stCSReqLegionRecruitFamilyList = new CSReqLegionRecruitFamilyList();
        }
        return obj.stCSReqLegionRecruitFamilyList.construct();
    }

    private static TdrError.ErrorType construct_stCSRspLegionRecruitFamilyList(CSMsgBody obj)
    {
        if (obj.stCSRspLegionRecruitFamilyList == null)
        {
            obj.stCSRspLegionRecruitFamilyList = new CSRspLegionRecruitFamilyList();
        }
        return obj.stCSRspLegionRecruitFamilyList.construct();
    }

    /// <summary>
    /// The single-family recruit request is distinct from the list request above and has its own
    /// field.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqLegionRecruitFamily(CSMsgBody obj)
    {
        if (obj.stCSReqLegionRecruitFamily == null)
        {
            obj.stCSReqLegionRecruitFamily = new CSReqLegionRecruitFamily();
        }
        return obj.stCSReqLegionRecruitFamily.construct();
    }

    /// <summary>
    /// Notification that sits between the recruit request and the answer request. Each of the three
    /// is prepared independently.
    /// </summary>
    private static TdrError.ErrorType construct_stCSNotifyLegionRecruitFamily(CSMsgBody obj)
    {
        if (obj.stCSNotifyLegionRecruitFamily == null)
        {
            obj.stCSNotifyLegionRecruitFamily = new CSNotifyLegionRecruitFamily();
        }
        return obj.stCSNotifyLegionRecruitFamily.construct();
    }

    private static TdrError.ErrorType construct_stCSReqAnswerLegionRecruitFamily(CSMsgBody obj)
    {
        if (obj.stCSReqAnswerLegionRecruitFamily == null)
        {
            obj.stCSReqAnswerLegionRecruitFamily = new CSReqAnswerLegionRecruitFamily();
        }
        return obj.stCSReqAnswerLegionRecruitFamily.construct();
    }

    /// <summary>
    /// Calling this twice returns two construct() codes from the same stCSReqLeaveLegion instance.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqLeaveLegion(CSMsgBody obj)
    {
        if (obj.stCSReqLeaveLegion == null)
        {
            obj.stCSReqLeaveLegion = new CSReqLeaveLegion();
        }
        return obj.stCSReqLeaveLegion.construct();
    }

    /// <summary>
    /// Legion info request. It is a different member from stCSNotifyLegionInfo, which has its own
    /// method near the top of the Legion group.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqLegionInfo(CSMsgBody obj)
    {
        if (obj.stCSReqLegionInfo == null)
        {
            obj.stCSReqLegionInfo = new CSReqLegionInfo();
        }
        return obj.stCSReqLegionInfo.construct();
    }

    /// <summary>
    /// The last member handled here. It follows the same steps, and its construct() result is
    /// returned to the caller as it is.
    /// </summary>
    private static TdrError.ErrorType construct_stCSReqSgzConfInfo(CSMsgBody obj)
    {
        if (obj.stCSReqSgzConfInfo == null)
        {
            obj.stCSReqSgzConfInfo = new CSReqSgzConfInfo();
        }
        return obj.stCSReqSgzConfInfo.construct();
    }
    }
}
