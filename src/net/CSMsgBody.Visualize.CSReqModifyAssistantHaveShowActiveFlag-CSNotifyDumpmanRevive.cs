/*
 * Renders a selected member of the CSMsgBody message union as readable text into a TdrVisualBuf,
 * with one private static helper per member. Each helper follows the same order. First it refuses
 * a null member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before writing anything. Next it prints a
 * bracketed header naming the member through TdrBufUtil.printVariable, and then it passes the same
 * buffer to the member's own visualize method. A negative indent is passed through unchanged,
 * while a non-negative one grows by one for the nested member, so an indent of 2 puts the header
 * at 2 and the member's fields at 3. Each helper stops at the first TdrError code that is not
 * TDR_NO_ERROR and returns it to its caller.
 */
namespace net
{
    /// <summary>
    /// Class: CSMsgBody
    /// </summary>
    public partial class CSMsgBody
    {
        /// <summary>
        /// Writes the stCSReqModifyAssistantHaveShowActiveFlag member. The null check, the header
        /// and the nested call here form the pattern that every later helper in this class repeats,
        /// with only the member and the header text changed.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqModifyAssistantHaveShowActiveFlag(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // ret starts as success, but every path that reaches the end overwrites it with the
            // status of a later call, so this first value is never what the helper returns.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A null member is reported as a union selection error. The buffer is left untouched,
            // because this check runs before anything is printed.
            if (obj.stCSReqModifyAssistantHaveShowActiveFlag == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            // The header is written with indent unchanged, so it sits at the caller's level while
            // the member's own fields go one level deeper.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqModifyAssistantHaveShowActiveFlag]", true);
            // If the header cannot be written, the member's visualize is never called, so on this
            // failure the buffer holds at most what printVariable managed to write.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            // A negative indent is kept as it is rather than incremented. With indent -1 both the
            // header and the nested member receive -1, whereas indent 0 gives 0 for the header and
            // 1 for the member.
            if (indent < 0)
                ret = obj.stCSReqModifyAssistantHaveShowActiveFlag.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSReqModifyAssistantHaveShowActiveFlag.visualize(ref destBuf, indent + 1, separator);
            // Whether this check fires or not, the helper returns the member's visualize status,
            // so both exits give the same value.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Same flow for stCSChooseAssistantCardReq. A null member returns
        /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written; otherwise
        /// "[stCSChooseAssistantCardReq]" is printed, and then the member renders itself into the
        /// same buffer.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSChooseAssistantCardReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSChooseAssistantCardReq == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            // destBuf is passed by ref to both calls, so any change either call makes to the
            // caller's buffer variable carries over to the next call and back to the caller.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSChooseAssistantCardReq]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            // Worked case: for indent 3 the header goes out at 3 and the member at 4, while for
            // indent -5 both use -5.
            if (indent < 0)
                ret = obj.stCSChooseAssistantCardReq.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSChooseAssistantCardReq.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSChooseAssistantCardRes. The separator character reaches printVariable and
        /// the member's visualize unchanged, so the header and the nested fields share one
        /// separator.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSChooseAssistantCardRes(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSChooseAssistantCardRes == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSChooseAssistantCardRes]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSChooseAssistantCardRes.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSChooseAssistantCardRes.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSReqChooseAssistantCardInfo. A present member yields two writes into destBuf
        /// in a fixed order, header first and then the member's own text. A missing member yields
        /// none.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqChooseAssistantCardInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqChooseAssistantCardInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqChooseAssistantCardInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSReqChooseAssistantCardInfo.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSReqChooseAssistantCardInfo.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSNotifyChooseAssistantCardInfo. The returned code is the first status other
        /// than TDR_NO_ERROR from the header write or the member write, or TDR_NO_ERROR when both
        /// succeed.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyChooseAssistantCardInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyChooseAssistantCardInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyChooseAssistantCardInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSNotifyChooseAssistantCardInfo.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSNotifyChooseAssistantCardInfo.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSReqQunYingTeamStatus. Only the member named in the header is checked and
        /// printed; no other member of the union is read or tested here.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqQunYingTeamStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqQunYingTeamStatus == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQunYingTeamStatus]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSReqQunYingTeamStatus.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSReqQunYingTeamStatus.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSNotifyQunYingTeamStatus. The header label is a fixed string literal, so
        /// renaming the field changes the printed label only if this string is edited as well.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyQunYingTeamStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyQunYingTeamStatus == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyQunYingTeamStatus]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSNotifyQunYingTeamStatus.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSNotifyQunYingTeamStatus.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSReqQunYingConfirm. obj is dereferenced without its own check, so callers
        /// must pass a non-null CSMsgBody; only the selected member is tested for null.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqQunYingConfirm(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqQunYingConfirm == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQunYingConfirm]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSReqQunYingConfirm.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSReqQunYingConfirm.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSReqQunYingSignUp. This helper adds exactly one indent level for the member,
        /// and any deeper nesting of the member's own children is left to its visualize method.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqQunYingSignUp(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqQunYingSignUp == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQunYingSignUp]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSReqQunYingSignUp.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSReqQunYingSignUp.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSReqQunYingActStatus. Trace with indent 1: the header
        /// "[stCSReqQunYingActStatus]" is printed at 1, the member is visualized at 2, and its
        /// status becomes the result.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqQunYingActStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqQunYingActStatus == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQunYingActStatus]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSReqQunYingActStatus.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSReqQunYingActStatus.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSNotifyQunYingActStatus. A failure from printVariable is returned as it is,
        /// without being wrapped or translated, so callers see the buffer utility's own code.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyQunYingActStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyQunYingActStatus == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyQunYingActStatus]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSNotifyQunYingActStatus.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSNotifyQunYingActStatus.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSReqQunyingHistoryBattleRecord. The header keeps the field's exact spelling,
        /// including the lowercase "ying" that differs from the QunYing members above.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqQunyingHistoryBattleRecord(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqQunyingHistoryBattleRecord == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQunyingHistoryBattleRecord]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSReqQunyingHistoryBattleRecord.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSReqQunyingHistoryBattleRecord.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSResQunyingHistoryBattleRecord. The helper neither creates nor resets
        /// destBuf; it writes into whatever buffer the caller supplies.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResQunyingHistoryBattleRecord(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResQunyingHistoryBattleRecord == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResQunyingHistoryBattleRecord]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSResQunyingHistoryBattleRecord.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSResQunyingHistoryBattleRecord.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSReqGetQunyingWeekRankAward. The method is static and takes the message as
        /// obj, so it reads only that instance's member and keeps no state between calls.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetQunyingWeekRankAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetQunyingWeekRankAward == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetQunyingWeekRankAward]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            // The same member reference is read once for the null check and again for the call.
            // Nothing between the two reads assigns it in this method.
            if (indent < 0)
                ret = obj.stCSReqGetQunyingWeekRankAward.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSReqGetQunyingWeekRankAward.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSResGetQunyingWeekRankAward. On success the result comes from the member's
        /// visualize, so the success of a nested render reaches the caller through this helper.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetQunyingWeekRankAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetQunyingWeekRankAward == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetQunyingWeekRankAward]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSResGetQunyingWeekRankAward.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSResGetQunyingWeekRankAward.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSReqGetQunyingYesterdayAward. With a null member the result is the union
        /// error code even when indent or separator would otherwise be fine, because neither is
        /// examined before the check.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetQunyingYesterdayAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetQunyingYesterdayAward == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetQunyingYesterdayAward]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSReqGetQunyingYesterdayAward.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSReqGetQunyingYesterdayAward.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSResGetQunyingYesterdayAward. The header is printed with the last
        /// printVariable argument set to true, as it is for every member header in this class.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetQunyingYesterdayAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetQunyingYesterdayAward == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetQunyingYesterdayAward]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSResGetQunyingYesterdayAward.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSResGetQunyingYesterdayAward.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSReqQunyingAwardStatus. A negative indent such as -2 reaches both
        /// printVariable and the member as -2, so the member is not shifted relative to the header.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqQunyingAwardStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqQunyingAwardStatus == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQunyingAwardStatus]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSReqQunyingAwardStatus.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSReqQunyingAwardStatus.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSNotifyQunyingAwardStatus. A failure in the member's visualize is returned
        /// after the header is already in the buffer, so the header can appear without a complete
        /// body.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyQunyingAwardStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyQunyingAwardStatus == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyQunyingAwardStatus]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSNotifyQunyingAwardStatus.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSNotifyQunyingAwardStatus.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSReqQunyingBattleLocation. Each call writes one header plus one nested
        /// member, so the output for a message depends on which single member this helper is asked
        /// to show.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqQunyingBattleLocation(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqQunyingBattleLocation == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQunyingBattleLocation]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSReqQunyingBattleLocation.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSReqQunyingBattleLocation.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSResQunyingBattleLocation. Its inputs are the same four parameters as every
        /// helper here, which keeps the helpers interchangeable in signature.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResQunyingBattleLocation(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResQunyingBattleLocation == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResQunyingBattleLocation]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            // Indent 0 is not negative, so it takes this branch and the member is rendered at 1
            // under a header at 0.
            if (indent < 0)
                ret = obj.stCSResQunyingBattleLocation.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSResQunyingBattleLocation.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSCanBaiQunyingReq. If the member is present, the header is always attempted,
        /// and the member is visualized only when the header returns TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSCanBaiQunyingReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSCanBaiQunyingReq == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSCanBaiQunyingReq]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSCanBaiQunyingReq.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSCanBaiQunyingReq.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSReqQunyingCanBaiInfo. The order, header then body, is required so the
        /// bracketed name precedes the fields it labels; reversing the calls would print the label
        /// after the member's text.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqQunyingCanBaiInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqQunyingCanBaiInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQunyingCanBaiInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSReqQunyingCanBaiInfo.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSReqQunyingCanBaiInfo.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSNotifyQunyingCanBaiInfo. Three outcomes are possible: the null-member error,
        /// a header error from printVariable, or whatever the member's visualize returns.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyQunyingCanBaiInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyQunyingCanBaiInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyQunyingCanBaiInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSNotifyQunyingCanBaiInfo.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSNotifyQunyingCanBaiInfo.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSReqQunyingSelfScoreInfo. The helper performs no bounds or range checks on
        /// indent itself, so any positive indent is simply incremented for the member, for example
        /// 10 becomes 11.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqQunyingSelfScoreInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqQunyingSelfScoreInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQunyingSelfScoreInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSReqQunyingSelfScoreInfo.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSReqQunyingSelfScoreInfo.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSResQunyingSelfScoreInfo. Because it returns at the first non-success code,
        /// the caller never receives a combined or later error once an earlier step has failed.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResQunyingSelfScoreInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResQunyingSelfScoreInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResQunyingSelfScoreInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSResQunyingSelfScoreInfo.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSResQunyingSelfScoreInfo.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSNotifyQunYingBattleInfo. The header and the body use the same separator and
        /// the same buffer, so both land in one continuous piece of output.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyQunYingBattleInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyQunYingBattleInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyQunYingBattleInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSNotifyQunYingBattleInfo.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSNotifyQunYingBattleInfo.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSNotifyQunYingBattleEnd. Trace with indent -1: the null check passes, the
        /// header is written at -1, the member is written at -1, and its status is returned.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyQunYingBattleEnd(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyQunYingBattleEnd == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyQunYingBattleEnd]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            // This branch keeps a negative caller indent for the member instead of producing a
            // value one closer to zero, as incrementing -1 to 0 would.
            if (indent < 0)
                ret = obj.stCSNotifyQunYingBattleEnd.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSNotifyQunYingBattleEnd.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSNotifyQunYingStartCountDown. The only input that changes between the two
        /// calls is the indent, raised by one for the member when it is zero or above.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyQunYingStartCountDown(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyQunYingStartCountDown == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyQunYingStartCountDown]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSNotifyQunYingStartCountDown.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSNotifyQunYingStartCountDown.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSNotifyQunYingLianZhan. Nothing is written when the member is null, so a
        /// caller that checks the code can tell an unselected member apart from a render failure.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyQunYingLianZhan(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyQunYingLianZhan == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyQunYingLianZhan]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSNotifyQunYingLianZhan.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSNotifyQunYingLianZhan.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSReqQunYingTestPlay. Any exception thrown inside printVariable or the
        /// member's visualize is not caught here and passes to the caller.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqQunYingTestPlay(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqQunYingTestPlay == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQunYingTestPlay]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSReqQunYingTestPlay.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSReqQunYingTestPlay.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSNotifyQunYingLeaveOption. Keeping the label text equal to the field name
        /// lets the printed output be matched back to the member it came from.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyQunYingLeaveOption(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyQunYingLeaveOption == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyQunYingLeaveOption]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSNotifyQunYingLeaveOption.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSNotifyQunYingLeaveOption.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSReqQunYingLeave. Like each helper here, it reads obj only through this one
        /// member, so the contents of other members do not affect its output.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqQunYingLeave(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqQunYingLeave == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQunYingLeave]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            if (indent < 0)
                ret = obj.stCSReqQunYingLeave.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSReqQunYingLeave.visualize(ref destBuf, indent + 1, separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

        /// <summary>
        /// Renders stCSNotifyDumpmanRevive, the last helper in the class. It keeps the same null,
        /// header and body order as the first.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyDumpmanRevive(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyDumpmanRevive == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDumpmanRevive]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            // Both branches pass the same member and buffer, and they differ only in whether
            // indent is raised by one.
            if (indent < 0)
                ret = obj.stCSNotifyDumpmanRevive.visualize(ref destBuf, indent, separator);
            else
                ret = obj.stCSNotifyDumpmanRevive.visualize(ref destBuf, indent + 1, separator);
            // Reaching this check means the header succeeded, so the value returned here is the
            // member's own visualize result.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
            return ret;
        }

    }
}
