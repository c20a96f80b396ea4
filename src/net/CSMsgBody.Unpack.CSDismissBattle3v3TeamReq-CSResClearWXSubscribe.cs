/*
 * Fills the sub-message objects of a CSMsgBody from a TdrReadBuf. There is one private static
 * helper per message field, covering 3v3 battle and team messages, JieYi messages and WX subscribe
 * messages. Every helper follows the same path. It makes sure the target field on the given
 * CSMsgBody holds an instance, creating one only when the field is null. It then hands the shared
 * read buffer and the cut version to that instance's own unpack and returns the resulting TdrError
 * code unchanged. The buffer is passed by ref through each layer, so the caller sees whatever the
 * nested unpack did to it. No helper touches any field but its own.
 */
namespace net
{
	public partial class CSMsgBody
	{
	    //新3v3接口
	    private static TdrError.ErrorType unpack_stCSDismissBattle3v3TeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        // This starting value is always replaced by the nested unpack before either return, so
	        // it is never what the method hands back.
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        // The message object is created only when the field is empty. A CSMsgBody that already
	        // holds one from an earlier decode gets that same instance filled again instead of a
	        // new allocation.
	        if (obj.stCSDismissBattle3v3TeamReq == null)
	        {
	            obj.stCSDismissBattle3v3TeamReq = new CSDismissBattle3v3TeamReq();
	        }
	        // The nested unpack reads this message from srcBuf. Because the buffer is passed by
	        // ref, the caller continues from wherever this call leaves it. cutVer goes through
	        // unchanged, so the message decodes against the version limit chosen for the whole
	        // body.
	        result = obj.stCSDismissBattle3v3TeamReq.unpack(ref srcBuf, cutVer);
	        // Any error code from the nested unpack goes straight back to the caller. The field
	        // stays assigned, so obj keeps the instance in whatever state the failed unpack left
	        // it.
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        // Reaching here means result is TDR_NO_ERROR, so both exits return exactly what the
	        // nested unpack produced.
	        return result;
	    }
	
