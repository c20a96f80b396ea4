/*
 * Renders members of the CSMsgBody message union as indented text into a TdrVisualBuf, with one
 * private static helper per member. Every helper runs the same three steps. It rejects a null
 * member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, writes a bracketed header naming the member
 * through TdrBufUtil.printVariable, and then hands the same buffer to the member's own visualize
 * method, one indent level deeper unless the indent is negative. Failures are returned as a
 * TdrError.ErrorType rather than thrown, and the first failing step ends the helper. Apart from
 * the buffer passed by reference, the helpers share no state.
 */
namespace net
{
    public partial class CSMsgBody
    {
        #region visualize
        /// <summary>
        /// Writes stCSResFamilyCupSeasonBettingInfo as a "[stCSResFamilyCupSeasonBettingInfo]"
        /// header followed by that member's own fields. It reads no other member of obj and returns
        /// the first error code any step produces.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResFamilyCupSeasonBettingInfo(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // Starts as TDR_NO_ERROR and is overwritten by each call, so the value returned always
            // comes from the last step that ran.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A null member is rejected before anything is written, so destBuf is left exactly as
            // the caller passed it. The error name refers to the union's selected field being
            // empty.
            if (obj.stCSResFamilyCupSeasonBettingInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The header uses the caller's indent unchanged, so it lines up with sibling fields,
            // and the member's contents are indented relative to it below.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSResFamilyCupSeasonBettingInfo]",
                                            true);
            // If the header cannot be written, the nested contents are skipped and the header's
            // own error code is returned.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A negative indent is passed through as is. Adding one to -1 would give 0, which is
            // no longer negative, so the sign the caller chose would not survive into the nested
            // call.
            if (0 > indent)
            {
                iRet = obj.stCSResFamilyCupSeasonBettingInfo.visualize(ref destBuf, indent, separator);

            }
            else
            {
                // For a non-negative indent the contents go one level deeper than the header. For
                // example, indent 2 puts the header at 2 and the member's fields at 3.
                iRet = obj.stCSResFamilyCupSeasonBettingInfo.visualize(ref destBuf, indent + 1, separator);
            }

