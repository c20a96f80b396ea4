/*
 * Sets up the payload members of CSMsgBody for the 3v3 battle team, JieYi, WXSubscribe, LiPao item
 * and ShenBing message ranges, one member per method. Each static method takes a CSMsgBody and
 * checks one named member. It creates that member only when the member is null, then calls the
 * member's construct() and hands the resulting TdrError.ErrorType back to the caller. The methods
 * share no state beyond the obj passed in and touch no other member, and no call order between
 * them is needed. The one precondition is that obj is not null. An existing member is kept and
 * constructed again in place; it is not replaced.
 */
namespace net
{
	public partial class CSMsgBody
	{
        /// <summary>
        /// Makes sure stCSNotifyUpdateBattle3v3TeamMemberInfo exists, constructs it, and returns
        /// the construct() result as this method's result.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyUpdateBattle3v3TeamMemberInfo(CSMsgBody obj)
		{
		    // Starts as success, but the unconditional construct() call below overwrites this
		    // value on every run. The initial value is therefore never what gets returned.
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    // obj must be non-null; if it is null, this member access throws
		    // NullReferenceException before anything is created.
		    if (obj.stCSNotifyUpdateBattle3v3TeamMemberInfo == null)
		    {
		        // Allocation happens only on the null path. A member that is already set keeps its
		        // identity, so references held elsewhere still point at the object that gets
		        // constructed.
		        obj.stCSNotifyUpdateBattle3v3TeamMemberInfo = new CSNotifyUpdateBattle3v3TeamMemberInfo();
		    }
		    // The assignment above comes first, so the new object stays stored in obj even if
		    // construct() reports an error.
		    err = obj.stCSNotifyUpdateBattle3v3TeamMemberInfo.construct();
		    // Any failure code is passed out unchanged, with no wrapping, logging or rollback of
		    // the member that was just created.
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    // On success this returns TDR_NO_ERROR. Both exits therefore carry exactly what
		    // construct() produced.
		    return err;
		}
		