	    //广播离开队伍 
	    private static TdrError.ErrorType unpack_stCSNotifyLeaveBattle3v3Team(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        // Follows the same lazy-create-then-delegate steps as the helper above, but for
	        // stCSNotifyLeaveBattle3v3Team. Its result is whatever
	        // CSNotifyLeaveBattle3v3Team.unpack returns for this buffer and version.
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSNotifyLeaveBattle3v3Team == null)
	        {
	            // If the field is null on entry, the new instance is stored before unpack runs.
	            // Even a failing call therefore leaves this field non-null.
	            obj.stCSNotifyLeaveBattle3v3Team = new CSNotifyLeaveBattle3v3Team();
	        }
	        result = obj.stCSNotifyLeaveBattle3v3Team.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	
	    //请求队员接受3v3
	    private static TdrError.ErrorType unpack_stCSRecuritPlayerJoinBattle3v3TeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        // Only stCSRecuritPlayerJoinBattle3v3TeamReq is written. Every other message field of
	        // obj keeps whatever it held before this call.
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSRecuritPlayerJoinBattle3v3TeamReq == null)
	        {
	            obj.stCSRecuritPlayerJoinBattle3v3TeamReq = new CSRecuritPlayerJoinBattle3v3TeamReq();
	        }
	        result = obj.stCSRecuritPlayerJoinBattle3v3TeamReq.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	
	
	    /// <summary>
	    /// obj must be non-null, because the null test on its field dereferences obj without any
	    /// check of obj itself.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSUpdateBattle3v3TeamBriefBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSUpdateBattle3v3TeamBriefBattleInfo == null)
	        {
	            obj.stCSUpdateBattle3v3TeamBriefBattleInfo = new CSUpdateBattle3v3TeamBriefBattleInfo();
	        }
	        // On return, stCSUpdateBattle3v3TeamBriefBattleInfo holds whatever its own unpack
	        // read; this helper does no validation of the values.
	        result = obj.stCSUpdateBattle3v3TeamBriefBattleInfo.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    //查看其他队伍的成员
	    private static TdrError.ErrorType unpack_stCSLookOtherBattle3v3TeamReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        // This is the request side of the look-other-team pair. The response helper below
	        // fills a separate field, so decoding one never disturbs the other.
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSLookOtherBattle3v3TeamReq == null)
	        {
	            obj.stCSLookOtherBattle3v3TeamReq = new CSLookOtherBattle3v3TeamReq();
	        }
	        result = obj.stCSLookOtherBattle3v3TeamReq.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	
	    /// <summary>
	    /// This fills stCSLookOtherBattle3v3TeamRes, which is a different field from the request's.
	    /// Both objects can therefore be present on one obj at the same time.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSLookOtherBattle3v3TeamRes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSLookOtherBattle3v3TeamRes == null)
	        {
	            obj.stCSLookOtherBattle3v3TeamRes = new CSLookOtherBattle3v3TeamRes();
	        }
	        result = obj.stCSLookOtherBattle3v3TeamRes.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	
	    //3v3新接口
	    private static TdrError.ErrorType unpack_stCSReqApply3v3Battle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        // The method is private and static, so only code inside CSMsgBody can reach it. It
	        // receives the body to fill as a parameter instead of working on an instance.
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSReqApply3v3Battle == null)
	        {
	            obj.stCSReqApply3v3Battle = new CSReqApply3v3Battle();
	        }
	        result = obj.stCSReqApply3v3Battle.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// When the field is already set, construction is skipped. For example, a second enter
	    /// request decoded into the same obj refills the first request's object rather than
	    /// replacing it.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSReqEnter3v3Battle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSReqEnter3v3Battle == null)
	        {
	            obj.stCSReqEnter3v3Battle = new CSReqEnter3v3Battle();
	        }
	        result = obj.stCSReqEnter3v3Battle.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// The error branch and the final return yield the same value, so a caller sees no
	    /// difference between the two exits for stCSResEnter3v3Battle.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSResEnter3v3Battle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSResEnter3v3Battle == null)
	        {
	            obj.stCSResEnter3v3Battle = new CSResEnter3v3Battle();
	        }
	        result = obj.stCSResEnter3v3Battle.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	
	
	    /// <summary>
	    /// When the nested unpack fails, the error reaches the caller unchanged. Nothing is added
	    /// to say which field failed.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSReq3v3BattleStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSReq3v3BattleStatus == null)
	        {
	            obj.stCSReq3v3BattleStatus = new CSReq3v3BattleStatus();
	        }
	        result = obj.stCSReq3v3BattleStatus.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// This works like the status request helper above but writes into its own field. A status
	    /// request and a status notify can therefore coexist on one obj.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSNotify3v3BattleStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSNotify3v3BattleStatus == null)
	        {
	            obj.stCSNotify3v3BattleStatus = new CSNotify3v3BattleStatus();
	        }
	        result = obj.stCSNotify3v3BattleStatus.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// This is the request half of the history pair. It creates stCSReq3v3HistoryData on first
	    /// use and then lets that object read itself from srcBuf at version cutVer.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSReq3v3HistoryData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSReq3v3HistoryData == null)
	        {
	            obj.stCSReq3v3HistoryData = new CSReq3v3HistoryData();
	        }
	        result = obj.stCSReq3v3HistoryData.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// This is the response half of the history pair. On a reused body, the earlier
	    /// stCSRes3v3HistoryData object is passed to unpack again rather than replaced.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSRes3v3HistoryData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSRes3v3HistoryData == null)
	        {
	            obj.stCSRes3v3HistoryData = new CSRes3v3HistoryData();
	        }
	        result = obj.stCSRes3v3HistoryData.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	
	
	    /// <summary>
	    /// It returns TDR_NO_ERROR only when CSNotifyBattle3v3Start.unpack does. The helper
	    /// produces no error code of its own.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSNotifyBattle3v3Start(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSNotifyBattle3v3Start == null)
	        {
	            obj.stCSNotifyBattle3v3Start = new CSNotifyBattle3v3Start();
	        }
	        result = obj.stCSNotifyBattle3v3Start.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	
	    /// <summary>
	    /// No try/catch surrounds the constructor or unpack. An exception from either reaches the
	    /// caller directly instead of being turned into an error code.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSNotifyBattle3v3TeamScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSNotifyBattle3v3TeamScore == null)
	        {
	            obj.stCSNotifyBattle3v3TeamScore = new CSNotifyBattle3v3TeamScore();
	        }
	        result = obj.stCSNotifyBattle3v3TeamScore.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// cutVer is forwarded untouched, so stCSNotifyBattle3v3SelfScore is limited to the same
	    /// version as the rest of the body.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSNotifyBattle3v3SelfScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSNotifyBattle3v3SelfScore == null)
	        {
	            obj.stCSNotifyBattle3v3SelfScore = new CSNotifyBattle3v3SelfScore();
	        }
	        result = obj.stCSNotifyBattle3v3SelfScore.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// stCSNotifyBattle3v3End is created at most once per obj. Every later end notify decoded
	    /// into that obj reuses the same object.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSNotifyBattle3v3End(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSNotifyBattle3v3End == null)
	        {
	            obj.stCSNotifyBattle3v3End = new CSNotifyBattle3v3End();
	        }
	        // The read position srcBuf holds afterwards depends only on what
	        // CSNotifyBattle3v3End.unpack consumed.
	        result = obj.stCSNotifyBattle3v3End.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// This fills stCSNotifyBattle3v3AgainstInfo. Its null test runs on every call, so the
	    /// allocation happens only for the first decode into a fresh obj.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSNotifyBattle3v3AgainstInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSNotifyBattle3v3AgainstInfo == null)
	        {
	            obj.stCSNotifyBattle3v3AgainstInfo = new CSNotifyBattle3v3AgainstInfo();
	        }
	        result = obj.stCSNotifyBattle3v3AgainstInfo.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	
	
	    /// <summary>
	    /// This decodes stCSNotifyBattle3v3CountDown. As with its neighbours, the only state
	    /// changed is this field and whatever the nested unpack does to srcBuf.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSNotifyBattle3v3CountDown(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSNotifyBattle3v3CountDown == null)
	        {
	            obj.stCSNotifyBattle3v3CountDown = new CSNotifyBattle3v3CountDown();
	        }
	        result = obj.stCSNotifyBattle3v3CountDown.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// This fills stCSNotify3v3TeamMemberBriefInfo and returns its unpack status as is.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSNotify3v3TeamMemberBriefInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSNotify3v3TeamMemberBriefInfo == null)
	        {
	            obj.stCSNotify3v3TeamMemberBriefInfo = new CSNotify3v3TeamMemberBriefInfo();
	        }
	        // If this unpack fails, the error is returned and obj still points at the instance
	        // that was being filled.
	        result = obj.stCSNotify3v3TeamMemberBriefInfo.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	
	
	    //跨服3V3
	    private static TdrError.ErrorType unpack_stCSReqEnterKuaFu3v3Battle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        // This writes stCSReqEnterKuaFu3v3Battle, a field separate from stCSReqEnter3v3Battle,
	        // so the two enter requests are stored independently on obj.
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSReqEnterKuaFu3v3Battle == null)
	        {
	            obj.stCSReqEnterKuaFu3v3Battle = new CSReqEnterKuaFu3v3Battle();
	        }
	        result = obj.stCSReqEnterKuaFu3v3Battle.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	
	
	    /// <summary>
	    /// This begins the JieYi group and keeps the same steps: fill the field if null, delegate
	    /// to its unpack, pass the error code back.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSReqJieYiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSReqJieYiInfo == null)
	        {
	            obj.stCSReqJieYiInfo = new CSReqJieYiInfo();
	        }
	        result = obj.stCSReqJieYiInfo.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// For example, when two JieYi info responses are decoded into one obj, the first call sees
	    /// null and allocates. The second sees the existing CSResJieYiInfo and hands it to unpack
	    /// again, so one object serves both.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSResJieYiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSResJieYiInfo == null)
	        {
	            obj.stCSResJieYiInfo = new CSResJieYiInfo();
	        }
	        result = obj.stCSResJieYiInfo.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// This fills stCSReqAcceptJieYiTask. The return value is the nested unpack status, with no
	    /// change between success and failure handling.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSReqAcceptJieYiTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSReqAcceptJieYiTask == null)
	        {
	            obj.stCSReqAcceptJieYiTask = new CSReqAcceptJieYiTask();
	        }
	        result = obj.stCSReqAcceptJieYiTask.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// stCSReqCommitJieYiTask is set before it is read, so its unpack call never runs on a null
	    /// reference.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSReqCommitJieYiTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSReqCommitJieYiTask == null)
	        {
	            obj.stCSReqCommitJieYiTask = new CSReqCommitJieYiTask();
	        }
	        result = obj.stCSReqCommitJieYiTask.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// This fills stCSReqAddJieYiMember. Its response counterpart further down uses its own
	    /// field.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSReqAddJieYiMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSReqAddJieYiMember == null)
	        {
	            obj.stCSReqAddJieYiMember = new CSReqAddJieYiMember();
	        }
	        result = obj.stCSReqAddJieYiMember.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	
	    /// <summary>
	    /// This is the check-commit request. It and the response below each keep their own object
	    /// on obj.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSReqCheckCommitJieYi(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSReqCheckCommitJieYi == null)
	        {
	            obj.stCSReqCheckCommitJieYi = new CSReqCheckCommitJieYi();
	        }
	        result = obj.stCSReqCheckCommitJieYi.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// It fills stCSResCheckCommitJieYi and leaves the request field untouched, even when both
	    /// arrive on the same reused obj.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSResCheckCommitJieYi(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSResCheckCommitJieYi == null)
	        {
	            obj.stCSResCheckCommitJieYi = new CSResCheckCommitJieYi();
	        }
	        result = obj.stCSResCheckCommitJieYi.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	
	    /// <summary>
	    /// It decodes stCSResCommitJieYiTaskSucc. Any error from its unpack goes back as the
	    /// method's result.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSResCommitJieYiTaskSucc(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSResCommitJieYiTaskSucc == null)
	        {
	            obj.stCSResCommitJieYiTaskSucc = new CSResCommitJieYiTaskSucc();
	        }
	        result = obj.stCSResCommitJieYiTaskSucc.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// This is the response side of add-member. It is created lazily, just like the request at
	    /// stCSReqAddJieYiMember.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSResAddJieYiMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSResAddJieYiMember == null)
	        {
	            obj.stCSResAddJieYiMember = new CSResAddJieYiMember();
	        }
	        result = obj.stCSResAddJieYiMember.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
		
	    /// <summary>
	    /// This fills stCSReqChgJieYiNickName. The tab indentation differs from its neighbours, but
	    /// the steps are identical.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSReqChgJieYiNickName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChgJieYiNickName == null)
			{
				obj.stCSReqChgJieYiNickName = new CSReqChgJieYiNickName();
			}
			result = obj.stCSReqChgJieYiNickName.unpack(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
	
	
	    /// <summary>
	    /// It fills stCSResChgJieYiNickName, reusing any instance left from an earlier decode into
	    /// the same obj.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSResChgJieYiNickName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSResChgJieYiNickName == null)
	        {
	            obj.stCSResChgJieYiNickName = new CSResChgJieYiNickName();
	        }
	        result = obj.stCSResChgJieYiNickName.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
		
	    /// <summary>
	    /// It decodes stCSReqSetJieYiAnnouncement through its own unpack, with the shared buffer
	    /// passed by ref.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSReqSetJieYiAnnouncement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSetJieYiAnnouncement == null)
			{
				obj.stCSReqSetJieYiAnnouncement = new CSReqSetJieYiAnnouncement();
			}
			result = obj.stCSReqSetJieYiAnnouncement.unpack(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
	
	
	    /// <summary>
	    /// This is the announcement response. The same version cutVer governs it as governs the
	    /// request above.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSResSetJieYiAnnouncement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSResSetJieYiAnnouncement == null)
	        {
	            obj.stCSResSetJieYiAnnouncement = new CSResSetJieYiAnnouncement();
	        }
	        result = obj.stCSResSetJieYiAnnouncement.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
		/// <summary>
		/// It fills stCSReqDelJieYiMember; a null field triggers the single allocation.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqDelJieYiMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDelJieYiMember == null)
			{
				obj.stCSReqDelJieYiMember = new CSReqDelJieYiMember();
			}
			result = obj.stCSReqDelJieYiMember.unpack(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
	
	
	    /// <summary>
	    /// It fills stCSResDelJieYiMember and returns its unpack status without inspecting the
	    /// decoded content.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSResDelJieYiMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSResDelJieYiMember == null)
	        {
	            obj.stCSResDelJieYiMember = new CSResDelJieYiMember();
	        }
	        result = obj.stCSResDelJieYiMember.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
		/// <summary>
		/// It fills stCSReqAppointJieYiPos. Only this field and the buffer are affected.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqAppointJieYiPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAppointJieYiPos == null)
			{
				obj.stCSReqAppointJieYiPos = new CSReqAppointJieYiPos();
			}
			result = obj.stCSReqAppointJieYiPos.unpack(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
	
	
	    /// <summary>
	    /// This is the appoint response. It keeps its object separate from the appoint request's
	    /// field.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSResAppointJieYiPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSResAppointJieYiPos == null)
	        {
	            obj.stCSResAppointJieYiPos = new CSResAppointJieYiPos();
	        }
	        result = obj.stCSResAppointJieYiPos.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
		/// <summary>
		/// It fills stCSReqDeposeJieYiPos by lazy creation followed by unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqDeposeJieYiPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDeposeJieYiPos == null)
			{
				obj.stCSReqDeposeJieYiPos = new CSReqDeposeJieYiPos();
			}
			result = obj.stCSReqDeposeJieYiPos.unpack(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
	
	
	    /// <summary>
	    /// This is the depose response. Its result is whatever CSResDeposeJieYiPos.unpack reports.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSResDeposeJieYiPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSResDeposeJieYiPos == null)
	        {
	            obj.stCSResDeposeJieYiPos = new CSResDeposeJieYiPos();
	        }
	        result = obj.stCSResDeposeJieYiPos.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
		/// <summary>
		/// It fills stCSReqTransJieYiMaster. If unpack fails, the half-filled object stays on obj.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqTransJieYiMaster(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqTransJieYiMaster == null)
			{
				obj.stCSReqTransJieYiMaster = new CSReqTransJieYiMaster();
			}
			result = obj.stCSReqTransJieYiMaster.unpack(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
	
	
	    /// <summary>
	    /// This is the transfer response, stored in stCSResTransJieYiMaster.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSResTransJieYiMaster(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSResTransJieYiMaster == null)
	        {
	            obj.stCSResTransJieYiMaster = new CSResTransJieYiMaster();
	        }
	        result = obj.stCSResTransJieYiMaster.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	
	    /// <summary>
	    /// This is the check-add request, a separate field from stCSReqAddJieYiMember, so the two
	    /// requests never overwrite each other.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSReqCheckAddJieYiMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSReqCheckAddJieYiMember == null)
	        {
	            obj.stCSReqCheckAddJieYiMember = new CSReqCheckAddJieYiMember();
	        }
	        result = obj.stCSReqCheckAddJieYiMember.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// This is the check-add response, filled the same way into stCSResCheckAddJieYiMember.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSResCheckAddJieYiMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSResCheckAddJieYiMember == null)
	        {
	            obj.stCSResCheckAddJieYiMember = new CSResCheckAddJieYiMember();
	        }
	        result = obj.stCSResCheckAddJieYiMember.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// It fills stCSNotifyAcceptJieYiTask, a notify kept apart from the stCSReqAcceptJieYiTask
	    /// request field.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSNotifyAcceptJieYiTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSNotifyAcceptJieYiTask == null)
	        {
	            obj.stCSNotifyAcceptJieYiTask = new CSNotifyAcceptJieYiTask();
	        }
	        result = obj.stCSNotifyAcceptJieYiTask.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// It fills stCSNotifyJieYiHelp. The help-click request further down uses a different
	    /// field.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSNotifyJieYiHelp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSNotifyJieYiHelp == null)
	        {
	            obj.stCSNotifyJieYiHelp = new CSNotifyJieYiHelp();
	        }
	        result = obj.stCSNotifyJieYiHelp.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// It fills stCSReqGetJieYiActInfo; its response has its own helper below.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSReqGetJieYiActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSReqGetJieYiActInfo == null)
	        {
	            obj.stCSReqGetJieYiActInfo = new CSReqGetJieYiActInfo();
	        }
	        result = obj.stCSReqGetJieYiActInfo.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// It fills stCSResGetJieYiActInfo, reusing an existing instance when one is present.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSResGetJieYiActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSResGetJieYiActInfo == null)
	        {
	            obj.stCSResGetJieYiActInfo = new CSResGetJieYiActInfo();
	        }
	        result = obj.stCSResGetJieYiActInfo.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
		/// <summary>
		/// It fills stCSReqOptJieYiAct. The paired response helper follows directly.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqOptJieYiAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOptJieYiAct == null)
			{
				obj.stCSReqOptJieYiAct = new CSReqOptJieYiAct();
			}
			result = obj.stCSReqOptJieYiAct.unpack(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
	
		/// <summary>
		/// It fills stCSResOptJieYiAct and passes the unpack status back unchanged.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResOptJieYiAct(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResOptJieYiAct == null)
			{
				obj.stCSResOptJieYiAct = new CSResOptJieYiAct();
			}
			result = obj.stCSResOptJieYiAct.unpack(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
	
	    /// <summary>
	    /// It fills stCSReqJieYiHelpClick. This is the last JieYi helper before the WX subscribe
	    /// group.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSReqJieYiHelpClick(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSReqJieYiHelpClick == null)
	        {
	            obj.stCSReqJieYiHelpClick = new CSReqJieYiHelpClick();
	        }
	        result = obj.stCSReqJieYiHelpClick.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// This starts the WX subscribe group, a set and clear request with a response for each,
	    /// each pair in its own fields.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSReqSetWXSubscribe(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSReqSetWXSubscribe == null)
	        {
	            obj.stCSReqSetWXSubscribe = new CSReqSetWXSubscribe();
	        }
	        result = obj.stCSReqSetWXSubscribe.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// It fills stCSResSetWXSubscribe. A failure leaves the object assigned and returns the
	    /// error.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSResSetWXSubscribe(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSResSetWXSubscribe == null)
	        {
	            obj.stCSResSetWXSubscribe = new CSResSetWXSubscribe();
	        }
	        result = obj.stCSResSetWXSubscribe.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// It fills stCSReqClearWXSubscribe, separate from the set-subscribe request field.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSReqClearWXSubscribe(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSReqClearWXSubscribe == null)
	        {
	            obj.stCSReqClearWXSubscribe = new CSReqClearWXSubscribe();
	        }
	        result = obj.stCSReqClearWXSubscribe.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	
	    /// <summary>
	    /// This is the clear response, the final helper here. It follows the same path: allocate if
	    /// null, unpack with the shared buffer and version, return the status.
	    /// </summary>
	    private static TdrError.ErrorType unpack_stCSResClearWXSubscribe(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
	        if (obj.stCSResClearWXSubscribe == null)
	        {
	            obj.stCSResClearWXSubscribe = new CSResClearWXSubscribe();
	        }
	        result = obj.stCSResClearWXSubscribe.unpack(ref srcBuf, cutVer);
	        if (result != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return result;
	        }
	        return result;
	    }
	}
}