            // Whether the nested call fails or succeeds, its code is what the method returns. A
            // failure here leaves the header already in destBuf with partial or no contents after
            // it.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            // Reached with TDR_NO_ERROR only when both the header and the contents were written.
            return iRet;
        }
        /// <summary>
        /// Renders stCSReqFamilyCupSeasonBetting in the same header-then-contents order as the
        /// other helpers. The obj parameter supplies the body, because the method is static and has
        /// no instance of its own.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqFamilyCupSeasonBetting(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Null check comes first so that no half-written header is left for a member that has
            // nothing to show.
            if (obj.stCSReqFamilyCupSeasonBetting == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label is the member name in square brackets, and separator is forwarded
            // untouched to both this call and the nested one.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSReqFamilyCupSeasonBetting]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Indent 0 becomes 1 for the contents, while -1 stays -1, keeping negative layouts
            // negative all the way down.
            if (0 > indent)
            {
                iRet = obj.stCSReqFamilyCupSeasonBetting.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSReqFamilyCupSeasonBetting.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSResFamilyCupSeasonBetting. The return value is TDR_NO_ERROR only if the null
        /// check, the header and the nested visualize all succeed.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResFamilyCupSeasonBetting(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Returns before touching destBuf when the member is null, so callers can retry or
            // skip without cleaning up output.
            if (obj.stCSResFamilyCupSeasonBetting == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSResFamilyCupSeasonBetting]",
                                            true);
            // Stops after a failed header so the member's fields are never written without their
            // label.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResFamilyCupSeasonBetting.visualize(ref destBuf, indent, separator);

            }
            else
            {
                // The nested call receives the same buffer by ref, so its text follows directly
                // after the header this method wrote.
                iRet = obj.stCSResFamilyCupSeasonBetting.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSResEnterKuafuFamilyCup: bracketed header at the given indent, then that
        /// object's own visualize output beneath it.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResEnterKuafuFamilyCup(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // An unset member yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL rather than a
            // NullReferenceException from the visualize call below.
            if (obj.stCSResEnterKuafuFamilyCup == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSResEnterKuafuFamilyCup]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // With indent 3 the contents are written at 4, and with indent -2 they are written at
            // -2, because only non-negative values are incremented.
            if (0 > indent)
            {
                iRet = obj.stCSResEnterKuafuFamilyCup.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSResEnterKuafuFamilyCup.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSNotifyKuafuFamilyCupBegin. Like every helper here, it reports failure
        /// through the returned code and never throws on a null member.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyKuafuFamilyCupBegin(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyKuafuFamilyCupBegin == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Writes the "[stCSNotifyKuafuFamilyCupBegin]" label first so the nested fields appear
            // under a heading that names the member.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSNotifyKuafuFamilyCupBegin]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyKuafuFamilyCupBegin.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSNotifyKuafuFamilyCupBegin.visualize(ref destBuf, indent + 1, separator);
            }

            // The nested result is passed back unchanged, so the caller sees the exact error the
            // member's own visualize reported.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSReqEnterKuafuFamilyCup. Output is header then contents, and the header is
        /// written even if the contents later fail.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqEnterKuafuFamilyCup(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Guarding here keeps the null case distinguishable from a header-write failure, since
            // the two return different codes.
            if (obj.stCSReqEnterKuafuFamilyCup == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSReqEnterKuafuFamilyCup]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Keeps the indent negative when it already is, so the nested visualize receives the
            // caller's sign unchanged.
            if (0 > indent)
            {
                iRet = obj.stCSReqEnterKuafuFamilyCup.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSReqEnterKuafuFamilyCup.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSNotifyKuafuFamilyCupWorldID under a bracketed header, one level deeper than
        /// the header for non-negative indents.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyKuafuFamilyCupWorldID(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Nothing is appended to destBuf when this member is null, and the only result is the
            // null-field error code.
            if (obj.stCSNotifyKuafuFamilyCupWorldID == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label text matches the member name exactly, which is how the printed output can
            // be tied back to the field.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSNotifyKuafuFamilyCupWorldID]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyKuafuFamilyCupWorldID.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSNotifyKuafuFamilyCupWorldID.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSReqGetCutFlagMapInfo. The sequence is null check, header, and then the
        /// member's own visualize, stopping at the first error.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetCutFlagMapInfo(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetCutFlagMapInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Printed at the unchanged indent. For example, a caller at indent 1 gets the header
            // at 1 and the fields at 2.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSReqGetCutFlagMapInfo]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqGetCutFlagMapInfo.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSReqGetCutFlagMapInfo.visualize(ref destBuf, indent + 1, separator);
            }

            // Any error from the nested call ends here with that code, leaving the header and
            // whatever the member wrote before failing.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSRspGetCutFlagMapInfo using the same steps as the request helper above,
        /// differing only in the member it reads and the label it prints.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRspGetCutFlagMapInfo(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Rejecting null up front means the nested call below can dereference the member
            // without a further check.
            if (obj.stCSRspGetCutFlagMapInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSRspGetCutFlagMapInfo]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Negative indents bypass the increment, so a caller passing -1 has the contents
            // written with -1 as well.
            if (0 > indent)
            {
                iRet = obj.stCSRspGetCutFlagMapInfo.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSRspGetCutFlagMapInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSReqApplyCutFlag as a labelled block, returning TDR_NO_ERROR only when the
        /// whole block was written.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqApplyCutFlag(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqApplyCutFlag == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSReqApplyCutFlag]",
                                            true);
            // A failed header write is returned immediately, so the nested visualize never runs on
            // a buffer that already reported an error.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqApplyCutFlag.visualize(ref destBuf, indent, separator);

            }
            else
            {
                // Contents sit one level under the header when the indent is zero or positive, for
                // example 0 becomes 1.
                iRet = obj.stCSReqApplyCutFlag.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSRspApplyCutFlag. Only this one member of obj is read, and other union
        /// members are ignored even if set.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRspApplyCutFlag(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The null-member code is returned before any write, which leaves the buffer in its
            // prior state.
            if (obj.stCSRspApplyCutFlag == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSRspApplyCutFlag]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSRspApplyCutFlag.visualize(ref destBuf, indent, separator);

            }
            else
            {
                // The separator is forwarded unchanged, so the member's contents use the same
                // separator character as the header.
                iRet = obj.stCSRspApplyCutFlag.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSNotifyCutFlagStart with its bracketed name first and its own fields after it
        /// in destBuf.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyCutFlagStart(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // An absent member produces TDR_ERR_UNION_SELECTE_FIELD_IS_NULL instead of an empty
            // block.
            if (obj.stCSNotifyCutFlagStart == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSNotifyCutFlagStart]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Passing a negative indent through unchanged means -3 stays -3 rather than rising
            // toward zero.
            if (0 > indent)
            {
                iRet = obj.stCSNotifyCutFlagStart.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSNotifyCutFlagStart.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSNotifyCutFlagEnd. Error handling is fail-fast: each step's code is checked
        /// before the next step runs.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyCutFlagEnd(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyCutFlagEnd == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Header at the caller's indent, so several members printed by sibling helpers line up
            // in one column.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSNotifyCutFlagEnd]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyCutFlagEnd.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSNotifyCutFlagEnd.visualize(ref destBuf, indent + 1, separator);
            }

            // The code returned here and the code returned below are the same value, which is the
            // nested call's result.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSNotifyCutFlagInfo as a named block whose contents come from the member's own
        /// visualize method.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyCutFlagInfo(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Stops before writing when the member is null, so the output never contains an
            // unmatched "[stCSNotifyCutFlagInfo]" label.
            if (obj.stCSNotifyCutFlagInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSNotifyCutFlagInfo]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyCutFlagInfo.visualize(ref destBuf, indent, separator);

            }
            else
            {
                // For indent 5 the nested fields are written at 6, one step below the header.
                iRet = obj.stCSNotifyCutFlagInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSNotifyFlagNpcHP. It returns the null-field error, the header's error, or the
        /// nested result, whichever comes first.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyFlagNpcHP(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyFlagNpcHP == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label names this member so its fields can be found in a long dump of the message
            // body.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSNotifyFlagNpcHP]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Only a non-negative indent is incremented, which keeps the negative case from
            // becoming 0 after one level.
            if (0 > indent)
            {
                iRet = obj.stCSNotifyFlagNpcHP.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSNotifyFlagNpcHP.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSNotifyCutFlagResult in header-then-contents order into the shared buffer.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyCutFlagResult(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The null guard means a missing member is reported by code rather than by an
            // exception from the nested call.
            if (obj.stCSNotifyCutFlagResult == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSNotifyCutFlagResult]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyCutFlagResult.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSNotifyCutFlagResult.visualize(ref destBuf, indent + 1, separator);
            }

            // A nested failure is returned as is, and the already written header stays in destBuf.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSReqBeautySendGift. Each step writes into the same ref buffer, so later
        /// output follows earlier output.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqBeautySendGift(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Checked first so that nothing at all is printed for an unset member.
            if (obj.stCSReqBeautySendGift == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSReqBeautySendGift]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqBeautySendGift.visualize(ref destBuf, indent, separator);

            }
            else
            {
                // Indent 1 becomes 2 for the member's fields, so they read as children of the
                // header line.
                iRet = obj.stCSReqBeautySendGift.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSResBeautySendGift, the response counterpart of the helper above, with the
        /// same steps and error rules.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResBeautySendGift(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResBeautySendGift == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The bracketed label goes out at the incoming indent before any of the member's
            // fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSResBeautySendGift]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A caller using a negative indent gets it back unchanged in the nested call, for
            // example -1 stays -1.
            if (0 > indent)
            {
                iRet = obj.stCSResBeautySendGift.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSResBeautySendGift.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSNotifyBeautyGift as a labelled block and returns the first non-success code
        /// encountered.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBeautyGift(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // With a null member, destBuf receives nothing and the caller gets
            // TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
            if (obj.stCSNotifyBeautyGift == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSNotifyBeautyGift]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyBeautyGift.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSNotifyBeautyGift.visualize(ref destBuf, indent + 1, separator);
            }

            // Returns the nested error directly, so partial output may remain after the header.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSNotifyGiftToBeauty. Only this member is inspected, and the rest of obj is
        /// not read.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyGiftToBeauty(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyGiftToBeauty == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Header written at the same indent the caller passed, with the label taken from the
            // member name.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSNotifyGiftToBeauty]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyGiftToBeauty.visualize(ref destBuf, indent, separator);

            }
            else
            {
                // Non-negative indents go one deeper here, for example 4 to 5, so the member's
                // contents nest under its header.
                iRet = obj.stCSNotifyGiftToBeauty.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSReqBeautyGiftRankVisibleInfo under a bracketed header, stopping at the first
        /// failing step.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqBeautyGiftRankVisibleInfo(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Null is reported by code before any output, keeping the buffer unchanged for this
            // case.
            if (obj.stCSReqBeautyGiftRankVisibleInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSReqBeautyGiftRankVisibleInfo]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Leaves a negative indent as it is, because adding one could turn -1 into the
            // non-negative value 0.
            if (0 > indent)
            {
                iRet = obj.stCSReqBeautyGiftRankVisibleInfo.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSReqBeautyGiftRankVisibleInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSResBeautyGiftRankVisibleInfo, the response counterpart of the request helper
        /// above.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResBeautyGiftRankVisibleInfo(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResBeautyGiftRankVisibleInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSResBeautyGiftRankVisibleInfo]",
                                            true);
            // Skips the contents if the header write failed, returning that failure code.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResBeautyGiftRankVisibleInfo.visualize(ref destBuf, indent, separator);

            }
            else
            {
                // The contents are indented one more than the header, for example 0 to 1, when the
                // indent is not negative.
                iRet = obj.stCSResBeautyGiftRankVisibleInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSReqGetWorldIDName as its bracketed name followed by the member's fields.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetWorldIDName(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Guards the nested call against a null member and reports it with the union's
            // null-field error.
            if (obj.stCSReqGetWorldIDName == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSReqGetWorldIDName]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqGetWorldIDName.visualize(ref destBuf, indent, separator);

            }
            else
            {
                // Uses the same ref buffer and separator for the nested call, changing only the
                // indent.
                iRet = obj.stCSReqGetWorldIDName.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSResGetWorldIDName. Success means the header and all nested output were
        /// written without error.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetWorldIDName(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetWorldIDName == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label is written before the contents, so a later failure still leaves the header
            // in place.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSResGetWorldIDName]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A negative indent is forwarded unchanged, and a non-negative one is forwarded plus
            // one.
            if (0 > indent)
            {
                iRet = obj.stCSResGetWorldIDName.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSResGetWorldIDName.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSNotifyBeautyRoomRadioList under a header naming the member, with the same
        /// fail-fast returns.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBeautyRoomRadioList(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Returns the null-field code before printing anything for an unset member.
            if (obj.stCSNotifyBeautyRoomRadioList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSNotifyBeautyRoomRadioList]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyBeautyRoomRadioList.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSNotifyBeautyRoomRadioList.visualize(ref destBuf, indent + 1, separator);
            }

            // The nested visualize result, success or failure, becomes this method's return value.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSCreateBattle3v3TeamReq: null check, bracketed header, then the member's own
        /// fields.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSCreateBattle3v3TeamReq(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSCreateBattle3v3TeamReq == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Header at the caller's indent, for example 2, with the contents written at 3 below
            // it.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSCreateBattle3v3TeamReq]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Keeps negative indents as given so the nested call sees the same sign as this
            // header.
            if (0 > indent)
            {
                iRet = obj.stCSCreateBattle3v3TeamReq.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSCreateBattle3v3TeamReq.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSCreateBattle3v3TeamRes, the response counterpart of the create-team request
        /// above.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSCreateBattle3v3TeamRes(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A null member produces the union null-field code and leaves destBuf untouched.
            if (obj.stCSCreateBattle3v3TeamRes == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSCreateBattle3v3TeamRes]",
                                            true);
            // A header failure ends the method before the member's fields are written.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSCreateBattle3v3TeamRes.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSCreateBattle3v3TeamRes.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSGetBattle3v3TeamInfoReq as a labelled block into the shared buffer.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSGetBattle3v3TeamInfoReq(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSGetBattle3v3TeamInfoReq == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The bracketed member name is printed first so the nested fields have a visible
            // heading.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSGetBattle3v3TeamInfoReq]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSGetBattle3v3TeamInfoReq.visualize(ref destBuf, indent, separator);

            }
            else
            {
                // Non-negative indents increase by one for the contents, for example 1 becomes 2.
                iRet = obj.stCSGetBattle3v3TeamInfoReq.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSNotifyBattle3v3TeamInfo. It reads only this member of obj and returns the
        /// first error produced.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBattle3v3TeamInfo(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Checked before any write so that a missing member leaves no partial block.
            if (obj.stCSNotifyBattle3v3TeamInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSNotifyBattle3v3TeamInfo]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyBattle3v3TeamInfo.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSNotifyBattle3v3TeamInfo.visualize(ref destBuf, indent + 1, separator);
            }

            // The nested code is returned unchanged, and any header already written remains in
            // destBuf.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSJoinBattle3v3TeamReq in header-then-contents order, stopping at the first
        /// failing step.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSJoinBattle3v3TeamReq(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSJoinBattle3v3TeamReq == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Uses the incoming indent for the label so it lines up with other members printed at
            // that level.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSJoinBattle3v3TeamReq]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Leaves a negative indent unchanged so -1 is not turned into 0 for the nested call.
            if (0 > indent)
            {
                iRet = obj.stCSJoinBattle3v3TeamReq.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSJoinBattle3v3TeamReq.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSNotifyJoinBattle3v3Team under a bracketed header with the member's fields
        /// beneath it.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyJoinBattle3v3Team(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The null-field error is returned before output, so the buffer only ever holds
            // complete headers.
            if (obj.stCSNotifyJoinBattle3v3Team == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSNotifyJoinBattle3v3Team]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyJoinBattle3v3Team.visualize(ref destBuf, indent, separator);

            }
            else
            {
                // Separator and buffer pass through unchanged, and only the indent moves one level
                // deeper.
                iRet = obj.stCSNotifyJoinBattle3v3Team.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSNotifyUpdateBattle3v3TeamMemberInfo. It returns the null, header or nested
        /// result, whichever fails first.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyUpdateBattle3v3TeamMemberInfo(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyUpdateBattle3v3TeamMemberInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Writes the member's bracketed name at the caller's indent before its contents.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSNotifyUpdateBattle3v3TeamMemberInfo]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Only non-negative indents are incremented, so a negative indent reaches the nested
            // call unchanged.
            if (0 > indent)
            {
                iRet = obj.stCSNotifyUpdateBattle3v3TeamMemberInfo.visualize(ref destBuf, indent, separator);

            }
            else
            {
                iRet = obj.stCSNotifyUpdateBattle3v3TeamMemberInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }
        /// <summary>
        /// Renders stCSLeaveBattle3v3TeamReq as a header plus the member's own visualize output,
        /// following the same steps as every helper here.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSLeaveBattle3v3TeamReq(CSMsgBody obj,
                                     ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A null member ends the method with the null-field code and writes nothing.
            if (obj.stCSLeaveBattle3v3TeamReq == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                                            separator, "[stCSLeaveBattle3v3TeamReq]",
                                            true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSLeaveBattle3v3TeamReq.visualize(ref destBuf, indent, separator);

            }
            else
            {
                // For indent 0 the contents are written at 1, directly under the header.
                iRet = obj.stCSLeaveBattle3v3TeamReq.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            // TDR_NO_ERROR here means the header and the member's contents were both written.
            return iRet;
        }
        #endregion
    }
}
