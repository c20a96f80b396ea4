/*
 * Writes a readable text dump of one member object of a CSMsgBody into a TdrVisualBuf, with one
 * private static helper per member field, from stCSResFeedOperationBoss through
 * stCSReqGetGuideRecord. Every helper follows the same path. It rejects a null member with
 * TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, prints a bracketed label with TdrBufUtil.printVariable, and
 * then hands the same buffer to the member's own visualize method. The buffer is passed by ref
 * through the label call and the nested call, so output builds up in call order and the label
 * always comes before the member's content. The first step that does not return TDR_NO_ERROR ends
 * the helper, and its code goes back to the caller unchanged.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Dumps the stCSResFeedOperationBoss member into destBuf: first the label
        /// "[stCSResFeedOperationBoss]", then the member's own fields through its visualize method,
        /// both written into the same buffer.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResFeedOperationBoss(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // iRet holds the status of each step; every exit below returns either a fixed error
            // code or the code of the step that just ran.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A null member gets TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before anything is written,
            // so destBuf is left untouched in that case.
            if (null == obj.stCSResFeedOperationBoss)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label is written at the caller's indent, one level above the member content that
            // follows; the separator and the true flag are passed to printVariable unchanged.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFeedOperationBoss]", true);
            // If writing the label fails, the member's visualize is never called, so no nested
            // output is written without its label.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A negative indent is passed down unchanged instead of being incremented. For
            // example, -1 stays -1, whereas adding one would turn it into 0 and give the nested
            // call a non-negative indent.
            if (0 > indent)
            {
                iRet = obj.stCSResFeedOperationBoss.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // For a non-negative indent the nested level is one deeper. With indent 2 the
                // label is printed at 2 and the member's lines are requested at 3.
                iRet = obj.stCSResFeedOperationBoss.visualize(ref destBuf, indent + 1, separator);
            }
            // An error from the nested visualize is returned as is, so the caller sees the
            // member's own code rather than a wrapped one.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // This point is reached only after the nested call returned TDR_NO_ERROR, so the value
            // returned here is success.
            return iRet;
        }
        /// <summary>
        /// Same sequence for stCSNotifyBackflowActInfo: null check, then the
        /// "[stCSNotifyBackflowActInfo]" label, then the member's visualize at the adjusted indent,
        /// stopping at the first failing step.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBackflowActInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The check reads only this one field; other members of obj are neither inspected nor
            // printed by this helper.
            if (null == obj.stCSNotifyBackflowActInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBackflowActInfo]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The comparison is strict, so an indent of exactly 0 goes to the else branch and the
            // member is printed at level 1.
            if (0 > indent)
            {
                iRet = obj.stCSNotifyBackflowActInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyBackflowActInfo.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSNotifyBackflowActUpdateStatus. Because destBuf is passed by ref, whatever
        /// printVariable appended for the label is already in the buffer when the nested visualize
        /// continues writing.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBackflowActUpdateStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyBackflowActUpdateStatus)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label is a string literal that matches the field name; renaming the field would
            // not change this text.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBackflowActUpdateStatus]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Given indent -3, both the label and the nested call receive -3; given 0, the label
            // gets 0 and the nested call gets 1.
            if (0 > indent)
            {
                iRet = obj.stCSNotifyBackflowActUpdateStatus.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyBackflowActUpdateStatus.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqBackflowLevelAct. As a worked case, indent 0 with separator '\n' prints the
        /// label at level 0 and asks the member to print its fields at level 1 with the same
        /// separator.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqBackflowLevelAct(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A null field ends the call with the union error code and no output at all.
            if (null == obj.stCSReqBackflowLevelAct)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBackflowLevelAct]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqBackflowLevelAct.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqBackflowLevelAct.visualize(ref destBuf, indent + 1, separator);
            }
            // Nested failures are passed upward, so a failure deep inside the member's own fields
            // reaches the original caller through each level of helpers.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSNotifyQiTianLeAward in the same label-then-content order; the member type must
        /// provide a visualize method taking (ref TdrVisualBuf, int, char) that returns a
        /// TdrError.ErrorType.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyQiTianLeAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Because the null test comes before printVariable, a null member never leaves a label
            // without content behind it in the buffer.
            if (null == obj.stCSNotifyQiTianLeAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyQiTianLeAward]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyQiTianLeAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyQiTianLeAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqGetQiTianLeActInfo: label "[stCSReqGetQiTianLeActInfo]" at the given
        /// indent, then the member's fields one level deeper unless the indent is negative.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetQiTianLeActInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetQiTianLeActInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // printVariable's result is checked before any nested output is attempted.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetQiTianLeActInfo]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqGetQiTianLeActInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetQiTianLeActInfo.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSRspGetQiTianLeActInfo. The separator character is passed through unchanged to
        /// both the label and the nested call, so the whole block uses one separator.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRspGetQiTianLeActInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspGetQiTianLeActInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetQiTianLeActInfo]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Only the indent differs between the two branches; the buffer and separator arguments
            // are the same in both.
            if (0 > indent)
            {
                iRet = obj.stCSRspGetQiTianLeActInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSRspGetQiTianLeActInfo.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqGetQiTianLeAward, returning the first non-success code among the null
        /// check, the label write and the nested visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetQiTianLeAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetQiTianLeAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetQiTianLeAward]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A negative indent is kept for the nested call, so the member prints at the same
            // negative level the caller supplied.
            if (0 > indent)
            {
                iRet = obj.stCSReqGetQiTianLeAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetQiTianLeAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSRspGetQiTianLeAward. Output order is fixed: the bracketed label first, then
        /// whatever the member's visualize writes.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRspGetQiTianLeAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The null test stops the call here; the label below is written only for a present
            // member.
            if (null == obj.stCSRspGetQiTianLeAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetQiTianLeAward]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSRspGetQiTianLeAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSRspGetQiTianLeAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqGetQiTianLeFinalAward. With indent 4 the label goes at level 4 and the
        /// member is asked for level 5.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetQiTianLeFinalAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetQiTianLeFinalAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // On failure here the helper returns before reaching the nested call, so the buffer
            // holds at most a partial label.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetQiTianLeFinalAward]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqGetQiTianLeFinalAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetQiTianLeFinalAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSRspGetQiTianLeFinalAward with the same three steps; each step runs only if the
        /// one before it returned TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRspGetQiTianLeFinalAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspGetQiTianLeFinalAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetQiTianLeFinalAward]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // At indent -1 there is no increment, so the nested call also receives -1.
            if (0 > indent)
            {
                iRet = obj.stCSRspGetQiTianLeFinalAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSRspGetQiTianLeFinalAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqOpenCashAwardPanel: the "[stCSReqOpenCashAwardPanel]" label, then the
        /// member's visualize into the same destBuf.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqOpenCashAwardPanel(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqOpenCashAwardPanel)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label text matches the field name, so dumps from different helpers can be told
            // apart by their bracketed headings.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOpenCashAwardPanel]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqOpenCashAwardPanel.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqOpenCashAwardPanel.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSRspOpenCashAwardPanel. The helper writes only into destBuf and does not modify
        /// obj or the member object it prints.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRspOpenCashAwardPanel(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspOpenCashAwardPanel)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspOpenCashAwardPanel]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSRspOpenCashAwardPanel.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSRspOpenCashAwardPanel.visualize(ref destBuf, indent + 1, separator);
            }
            // Any code the member returns, whether success or error, becomes this helper's result.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqGetCashAward. Calling it with a null field returns
        /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, and destBuf stays exactly as it was.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetCashAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetCashAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetCashAward]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // For indent 1 the else branch runs and the member prints at level 2.
            if (0 > indent)
            {
                iRet = obj.stCSReqGetCashAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetCashAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSRspGetCashAward in label-then-content order, returning the first failing
        /// step's code.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRspGetCashAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspGetCashAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetCashAward]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSRspGetCashAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSRspGetCashAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSNotifyQBTicketShopOpenStat. The label is written at the caller's indent and
        /// the member is written one level deeper when the indent is 0 or more.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyQBTicketShopOpenStat(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The member reference is read several times below without being stored in a local, so
            // the null test only covers the field as it is at this moment.
            if (null == obj.stCSNotifyQBTicketShopOpenStat)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyQBTicketShopOpenStat]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyQBTicketShopOpenStat.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyQBTicketShopOpenStat.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqOpenHefuPanel: null check, bracketed label, then nested visualize, stopping
        /// at the first error.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqOpenHefuPanel(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqOpenHefuPanel)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOpenHefuPanel]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A negative indent bypasses the increment, so the sign of the caller's indent is kept
            // for the nested call.
            if (0 > indent)
            {
                iRet = obj.stCSReqOpenHefuPanel.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqOpenHefuPanel.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResOpenHefuPanel. Because the buffer is shared by ref, the nested call
        /// continues from where the label ended.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResOpenHefuPanel(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResOpenHefuPanel)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResOpenHefuPanel]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResOpenHefuPanel.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResOpenHefuPanel.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqGetHefuAward, with the label "[stCSReqGetHefuAward]" printed before the
        /// member's own fields.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetHefuAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetHefuAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetHefuAward]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqGetHefuAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetHefuAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResGetHefuAward. With indent 0 the nested call gets 1; with indent -2 it gets
        /// -2.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetHefuAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResGetHefuAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetHefuAward]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResGetHefuAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResGetHefuAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqStartFightPowerAwardInfo. A null member, a failed label write and a failed
        /// nested dump each end the call at their own step.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqStartFightPowerAwardInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqStartFightPowerAwardInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label must be written successfully before the member's content is added.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqStartFightPowerAwardInfo]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqStartFightPowerAwardInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqStartFightPowerAwardInfo.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResStartFightPowerAwardInfo in the same fixed order: validate the field, write
        /// the label, then visualize the member.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResStartFightPowerAwardInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResStartFightPowerAwardInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResStartFightPowerAwardInfo]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResStartFightPowerAwardInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResStartFightPowerAwardInfo.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqGetStartFightPowerAward. The result is TDR_NO_ERROR only when the field is
        /// present and both the label write and the nested dump succeed.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetStartFightPowerAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetStartFightPowerAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetStartFightPowerAward]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqGetStartFightPowerAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetStartFightPowerAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResGetStartFightPowerAward; its member prints one level below the label unless
        /// the indent is negative.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetStartFightPowerAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResGetStartFightPowerAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetStartFightPowerAward]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResGetStartFightPowerAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResGetStartFightPowerAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSNotifyFuncGuideInfo: the "[stCSNotifyFuncGuideInfo]" label, then the member's
        /// fields through its own visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyFuncGuideInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyFuncGuideInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFuncGuideInfo]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // At indent 3 the label sits at 3 and the member at 4; at a negative indent both share
            // the caller's value.
            if (0 > indent)
            {
                iRet = obj.stCSNotifyFuncGuideInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyFuncGuideInfo.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqFuncGuideConfirm, returning the union error for a null field before any
        /// write is made.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqFuncGuideConfirm(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqFuncGuideConfirm)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFuncGuideConfirm]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqFuncGuideConfirm.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqFuncGuideConfirm.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResFuncGuideConfirm. The nested call receives the same destBuf, so the
        /// member's output is appended after the label.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResFuncGuideConfirm(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResFuncGuideConfirm)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFuncGuideConfirm]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResFuncGuideConfirm.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResFuncGuideConfirm.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqFightPowerUpgradeInfo with the bracketed label first, stopping at the first
        /// step that does not return TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqFightPowerUpgradeInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqFightPowerUpgradeInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFightPowerUpgradeInfo]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqFightPowerUpgradeInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqFightPowerUpgradeInfo.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResFightPowerUpgradeInfo. An error from the label write or from the member's
        /// visualize is returned unchanged.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResFightPowerUpgradeInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResFightPowerUpgradeInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFightPowerUpgradeInfo]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResFightPowerUpgradeInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResFightPowerUpgradeInfo.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqGetFightPowerUpgradeAward. For indent 0 the label is at level 0 and the
        /// member's fields are at level 1.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetFightPowerUpgradeAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetFightPowerUpgradeAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetFightPowerUpgradeAward]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqGetFightPowerUpgradeAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetFightPowerUpgradeAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResGetFightPowerUpgradeAward through the same three-step sequence of null
        /// check, label and nested visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetFightPowerUpgradeAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResGetFightPowerUpgradeAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetFightPowerUpgradeAward]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResGetFightPowerUpgradeAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResGetFightPowerUpgradeAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqAddGuideRecord: its label "[stCSReqAddGuideRecord]" goes into destBuf
        /// first, then the member's own content.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqAddGuideRecord(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqAddGuideRecord)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAddGuideRecord]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqAddGuideRecord.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqAddGuideRecord.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResAddGuideRecord. A null field yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and
        /// leaves the buffer unchanged.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResAddGuideRecord(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResAddGuideRecord)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResAddGuideRecord]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResAddGuideRecord.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResAddGuideRecord.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqGetGuideRecord, the last helper here, with the same order of null check,
        /// "[stCSReqGetGuideRecord]" label and nested visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetGuideRecord(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetGuideRecord)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetGuideRecord]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A negative indent is forwarded unchanged; any value of 0 or more is increased by one
            // for the nested call.
            if (0 > indent)
            {
                iRet = obj.stCSReqGetGuideRecord.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetGuideRecord.visualize(ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Reached only when every step succeeded, so the helper returns TDR_NO_ERROR.
            return iRet;
        }
    }
}
