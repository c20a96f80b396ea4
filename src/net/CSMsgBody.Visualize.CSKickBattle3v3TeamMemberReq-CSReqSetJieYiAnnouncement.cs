/*
 * Writes a readable text dump of single members of the message body. Each private static helper
 * takes a CSMsgBody and checks that one specific member is set. It then appends a bracketed label
 * for that member to the shared TdrVisualBuf and lets the member's own visualize method write its
 * contents under the label. The buffer is passed by ref through every call, so the label and the
 * member's output build up in the same buffer, in that order. The nested content is indented one
 * level deeper unless the caller passed a negative indent, which is forwarded unchanged. Every
 * step reports a TdrError.ErrorType, and the first code other than success ends the helper and is
 * returned.
 */
namespace net
{
    public partial class CSMsgBody
    {
                /// <summary>
                /// Appends the stCSKickBattle3v3TeamMemberReq member to destBuf as a label line
                /// followed by the member's own nested dump. The result is the first error met, or
                /// the nested visualize result when the label was written successfully.
                /// </summary>
                private static TdrError.ErrorType visualize_stCSKickBattle3v3TeamMemberReq(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            // The null check comes before any printing. A missing member leaves destBuf untouched,
            // and the caller gets the union-field error instead of a label with nothing under it.
            if (obj.stCSKickBattle3v3TeamMemberReq == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label is the member name in square brackets, written at the caller's indent with
            // the given separator. Its outcome decides whether the member's own dump runs at all.
            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSKickBattle3v3TeamMemberReq]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // A non-negative indent is raised by one so the member's fields sit one level under
            // the label; for example, a label at indent 2 puts the fields at 3. A negative indent
            // is passed through as it is, because adding one to -1 would give 0 and make it
            // non-negative.
            if(indent < 0)
                ret = obj.stCSKickBattle3v3TeamMemberReq.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSKickBattle3v3TeamMemberReq.visualize(ref destBuf,indent+1,separator);
            // The error path and the success path return the same value here, so the code returned
            // at this point is the one from visualize.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

      
        /// <summary>
        /// Same shape for stCSDismissBattle3v3TeamReq: guard, label, nested dump. The label text is
        /// a fixed string matching the member name, so renaming the field without updating the
        /// string leaves the dump showing the old name.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSDismissBattle3v3TeamReq(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSDismissBattle3v3TeamReq == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // If writing the label fails, the member's own visualize is skipped and that failure
            // code goes straight back to the caller.
            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSDismissBattle3v3TeamReq]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // Negative indents skip the increment; non-negative ones add one, so 4 becomes 5.
            if(indent < 0)
                ret = obj.stCSDismissBattle3v3TeamReq.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSDismissBattle3v3TeamReq.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

       
        /// <summary>
        /// Dumps stCSNotifyLeaveBattle3v3Team under a bracketed label. Because destBuf is a ref
        /// parameter, whatever this helper appends stays in the caller's buffer after it returns.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyLeaveBattle3v3Team(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSNotifyLeaveBattle3v3Team == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSNotifyLeaveBattle3v3Team]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // With indent 0, the label is printed at level 0 and the member at level 1. With any
            // negative indent, both use the same value.
            if(indent < 0)
                ret = obj.stCSNotifyLeaveBattle3v3Team.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSNotifyLeaveBattle3v3Team.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

     
        /// <summary>
        /// Handles stCSRecuritPlayerJoinBattle3v3TeamReq, using the member name exactly as declared
        /// in both the field access and the label string.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRecuritPlayerJoinBattle3v3TeamReq(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            // Only the member is tested for null, while obj itself is dereferenced directly, so
            // the caller must pass a non-null body.
            if (obj.stCSRecuritPlayerJoinBattle3v3TeamReq == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSRecuritPlayerJoinBattle3v3TeamReq]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // The nested visualize belongs to the member's type, so the output format of the
            // fields is defined there; this helper only places it.
            if(indent < 0)
                ret = obj.stCSRecuritPlayerJoinBattle3v3TeamReq.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSRecuritPlayerJoinBattle3v3TeamReq.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Writes stCSUpdateBattle3v3TeamBriefBattleInfo. The separator character is handed
        /// unchanged to both the label print and the nested visualize, so both pieces of output use
        /// the same separator.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSUpdateBattle3v3TeamBriefBattleInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSUpdateBattle3v3TeamBriefBattleInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSUpdateBattle3v3TeamBriefBattleInfo]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if(indent < 0)
                ret = obj.stCSUpdateBattle3v3TeamBriefBattleInfo.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSUpdateBattle3v3TeamBriefBattleInfo.visualize(ref destBuf,indent+1,separator);
            // Whatever the nested visualize returns, success or error, is the value this helper
            // returns.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

   
        /// <summary>
        /// Dumps stCSLookOtherBattle3v3TeamReq. The label goes first and the contents after it, so
        /// a reader of the buffer sees the name before the values it heads.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSLookOtherBattle3v3TeamReq(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSLookOtherBattle3v3TeamReq == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSLookOtherBattle3v3TeamReq]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // Indent 0 becomes 1 for the contents; -2 stays -2.
            if(indent < 0)
                ret = obj.stCSLookOtherBattle3v3TeamReq.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSLookOtherBattle3v3TeamReq.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

    
        /// <summary>
        /// Counterpart for stCSLookOtherBattle3v3TeamRes, following the same guard, label and
        /// nested-dump sequence as the helper above it.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSLookOtherBattle3v3TeamRes(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSLookOtherBattle3v3TeamRes == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSLookOtherBattle3v3TeamRes]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // Example: indent 5 puts the label at 5 and the member's fields at 6, while indent -3
            // puts both at -3.
            if(indent < 0)
                ret = obj.stCSLookOtherBattle3v3TeamRes.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSLookOtherBattle3v3TeamRes.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

    
        /// <summary>
        /// Dumps stCSReqApply3v3Battle. It is static and receives the body as obj, so it reads no
        /// state beyond that argument and the buffer.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqApply3v3Battle(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            // A body where this member was never assigned yields
            // TDR_ERR_UNION_SELECTE_FIELD_IS_NULL rather than an exception from calling visualize
            // on null.
            if (obj.stCSReqApply3v3Battle == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSReqApply3v3Battle]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if(indent < 0)
                ret = obj.stCSReqApply3v3Battle.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSReqApply3v3Battle.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Appends stCSReqEnter3v3Battle under its label. It has three exits: a null member, a
        /// failed label write, and the nested result.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqEnter3v3Battle(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSReqEnter3v3Battle == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSReqEnter3v3Battle]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // The member writes its own fields into the same buffer, directly after the label.
            if(indent < 0)
                ret = obj.stCSReqEnter3v3Battle.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSReqEnter3v3Battle.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }
       