        /// <summary>
        /// Trace: if stCSLeaveBattle3v3TeamReq is null, a new CSLeaveBattle3v3TeamReq is stored and
        /// constructed; a TDR_NO_ERROR from construct() is then the return value.
        /// </summary>
        private static TdrError.ErrorType construct_stCSLeaveBattle3v3TeamReq(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSLeaveBattle3v3TeamReq == null)
		    {
		        obj.stCSLeaveBattle3v3TeamReq = new CSLeaveBattle3v3TeamReq();
		    }
		    err = obj.stCSLeaveBattle3v3TeamReq.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Touches only stCSKickBattle3v3TeamMemberReq. Every other member of obj is left exactly
        /// as it was.
        /// </summary>
        private static TdrError.ErrorType construct_stCSKickBattle3v3TeamMemberReq(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSKickBattle3v3TeamMemberReq == null)
		    {
		        obj.stCSKickBattle3v3TeamMemberReq = new CSKickBattle3v3TeamMemberReq();
		    }
		    err = obj.stCSKickBattle3v3TeamMemberReq.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Calling this twice allocates only on the first call. The second call finds
        /// stCSDismissBattle3v3TeamReq set and just runs construct() on it again.
        /// </summary>
        private static TdrError.ErrorType construct_stCSDismissBattle3v3TeamReq(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSDismissBattle3v3TeamReq == null)
		    {
		        obj.stCSDismissBattle3v3TeamReq = new CSDismissBattle3v3TeamReq();
		    }
		    err = obj.stCSDismissBattle3v3TeamReq.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// No try/catch here, so an exception from the CSNotifyLeaveBattle3v3Team constructor or
        /// its construct() reaches the caller directly.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyLeaveBattle3v3Team(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSNotifyLeaveBattle3v3Team == null)
		    {
		        obj.stCSNotifyLeaveBattle3v3Team = new CSNotifyLeaveBattle3v3Team();
		    }
		    err = obj.stCSNotifyLeaveBattle3v3Team.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// The member name and type keep the spelling Recuirt as written. Another partial part that
        /// refers to it must use the identical identifier.
        /// </summary>
        private static TdrError.ErrorType construct_stCSRecuritPlayerJoinBattle3v3TeamReq(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSRecuritPlayerJoinBattle3v3TeamReq == null)
		    {
		        obj.stCSRecuritPlayerJoinBattle3v3TeamReq = new CSRecuritPlayerJoinBattle3v3TeamReq();
		    }
		    err = obj.stCSRecuritPlayerJoinBattle3v3TeamReq.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Same create-if-null-then-construct step, for stCSUpdateBattle3v3TeamBriefBattleInfo. The
        /// return value is the member's construct() code.
        /// </summary>
        private static TdrError.ErrorType construct_stCSUpdateBattle3v3TeamBriefBattleInfo(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSUpdateBattle3v3TeamBriefBattleInfo == null)
		    {
		        obj.stCSUpdateBattle3v3TeamBriefBattleInfo = new CSUpdateBattle3v3TeamBriefBattleInfo();
		    }
		    err = obj.stCSUpdateBattle3v3TeamBriefBattleInfo.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// If stCSLookOtherBattle3v3TeamReq is already set, no allocation happens and only
        /// construct() runs on the existing request object.
        /// </summary>
        private static TdrError.ErrorType construct_stCSLookOtherBattle3v3TeamReq(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSLookOtherBattle3v3TeamReq == null)
		    {
		        obj.stCSLookOtherBattle3v3TeamReq = new CSLookOtherBattle3v3TeamReq();
		    }
		    err = obj.stCSLookOtherBattle3v3TeamReq.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// The response counterpart of the method above. The two methods are independent, so
        /// constructing one leaves the other member untouched.
        /// </summary>
        private static TdrError.ErrorType construct_stCSLookOtherBattle3v3TeamRes(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSLookOtherBattle3v3TeamRes == null)
		    {
		        obj.stCSLookOtherBattle3v3TeamRes = new CSLookOtherBattle3v3TeamRes();
		    }
		    err = obj.stCSLookOtherBattle3v3TeamRes.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Being static, this method works only on the obj argument and never on an implicit
        /// instance. Callers must therefore pass the body to change.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqApply3v3Battle(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqApply3v3Battle == null)
		    {
		        obj.stCSReqApply3v3Battle = new CSReqApply3v3Battle();
		    }
		    err = obj.stCSReqApply3v3Battle.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// When construct() on stCSReqEnter3v3Battle fails, the failed object is not cleared; it
        /// stays assigned in obj.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqEnter3v3Battle(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqEnter3v3Battle == null)
		    {
		        obj.stCSReqEnter3v3Battle = new CSReqEnter3v3Battle();
		    }
		    err = obj.stCSReqEnter3v3Battle.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Fills stCSResEnter3v3Battle lazily and returns the construct() code; the matching
        /// request member is handled separately above.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResEnter3v3Battle(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResEnter3v3Battle == null)
		    {
		        obj.stCSResEnter3v3Battle = new CSResEnter3v3Battle();
		    }
		    err = obj.stCSResEnter3v3Battle.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Example: with stCSReq3v3BattleStatus already set, the null test is false and the method
        /// returns whatever that existing object's construct() yields.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReq3v3BattleStatus(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReq3v3BattleStatus == null)
		    {
		        obj.stCSReq3v3BattleStatus = new CSReq3v3BattleStatus();
		    }
		    err = obj.stCSReq3v3BattleStatus.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Creates stCSNotify3v3BattleStatus only if it is missing, then constructs it. The result
        /// code flows straight back.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotify3v3BattleStatus(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSNotify3v3BattleStatus == null)
		    {
		        obj.stCSNotify3v3BattleStatus = new CSNotify3v3BattleStatus();
		    }
		    err = obj.stCSNotify3v3BattleStatus.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// No arguments besides obj are used; the history request member gets default construction
        /// through its own construct().
        /// </summary>
        private static TdrError.ErrorType construct_stCSReq3v3HistoryData(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReq3v3HistoryData == null)
		    {
		        obj.stCSReq3v3HistoryData = new CSReq3v3HistoryData();
		    }
		    err = obj.stCSReq3v3HistoryData.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Response side of the history pair. A non-success code from construct() returns early,
        /// which has the same effect as the final return.
        /// </summary>
        private static TdrError.ErrorType construct_stCSRes3v3HistoryData(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSRes3v3HistoryData == null)
		    {
		        obj.stCSRes3v3HistoryData = new CSRes3v3HistoryData();
		    }
		    err = obj.stCSRes3v3HistoryData.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Initializes stCSNotifyBattle3v3Start in place. The method has no side effects on obj
        /// beyond possibly assigning this one field.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyBattle3v3Start(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSNotifyBattle3v3Start == null)
		    {
		        obj.stCSNotifyBattle3v3Start = new CSNotifyBattle3v3Start();
		    }
		    err = obj.stCSNotifyBattle3v3Start.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// A null stCSNotifyBattle3v3TeamScore is replaced by a fresh instance before construction,
        /// so after this call the field is non-null unless an exception escaped.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyBattle3v3TeamScore(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSNotifyBattle3v3TeamScore == null)
		    {
		        obj.stCSNotifyBattle3v3TeamScore = new CSNotifyBattle3v3TeamScore();
		    }
		    err = obj.stCSNotifyBattle3v3TeamScore.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// The self-score counterpart of the team-score method; the same null check and construct()
        /// call apply to stCSNotifyBattle3v3SelfScore.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyBattle3v3SelfScore(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSNotifyBattle3v3SelfScore == null)
		    {
		        obj.stCSNotifyBattle3v3SelfScore = new CSNotifyBattle3v3SelfScore();
		    }
		    err = obj.stCSNotifyBattle3v3SelfScore.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Ensures stCSNotifyBattle3v3End exists and constructs it. The TdrError.ErrorType from
        /// construct() is the sole output.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyBattle3v3End(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSNotifyBattle3v3End == null)
		    {
		        obj.stCSNotifyBattle3v3End = new CSNotifyBattle3v3End();
		    }
		    err = obj.stCSNotifyBattle3v3End.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Nothing is validated about the member's contents; this method only guarantees presence
        /// and runs construct() on stCSNotifyBattle3v3AgainstInfo.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyBattle3v3AgainstInfo(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSNotifyBattle3v3AgainstInfo == null)
		    {
		        obj.stCSNotifyBattle3v3AgainstInfo = new CSNotifyBattle3v3AgainstInfo();
		    }
		    err = obj.stCSNotifyBattle3v3AgainstInfo.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Repeated calls on the same obj reuse one stCSNotifyBattle3v3CountDown instance, because
        /// allocation is guarded by the null test.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyBattle3v3CountDown(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSNotifyBattle3v3CountDown == null)
		    {
		        obj.stCSNotifyBattle3v3CountDown = new CSNotifyBattle3v3CountDown();
		    }
		    err = obj.stCSNotifyBattle3v3CountDown.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Note the member name puts 3v3 before Team, which differs from the Battle3v3 prefix of
        /// the neighbouring members; it is used exactly as declared.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotify3v3TeamMemberBriefInfo(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSNotify3v3TeamMemberBriefInfo == null)
		    {
		        obj.stCSNotify3v3TeamMemberBriefInfo = new CSNotify3v3TeamMemberBriefInfo();
		    }
		    err = obj.stCSNotify3v3TeamMemberBriefInfo.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Handles stCSReqEnterKuaFu3v3Battle on its own, separately from stCSReqEnter3v3Battle;
        /// each has its own null check and construct().
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqEnterKuaFu3v3Battle(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqEnterKuaFu3v3Battle == null)
		    {
		        obj.stCSReqEnterKuaFu3v3Battle = new CSReqEnterKuaFu3v3Battle();
		    }
		    err = obj.stCSReqEnterKuaFu3v3Battle.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// First of the JieYi members. It creates stCSReqJieYiInfo if it is null and returns its
        /// construct() result unchanged.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqJieYiInfo(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqJieYiInfo == null)
		    {
		        obj.stCSReqJieYiInfo = new CSReqJieYiInfo();
		    }
		    err = obj.stCSReqJieYiInfo.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Trace: stCSResJieYiInfo is null, then a new CSResJieYiInfo is stored, construct() is
        /// called, and its code is returned whether it is success or failure.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResJieYiInfo(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResJieYiInfo == null)
		    {
		        obj.stCSResJieYiInfo = new CSResJieYiInfo();
		    }
		    err = obj.stCSResJieYiInfo.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Acts on stCSReqAcceptJieYiTask alone. The related notify member,
        /// stCSNotifyAcceptJieYiTask, is handled by its own method further down.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqAcceptJieYiTask(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqAcceptJieYiTask == null)
		    {
		        obj.stCSReqAcceptJieYiTask = new CSReqAcceptJieYiTask();
		    }
		    err = obj.stCSReqAcceptJieYiTask.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Any exception from new or from construct() is not caught, so obj may hold the new member
        /// even though the call did not return normally.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqCommitJieYiTask(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqCommitJieYiTask == null)
		    {
		        obj.stCSReqCommitJieYiTask = new CSReqCommitJieYiTask();
		    }
		    err = obj.stCSReqCommitJieYiTask.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Ensures stCSReqAddJieYiMember is present and constructed. The return value is exactly
        /// the member's construct() status.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqAddJieYiMember(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqAddJieYiMember == null)
		    {
		        obj.stCSReqAddJieYiMember = new CSReqAddJieYiMember();
		    }
		    err = obj.stCSReqAddJieYiMember.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// The check-commit request follows the same guard-then-construct step; an existing
        /// stCSReqCheckCommitJieYi is not reallocated.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqCheckCommitJieYi(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqCheckCommitJieYi == null)
		    {
		        obj.stCSReqCheckCommitJieYi = new CSReqCheckCommitJieYi();
		    }
		    err = obj.stCSReqCheckCommitJieYi.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Response to the check-commit request. Its construct() status is forwarded without
        /// translation into any other error value.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResCheckCommitJieYi(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResCheckCommitJieYi == null)
		    {
		        obj.stCSResCheckCommitJieYi = new CSResCheckCommitJieYi();
		    }
		    err = obj.stCSResCheckCommitJieYi.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Creates stCSResCommitJieYiTaskSucc on demand. An early return on error and the normal
        /// return both yield the construct() code.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResCommitJieYiTaskSucc(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResCommitJieYiTaskSucc == null)
		    {
		        obj.stCSResCommitJieYiTaskSucc = new CSResCommitJieYiTaskSucc();
		    }
		    err = obj.stCSResCommitJieYiTaskSucc.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Initializes stCSResAddJieYiMember only. The request member for the same action is left
        /// as is by this call.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResAddJieYiMember(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResAddJieYiMember == null)
		    {
		        obj.stCSResAddJieYiMember = new CSResAddJieYiMember();
		    }
		    err = obj.stCSResAddJieYiMember.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// If stCSReqChgJieYiNickName is null, a fresh instance gets default construction;
        /// otherwise the existing one is constructed again in place.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqChgJieYiNickName(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqChgJieYiNickName == null)
		    {
		        obj.stCSReqChgJieYiNickName = new CSReqChgJieYiNickName();
		    }
		    err = obj.stCSReqChgJieYiNickName.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Response member for the nickname change. The rules match its request: it is allocated
        /// only when null, and construct() runs unconditionally.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResChgJieYiNickName(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResChgJieYiNickName == null)
		    {
		        obj.stCSResChgJieYiNickName = new CSResChgJieYiNickName();
		    }
		    err = obj.stCSResChgJieYiNickName.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Ensures stCSReqSetJieYiAnnouncement exists before construct() is called on it, so that
        /// call never runs on a null reference.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqSetJieYiAnnouncement(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqSetJieYiAnnouncement == null)
		    {
		        obj.stCSReqSetJieYiAnnouncement = new CSReqSetJieYiAnnouncement();
		    }
		    err = obj.stCSReqSetJieYiAnnouncement.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Example: a caller holding a reference to the existing stCSResSetJieYiAnnouncement sees
        /// construct() applied to that same object, because no new instance is made.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResSetJieYiAnnouncement(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResSetJieYiAnnouncement == null)
		    {
		        obj.stCSResSetJieYiAnnouncement = new CSResSetJieYiAnnouncement();
		    }
		    err = obj.stCSResSetJieYiAnnouncement.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Handles the delete-member request field. Only stCSReqDelJieYiMember can be assigned
        /// here.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqDelJieYiMember(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqDelJieYiMember == null)
		    {
		        obj.stCSReqDelJieYiMember = new CSReqDelJieYiMember();
		    }
		    err = obj.stCSReqDelJieYiMember.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// The construct() result for stCSResDelJieYiMember is returned directly; the local err
        /// serves only to hold it.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResDelJieYiMember(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResDelJieYiMember == null)
		    {
		        obj.stCSResDelJieYiMember = new CSResDelJieYiMember();
		    }
		    err = obj.stCSResDelJieYiMember.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Creates stCSReqAppointJieYiPos when it is missing and returns whatever its construct()
        /// reports.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqAppointJieYiPos(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqAppointJieYiPos == null)
		    {
		        obj.stCSReqAppointJieYiPos = new CSReqAppointJieYiPos();
		    }
		    err = obj.stCSReqAppointJieYiPos.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Response for the appoint action. A failure leaves the newly created
        /// stCSResAppointJieYiPos assigned in obj.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResAppointJieYiPos(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResAppointJieYiPos == null)
		    {
		        obj.stCSResAppointJieYiPos = new CSResAppointJieYiPos();
		    }
		    err = obj.stCSResAppointJieYiPos.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Same lazy construction for stCSReqDeposeJieYiPos. The method does not read or change any
        /// other member.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqDeposeJieYiPos(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqDeposeJieYiPos == null)
		    {
		        obj.stCSReqDeposeJieYiPos = new CSReqDeposeJieYiPos();
		    }
		    err = obj.stCSReqDeposeJieYiPos.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// If construct() on stCSResDeposeJieYiPos returns success, the method returns
        /// TDR_NO_ERROR; any other code comes back unchanged.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResDeposeJieYiPos(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResDeposeJieYiPos == null)
		    {
		        obj.stCSResDeposeJieYiPos = new CSResDeposeJieYiPos();
		    }
		    err = obj.stCSResDeposeJieYiPos.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Initializes stCSReqTransJieYiMaster. Like the others, it throws on a null obj instead of
        /// returning an error code.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqTransJieYiMaster(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqTransJieYiMaster == null)
		    {
		        obj.stCSReqTransJieYiMaster = new CSReqTransJieYiMaster();
		    }
		    err = obj.stCSReqTransJieYiMaster.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Ensures stCSResTransJieYiMaster exists and runs its construct(). There is no ordering
        /// dependency on the matching request method.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResTransJieYiMaster(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResTransJieYiMaster == null)
		    {
		        obj.stCSResTransJieYiMaster = new CSResTransJieYiMaster();
		    }
		    err = obj.stCSResTransJieYiMaster.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// The check-add request gets its own member, separate from stCSReqAddJieYiMember, with an
        /// independent null check.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqCheckAddJieYiMember(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqCheckAddJieYiMember == null)
		    {
		        obj.stCSReqCheckAddJieYiMember = new CSReqCheckAddJieYiMember();
		    }
		    err = obj.stCSReqCheckAddJieYiMember.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Response to the check-add request. It is created only when null and then constructed,
        /// and the result is passed back.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResCheckAddJieYiMember(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResCheckAddJieYiMember == null)
		    {
		        obj.stCSResCheckAddJieYiMember = new CSResCheckAddJieYiMember();
		    }
		    err = obj.stCSResCheckAddJieYiMember.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Notify-side member for task acceptance. It is independent of stCSReqAcceptJieYiTask
        /// handled earlier.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyAcceptJieYiTask(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSNotifyAcceptJieYiTask == null)
		    {
		        obj.stCSNotifyAcceptJieYiTask = new CSNotifyAcceptJieYiTask();
		    }
		    err = obj.stCSNotifyAcceptJieYiTask.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Ensures stCSNotifyJieYiHelp is present and constructed; the related help-click request
        /// is handled by its own method below.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyJieYiHelp(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSNotifyJieYiHelp == null)
		    {
		        obj.stCSNotifyJieYiHelp = new CSNotifyJieYiHelp();
		    }
		    err = obj.stCSNotifyJieYiHelp.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Creates stCSReqGetJieYiActInfo if it is null. The construct() status is the only thing
        /// returned.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqGetJieYiActInfo(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqGetJieYiActInfo == null)
		    {
		        obj.stCSReqGetJieYiActInfo = new CSReqGetJieYiActInfo();
		    }
		    err = obj.stCSReqGetJieYiActInfo.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Response partner of the act-info request. Calling it does not require the request method
        /// to have run first.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResGetJieYiActInfo(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResGetJieYiActInfo == null)
		    {
		        obj.stCSResGetJieYiActInfo = new CSResGetJieYiActInfo();
		    }
		    err = obj.stCSResGetJieYiActInfo.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Handles stCSReqOptJieYiAct with the usual null guard. An existing instance is reused,
        /// not swapped out.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqOptJieYiAct(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqOptJieYiAct == null)
		    {
		        obj.stCSReqOptJieYiAct = new CSReqOptJieYiAct();
		    }
		    err = obj.stCSReqOptJieYiAct.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Lazily creates and constructs stCSResOptJieYiAct, forwarding the error code unchanged.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResOptJieYiAct(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResOptJieYiAct == null)
		    {
		        obj.stCSResOptJieYiAct = new CSResOptJieYiAct();
		    }
		    err = obj.stCSResOptJieYiAct.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Last JieYi member here. stCSReqJieYiHelpClick is made non-null and then constructed.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqJieYiHelpClick(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqJieYiHelpClick == null)
		    {
		        obj.stCSReqJieYiHelpClick = new CSReqJieYiHelpClick();
		    }
		    err = obj.stCSReqJieYiHelpClick.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// First of the WXSubscribe members. stCSReqSetWXSubscribe is created on demand and its
        /// construct() status returned.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqSetWXSubscribe(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqSetWXSubscribe == null)
		    {
		        obj.stCSReqSetWXSubscribe = new CSReqSetWXSubscribe();
		    }
		    err = obj.stCSReqSetWXSubscribe.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Response for setting WXSubscribe. It follows the same steps and is independent of the
        /// request member.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResSetWXSubscribe(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResSetWXSubscribe == null)
		    {
		        obj.stCSResSetWXSubscribe = new CSResSetWXSubscribe();
		    }
		    err = obj.stCSResSetWXSubscribe.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// The clear request is a separate field from the set request, so constructing it leaves
        /// stCSReqSetWXSubscribe alone.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqClearWXSubscribe(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqClearWXSubscribe == null)
		    {
		        obj.stCSReqClearWXSubscribe = new CSReqClearWXSubscribe();
		    }
		    err = obj.stCSReqClearWXSubscribe.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Ensures stCSResClearWXSubscribe exists and constructs it; the returned value is whatever
        /// construct() gave.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResClearWXSubscribe(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResClearWXSubscribe == null)
		    {
		        obj.stCSResClearWXSubscribe = new CSResClearWXSubscribe();
		    }
		    err = obj.stCSResClearWXSubscribe.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Query request member. Two calls in a row construct the same instance twice and allocate
        /// only once.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqQueryWXSubscribe(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqQueryWXSubscribe == null)
		    {
		        obj.stCSReqQueryWXSubscribe = new CSReqQueryWXSubscribe();
		    }
		    err = obj.stCSReqQueryWXSubscribe.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Response to the query. A null field is filled before construct() runs, so the call is
        /// made on a real object.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResQueryWXSubscribe(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResQueryWXSubscribe == null)
		    {
		        obj.stCSResQueryWXSubscribe = new CSResQueryWXSubscribe();
		    }
		    err = obj.stCSResQueryWXSubscribe.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Notify-side member for the WXSubscribe setting. It is handled independently of the
        /// request and response pair above.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifySetWXSubscribe(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSNotifySetWXSubscribe == null)
		    {
		        obj.stCSNotifySetWXSubscribe = new CSNotifySetWXSubscribe();
		    }
		    err = obj.stCSNotifySetWXSubscribe.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Single LiPao item member. It is created when null, then constructed, and its status is
        /// returned.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqUseLiPaoItem(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqUseLiPaoItem == null)
		    {
		        obj.stCSReqUseLiPaoItem = new CSReqUseLiPaoItem();
		    }
		    err = obj.stCSReqUseLiPaoItem.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// First ShenBing member. stCSNotifyShenBingData is made present and constructed, and the
        /// code is forwarded as is.
        /// </summary>
        private static TdrError.ErrorType construct_stCSNotifyShenBingData(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSNotifyShenBingData == null)
		    {
		        obj.stCSNotifyShenBingData = new CSNotifyShenBingData();
		    }
		    err = obj.stCSNotifyShenBingData.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Request for ShenBing breeding. It uses the same guard-then-construct step, touches only
        /// this field, and throws if obj is null.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReqShenBingBreed(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSReqShenBingBreed == null)
		    {
		        obj.stCSReqShenBingBreed = new CSReqShenBingBreed();
		    }
		    err = obj.stCSReqShenBingBreed.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
        /// <summary>
        /// Response for ShenBing breeding and the final method of this part. It ensures
        /// stCSResShenBingBreed exists and returns its construct() status unchanged.
        /// </summary>
        private static TdrError.ErrorType construct_stCSResShenBingBreed(CSMsgBody obj)
		{
		    TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
		
		    if (obj.stCSResShenBingBreed == null)
		    {
		        obj.stCSResShenBingBreed = new CSResShenBingBreed();
		    }
		    err = obj.stCSResShenBingBreed.construct();
		    if (err != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return err;
		    }
		
		    return err;
		}
		
	}
}
