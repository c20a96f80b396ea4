/*
 * Writes a readable, indented text dump of individual members of CSMsgBody into a TdrVisualBuf,
 * with one static method per member. Each method first checks that its member is non-null, then
 * writes a bracketed label with TdrBufUtil.printVariable at the given indent, and then hands the
 * same buffer to the member's own visualize method at one deeper indent. The buffer is passed by
 * ref through every step, so the label and the member's contents land in it in that order. A null
 * member ends a method before anything is written, and a failed label write ends it with
 * printVariable's code.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Renders the stCSReqShenBingBattle member. The result is the null-field error, the first
        /// failing code from the label write, or otherwise whatever the member's own visualize
        /// returns.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqShenBingBattle(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // The null check comes first so that nothing at all is written to destBuf for a
            // missing member; without it, the visualize call below would throw on a null reference
            // instead of yielding an error code.
            if (obj.stCSReqShenBingBattle == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // The label is the field name in square brackets, written at the caller's indent,
            // which is the level the member's contents are nested one step beneath.
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqShenBingBattle]", true);
            // A failed label write stops here and its code is returned unchanged, so the member's
            // contents are never appended after a header that did not go out.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            // Worked values: indent 0 gives childIndent 1, indent 3 gives 4, and indent -1 stays
            // -1. A negative indent is therefore carried through every nesting level unchanged
            // rather than climbing toward zero.
            int childIndent = indent < 0 ? indent : indent + 1;
            // The child's return value becomes this method's result directly, so TDR_NO_ERROR here
            // means both the label and the body were written.
            return obj.stCSReqShenBingBattle.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Same header-then-body sequence applied to stCSResShenBingBattle; in the dump, only the
        /// bracketed label separates its output from the request form above.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResShenBingBattle(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // A null member yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, and destBuf is left
            // exactly as the caller passed it.
            if (obj.stCSResShenBingBattle == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResShenBingBattle]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            // With indent 1, the label goes out at level 1 and the member's fields at level 2.
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSResShenBingBattle.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSReqShenBingShow; the order is fixed, with the label first and the contents
        /// second, because both are appended to the same buffer.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqShenBingShow(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSReqShenBingShow == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // The label literal must match the field it introduces; renaming the field without
            // updating this string would make the dump label one member with another's name.
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqShenBingShow]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            // The indent is only raised when it is zero or positive, so callers that pass a
            // negative value get the same value at every depth.
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSReqShenBingShow.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSResShenBingShow with the same null check, label and nested visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResShenBingShow(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSResShenBingShow == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // destBuf is passed by ref, so whatever printVariable does to the buffer variable is
            // what the nested visualize call receives next.
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResShenBingShow]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSResShenBingShow.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSReqShenBingCompose; any change to the indent rule should be made in every
        /// sibling method, since each one computes childIndent on its own.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqShenBingCompose(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSReqShenBingCompose == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            // On success, destBuf holds the label line, and the member's contents are appended
            // after it by the call below.
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqShenBingCompose]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSReqShenBingCompose.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSResShenBingCompose; a non-null but empty member still produces the label,
        /// followed by whatever its own visualize writes.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResShenBingCompose(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSResShenBingCompose == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResShenBingCompose]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            // Example: indent 5 gives childIndent 6, so the member's fields sit one level under
            // this label.
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSResShenBingCompose.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSReqShenBingRestore with the same three steps; the null check is the only
        /// exit that leaves the buffer untouched.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqShenBingRestore(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSReqShenBingRestore == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqShenBingRestore]", true);
            // Returning early here keeps the first failure's code rather than letting a later step
            // overwrite it.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSReqShenBingRestore.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSResShenBingRestore; the separator char is passed unchanged to both the label
        /// write and the nested visualize, so one dump uses one separator throughout.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResShenBingRestore(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSResShenBingRestore == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResShenBingRestore]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSResShenBingRestore.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSReqShenBingPieceConvert: member check, bracketed label, then the nested dump
        /// at indent plus one unless the indent is negative.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqShenBingPieceConvert(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSReqShenBingPieceConvert == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqShenBingPieceConvert]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            // indent 2 becomes 3 here; indent -2 stays -2.
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSReqShenBingPieceConvert.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSResShenBingPieceConvert; its result is decided by the first step that does
        /// not succeed.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResShenBingPieceConvert(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSResShenBingPieceConvert == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResShenBingPieceConvert]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSResShenBingPieceConvert.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSNotifyThanksBackActState; a null member returns before printVariable is
        /// reached, so no partial header is left behind.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyThanksBackActState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSNotifyThanksBackActState == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyThanksBackActState]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            // Nested output follows directly after the label in destBuf, because both calls write
            // to the same buffer variable in sequence.
            return obj.stCSNotifyThanksBackActState.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSReqGetThanksBackActData with the same label-then-contents order.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetThanksBackActData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSReqGetThanksBackActData == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetThanksBackActData]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSReqGetThanksBackActData.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSResGetThanksBackActData; when the label write fails, the member's own
        /// visualize is never called.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetThanksBackActData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSResGetThanksBackActData == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetThanksBackActData]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSResGetThanksBackActData.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSReqGetThanksBackActAward; the indent passed in is used as-is for the label
        /// and raised by one only for the contents.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetThanksBackActAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSReqGetThanksBackActAward == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetThanksBackActAward]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSReqGetThanksBackActAward.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSResGetThanksBackActAward through the same null check, label write and nested
        /// visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetThanksBackActAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSResGetThanksBackActAward == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetThanksBackActAward]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSResGetThanksBackActAward.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSReqGetThanksBackActQualify; this method itself adds nothing beyond the
        /// bracketed label, and the member's data comes wholly from its own visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetThanksBackActQualify(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSReqGetThanksBackActQualify == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetThanksBackActQualify]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSReqGetThanksBackActQualify.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSResGetThanksBackActQualify; if the member is null, the caller gets the
        /// null-field code and the buffer is unchanged.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetThanksBackActQualify(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSResGetThanksBackActQualify == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetThanksBackActQualify]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSResGetThanksBackActQualify.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSNotifyKuaFuFamilyCupStatus with the label at the given indent and its
        /// contents one level deeper.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyKuaFuFamilyCupStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSNotifyKuaFuFamilyCupStatus == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyKuaFuFamilyCupStatus]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSNotifyKuaFuFamilyCupStatus.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSReqKuaFuFamilyCupRoundInfo; with indent 0, the label is at level 0 and the
        /// contents at level 1.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqKuaFuFamilyCupRoundInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSReqKuaFuFamilyCupRoundInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqKuaFuFamilyCupRoundInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSReqKuaFuFamilyCupRoundInfo.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSResKuaFuFamilyCupRoundInfo; the code returned is TDR_NO_ERROR only when the
        /// nested visualize itself reports success.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResKuaFuFamilyCupRoundInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSResKuaFuFamilyCupRoundInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResKuaFuFamilyCupRoundInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSResKuaFuFamilyCupRoundInfo.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSReqKuaFuFamilyCupHistoryInfo through the same three ordered steps.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqKuaFuFamilyCupHistoryInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSReqKuaFuFamilyCupHistoryInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqKuaFuFamilyCupHistoryInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSReqKuaFuFamilyCupHistoryInfo.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSResKuaFuFamilyCupHistoryInfo; swapping the label write and the nested call
        /// would put the header after the contents in the dump.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResKuaFuFamilyCupHistoryInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSResKuaFuFamilyCupHistoryInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResKuaFuFamilyCupHistoryInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSResKuaFuFamilyCupHistoryInfo.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSReqKuaFuFamilyCupRankAward; the member reference is read twice, once for the
        /// null test and once for the visualize call.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqKuaFuFamilyCupRankAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSReqKuaFuFamilyCupRankAward == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqKuaFuFamilyCupRankAward]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSReqKuaFuFamilyCupRankAward.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSNotifyKuaFuFamilyCupRankAwardStatus with the same null check, bracketed
        /// label and nested visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyKuaFuFamilyCupRankAwardStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSNotifyKuaFuFamilyCupRankAwardStatus == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyKuaFuFamilyCupRankAwardStatus]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSNotifyKuaFuFamilyCupRankAwardStatus.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSReqKuaFuFamilyCupRankInfo; a negative indent is passed unchanged to the
        /// member's visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqKuaFuFamilyCupRankInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSReqKuaFuFamilyCupRankInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqKuaFuFamilyCupRankInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSReqKuaFuFamilyCupRankInfo.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSResKuaFuFamilyCupRankInfo; the first failing step's code is what the caller
        /// sees.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResKuaFuFamilyCupRankInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSResKuaFuFamilyCupRankInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResKuaFuFamilyCupRankInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSResKuaFuFamilyCupRankInfo.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSReqGetFamilySlyTriggerBossRefreshInfo; a long field name only lengthens the
        /// label string, and the steps are identical to the siblings'.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetFamilySlyTriggerBossRefreshInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSReqGetFamilySlyTriggerBossRefreshInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetFamilySlyTriggerBossRefreshInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSReqGetFamilySlyTriggerBossRefreshInfo.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSResGetFamilySlyTriggerBossRefreshInfo with the label first and the nested
        /// contents second.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetFamilySlyTriggerBossRefreshInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSResGetFamilySlyTriggerBossRefreshInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetFamilySlyTriggerBossRefreshInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSResGetFamilySlyTriggerBossRefreshInfo.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSReqGetFamilySlyPworldInfoList; a null member writes nothing and returns the
        /// null-field code.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetFamilySlyPworldInfoList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSReqGetFamilySlyPworldInfoList == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetFamilySlyPworldInfoList]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSReqGetFamilySlyPworldInfoList.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSResGetFamilySlyPworldInfoList; how any list inside the member is printed is
        /// left entirely to the member's own visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetFamilySlyPworldInfoList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSResGetFamilySlyPworldInfoList == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetFamilySlyPworldInfoList]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSResGetFamilySlyPworldInfoList.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSNotifyNewFamilySlyPworldOpen with the same header-then-body order into the
        /// shared buffer.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyNewFamilySlyPworldOpen(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSNotifyNewFamilySlyPworldOpen == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyNewFamilySlyPworldOpen]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSNotifyNewFamilySlyPworldOpen.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSNotifyFamilySlyPWorldProgressInfoUpdate; indent 4 puts the label at 4 and
        /// the contents at 5.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyFamilySlyPWorldProgressInfoUpdate(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSNotifyFamilySlyPWorldProgressInfoUpdate == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilySlyPWorldProgressInfoUpdate]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            return obj.stCSNotifyFamilySlyPWorldProgressInfoUpdate.visualize(ref destBuf, childIndent, separator);
        }

        /// <summary>
        /// Renders stCSNotifyFamilySlyPWorldSettle through the same steps: a null check, then the
        /// label, then the nested visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyFamilySlyPWorldSettle(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            if (obj.stCSNotifyFamilySlyPWorldSettle == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilySlyPWorldSettle]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            int childIndent = indent < 0 ? indent : indent + 1;
            // As in every sibling, this call's result is returned unchanged to the caller.
            return obj.stCSNotifyFamilySlyPWorldSettle.visualize(ref destBuf, childIndent, separator);
        }
    }
}