        /// <summary>
        /// Dumps stCSResEnter3v3Battle. The true argument to printVariable is the same for every
        /// label in this class, so all member headers are written the same way.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResEnter3v3Battle(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSResEnter3v3Battle == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSResEnter3v3Battle]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // Only the nested call receives the adjusted indent; the label itself was printed at
            // the caller's indent.
            if(indent < 0)
                ret = obj.stCSResEnter3v3Battle.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSResEnter3v3Battle.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

     
        /// <summary>
        /// Handles stCSReq3v3BattleStatus with the same three steps. No step is retried, so one
        /// failure ends the dump of this member.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReq3v3BattleStatus(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSReq3v3BattleStatus == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSReq3v3BattleStatus]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // The nested visualize's return value is kept in ret so the caller learns whether the
            // member's fields were written.
            if(indent < 0)
                ret = obj.stCSReq3v3BattleStatus.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSReq3v3BattleStatus.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

      
        /// <summary>
        /// Dumps stCSNotify3v3BattleStatus. On success, destBuf gains the label followed by
        /// whatever the member's visualize writes.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotify3v3BattleStatus(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            // Checked first so that nothing, not even the label, is written for an unset member.
            if (obj.stCSNotify3v3BattleStatus == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSNotify3v3BattleStatus]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // An indent of 0 or more is raised by one; values below 0 reach the member unchanged.
            if(indent < 0)
                ret = obj.stCSNotify3v3BattleStatus.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSNotify3v3BattleStatus.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

  
        /// <summary>
        /// Writes stCSReq3v3HistoryData under its label, indenting the content one level deeper
        /// unless indent is negative.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReq3v3HistoryData(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSReq3v3HistoryData == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSReq3v3HistoryData]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if(indent < 0)
                ret = obj.stCSReq3v3HistoryData.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSReq3v3HistoryData.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

      
        /// <summary>
        /// Dumps stCSRes3v3HistoryData. It differs from the helper above only in the member it
        /// reads and the label text.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRes3v3HistoryData(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSRes3v3HistoryData == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSRes3v3HistoryData]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // Forwarding a negative indent unchanged keeps the nested output at the same negative
            // value as the label; for example, -1 stays -1 for both.
            if(indent < 0)
                ret = obj.stCSRes3v3HistoryData.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSRes3v3HistoryData.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

       
        /// <summary>
        /// Handles stCSNotifyBattle3v3Start. The label is the member name in brackets, written
        /// before the member's own fields.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBattle3v3Start(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSNotifyBattle3v3Start == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSNotifyBattle3v3Start]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if(indent < 0)
                ret = obj.stCSNotifyBattle3v3Start.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSNotifyBattle3v3Start.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Dumps stCSNotifyBattle3v3TeamScore. Errors from the buffer helper and from the member's
        /// visualize share the TdrError.ErrorType codes and are passed up unchanged.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBattle3v3TeamScore(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSNotifyBattle3v3TeamScore == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSNotifyBattle3v3TeamScore]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // If the member's visualize fails, that code reaches the caller. Nothing in this
            // helper removes the label already appended.
            if(indent < 0)
                ret = obj.stCSNotifyBattle3v3TeamScore.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSNotifyBattle3v3TeamScore.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

       
        /// <summary>
        /// Writes stCSNotifyBattle3v3SelfScore under the same contract as the TeamScore helper
        /// above it.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBattle3v3SelfScore(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSNotifyBattle3v3SelfScore == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSNotifyBattle3v3SelfScore]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if(indent < 0)
                ret = obj.stCSNotifyBattle3v3SelfScore.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSNotifyBattle3v3SelfScore.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Dumps stCSNotifyBattle3v3End under a label. A null member returns the union-field error
        /// and leaves destBuf as it was.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBattle3v3End(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSNotifyBattle3v3End == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSNotifyBattle3v3End]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if(indent < 0)
                ret = obj.stCSNotifyBattle3v3End.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSNotifyBattle3v3End.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Handles stCSNotifyBattle3v3AgainstInfo. Its fields are printed by the member type's own
        /// visualize, so this helper depends on nothing about their layout.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBattle3v3AgainstInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSNotifyBattle3v3AgainstInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSNotifyBattle3v3AgainstInfo]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // Example trace: with indent 3 and the label written successfully, the member writes
            // at 4 and returns TDR_NO_ERROR, which this helper then returns.
            if(indent < 0)
                ret = obj.stCSNotifyBattle3v3AgainstInfo.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSNotifyBattle3v3AgainstInfo.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Dumps stCSNotifyBattle3v3CountDown. A helper for another member would follow this same
        /// shape: guard, bracketed label, then nested visualize with the indent rule.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBattle3v3CountDown(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSNotifyBattle3v3CountDown == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSNotifyBattle3v3CountDown]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // If indent equals int.MaxValue, indent+1 wraps to int.MinValue in C#'s default
            // unchecked context, and the nested call then receives a negative value.
            if(indent < 0)
                ret = obj.stCSNotifyBattle3v3CountDown.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSNotifyBattle3v3CountDown.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

       
        /// <summary>
        /// Writes stCSNotify3v3TeamMemberBriefInfo under its label, with the usual one-level
        /// nesting.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotify3v3TeamMemberBriefInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSNotify3v3TeamMemberBriefInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSNotify3v3TeamMemberBriefInfo]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if(indent < 0)
                ret = obj.stCSNotify3v3TeamMemberBriefInfo.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSNotify3v3TeamMemberBriefInfo.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Dumps stCSReqEnterKuaFu3v3Battle, using the member name as it stands in both the field
        /// access and the label.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqEnterKuaFu3v3Battle(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSReqEnterKuaFu3v3Battle == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSReqEnterKuaFu3v3Battle]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // With indent -1, the label and contents both get -1; with 1, the contents get 2.
            if(indent < 0)
                ret = obj.stCSReqEnterKuaFu3v3Battle.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSReqEnterKuaFu3v3Battle.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Handles stCSReqJieYiInfo, the first of the JieYi members in this class, with the same
        /// guard, label and nested-dump steps.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqJieYiInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            // Only this member is checked; other members of obj are neither read nor required.
            if (obj.stCSReqJieYiInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSReqJieYiInfo]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if(indent < 0)
                ret = obj.stCSReqJieYiInfo.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSReqJieYiInfo.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Dumps stCSResJieYiInfo. The returned code is that of the last step reached.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResJieYiInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSResJieYiInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSResJieYiInfo]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // The member's fields go one level below the label unless indent is negative.
            if(indent < 0)
                ret = obj.stCSResJieYiInfo.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSResJieYiInfo.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Writes stCSReqAcceptJieYiTask under a label, with its fields one indent level deeper
        /// when indent is non-negative.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqAcceptJieYiTask(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSReqAcceptJieYiTask == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSReqAcceptJieYiTask]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if(indent < 0)
                ret = obj.stCSReqAcceptJieYiTask.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSReqAcceptJieYiTask.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Dumps stCSReqCommitJieYiTask: label first, then contents, stopping at the first step
        /// that fails.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqCommitJieYiTask(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSReqCommitJieYiTask == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSReqCommitJieYiTask]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if(indent < 0)
                ret = obj.stCSReqCommitJieYiTask.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSReqCommitJieYiTask.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Handles stCSReqAddJieYiMember. This helper itself writes only to destBuf; obj and its
        /// member are just read and passed on.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqAddJieYiMember(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSReqAddJieYiMember == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSReqAddJieYiMember]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // The member's visualize appends after the label already in destBuf; nothing here
            // clears earlier output.
            if(indent < 0)
                ret = obj.stCSReqAddJieYiMember.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSReqAddJieYiMember.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Dumps stCSReqCheckCommitJieYi. A missing member gives the union-field error before any
        /// output is written.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqCheckCommitJieYi(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSReqCheckCommitJieYi == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSReqCheckCommitJieYi]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if(indent < 0)
                ret = obj.stCSReqCheckCommitJieYi.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSReqCheckCommitJieYi.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }
        
        /// <summary>
        /// Counterpart to the CheckCommit helper above, reading stCSResCheckCommitJieYi instead.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResCheckCommitJieYi(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSResCheckCommitJieYi == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSResCheckCommitJieYi]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if(indent < 0)
                ret = obj.stCSResCheckCommitJieYi.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSResCheckCommitJieYi.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Dumps stCSResCommitJieYiTaskSucc under its label; the nested output uses the separator
        /// passed in.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResCommitJieYiTaskSucc(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSResCommitJieYiTaskSucc == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSResCommitJieYiTaskSucc]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // The contents are indented at the caller's indent plus one, or at the caller's indent
            // itself if it is negative.
            if(indent < 0)
                ret = obj.stCSResCommitJieYiTaskSucc.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSResCommitJieYiTaskSucc.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Handles stCSResAddJieYiMember with the same indent rule: 1 becomes 2 for its fields, and
        /// -1 stays -1.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResAddJieYiMember(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSResAddJieYiMember == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSResAddJieYiMember]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if(indent < 0)
                ret = obj.stCSResAddJieYiMember.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSResAddJieYiMember.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Dumps stCSReqChgJieYiNickName. The label string must stay in step with the member name
        /// for the dump to read correctly.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqChgJieYiNickName(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSReqChgJieYiNickName == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSReqChgJieYiNickName]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if(indent < 0)
                ret = obj.stCSReqChgJieYiNickName.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSReqChgJieYiNickName.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Writes stCSResChgJieYiNickName under a label. It exits on a null member, on a failed
        /// label write, or with the nested result.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResChgJieYiNickName(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSResChgJieYiNickName == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSResChgJieYiNickName]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // A failure from the nested visualize is returned to the caller, and the label written
            // before it stays in destBuf.
            if(indent < 0)
                ret = obj.stCSResChgJieYiNickName.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSResChgJieYiNickName.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Dumps stCSReqSetJieYiAnnouncement, the last helper here, following the same guard, label
        /// and nested-dump sequence as the others in this class.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqSetJieYiAnnouncement(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
        {
                TdrError.ErrorType ret;
            if (obj.stCSReqSetJieYiAnnouncement == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stCSReqSetJieYiAnnouncement]",true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // The label is at the caller's indent and the contents one level deeper when that
            // indent is non-negative; a negative indent is used for both.
            if(indent < 0)
                ret = obj.stCSReqSetJieYiAnnouncement.visualize(ref destBuf,indent,separator);
            else
                ret = obj.stCSReqSetJieYiAnnouncement.visualize(ref destBuf,indent+1,separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }
    }
}
