/*
 * Renders each selectable member of the CSMsgBody message union as indented text into a
 * TdrVisualBuf, with one private static helper per member. Every helper follows the same path: it
 * rejects a null member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, writes a bracketed label through
 * TdrBufUtil.printVariable at the caller's indent, and then lets the member's own visualize method
 * write its fields one indent level deeper. The buffer is passed by ref and shared across these
 * calls, so the label is written before the member's content. The first non-success code stops the
 * helper and is returned unchanged, and a negative indent is forwarded without adjustment.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public partial class CSMsgBody
    {
        #region 可视化打印
        /// <summary>
        /// Prints the stCSReqNanManEnterBattleField member: a null check, then a label, then the
        /// member's own fields. It returns TDR_NO_ERROR only when both the label write and the
        /// nested visualize succeed; otherwise it returns the first failing code.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqNanManEnterBattleField(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // Starts as success, and each later step overwrites it, so the value returned is the
            // one from the last call that ran.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Checked before anything is written, so a null member leaves destBuf as it was and
            // the caller gets a union-specific code instead of a NullReferenceException from the
            // visualize call below.
            if (obj.stCSReqNanManEnterBattleField == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label is written at the caller's own indent, one level above the member's fields
            // that follow it.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqNanManEnterBattleField]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A negative indent is forwarded unchanged. Adding one would push it toward the
            // non-negative range: for example, -1 would become 0 and take on the other branch's
            // meaning at the next level.
            if (0 > indent)
            {
                iRet = obj.stCSReqNanManEnterBattleField.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: with indent 2, the label is at level 2 and the member's fields are at
                // level 3, so they nest beneath it.
                iRet = obj.stCSReqNanManEnterBattleField.visualize(ref destBuf, 1 + indent, separator);
            }

            // A failure from the nested visualize is passed straight up. On success, control
            // reaches a return of the same value.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Runs the same sequence for stCSReqSendInvadeCommand. Only that member of obj is read; no
        /// other part of the message body is touched or changed.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqSendInvadeCommand(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Null here means this union member holds no object, so there is nothing to print and
            // the helper reports TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
            if (obj.stCSReqSendInvadeCommand == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // If this label write fails, the method returns before calling the member's visualize,
            // so no member content is written after a missing label.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSendInvadeCommand]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqSendInvadeCommand.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // For indent 0, the label sits at level 0 and the member's content at level 1.
                iRet = obj.stCSReqSendInvadeCommand.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Visualizes stCSNotifyInvadeCommand into the shared buffer. Because destBuf is passed by
        /// ref, whatever printVariable and the nested visualize do to it is seen by the caller.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyInvadeCommand(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if (obj.stCSNotifyInvadeCommand == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyInvadeCommand]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The two branches differ only in the indent given to the member: unchanged when
            // negative, one level deeper otherwise.
            if (0 > indent)
            {
                iRet = obj.stCSNotifyInvadeCommand.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // In a default unchecked build, an indent of int.MaxValue would wrap to
                // int.MinValue here, and the member would then receive a negative indent.
                iRet = obj.stCSNotifyInvadeCommand.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Writes stCSReqNanManBattleInfo. The separator is not examined here; it is passed
        /// unchanged to both the label write and the member's visualize, so both parts use the same
        /// character.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqNanManBattleInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // The member is tested before any output, so a missing stCSReqNanManBattleInfo
            // produces no text at all, not even its label.
            if (obj.stCSReqNanManBattleInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqNanManBattleInfo]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                // Example: with indent -3, both the label and the member receive -3; no level is
                // added.
                iRet = obj.stCSReqNanManBattleInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqNanManBattleInfo.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Prints stCSResNanManBattleInfo in the same null, label, nested order as the helpers
        /// above. Its return value is the status code alone; the text goes into destBuf.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResNanManBattleInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Returning here skips both the label and the nested call, so the error code is the
            // only effect.
            if (obj.stCSResNanManBattleInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResNanManBattleInfo]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResNanManBattleInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: with indent 1, the label is at level 1 and the fields of
                // stCSResNanManBattleInfo are at level 2.
                iRet = obj.stCSResNanManBattleInfo.visualize(ref destBuf, 1 + indent, separator);
            }

            // The nested status is tested once more, but both exits hand back the same iRet.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Handles the stCSNotifyNanmanScroePlat member. The member name is used as it stands, both
        /// for the field access and inside the bracketed label.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyNanmanScroePlat(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if (obj.stCSNotifyNanmanScroePlat == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label text is the member name wrapped in square brackets, so the output
            // identifies which union member follows.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyNanmanScroePlat]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // This branch runs only when indent is below zero.
            if (0 > indent)
            {
                iRet = obj.stCSNotifyNanmanScroePlat.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyNanmanScroePlat.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Prints stCSReqNanmanGoHome. Being private and static, it can only be reached from inside
        /// the CSMsgBody class, and it takes the instance explicitly as obj.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqNanmanGoHome(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Null check on stCSReqNanmanGoHome before any output is produced.
            if (obj.stCSReqNanmanGoHome == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // This call runs only after the null check passes; its failure ends the method with
            // that code.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqNanmanGoHome]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqNanmanGoHome.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // The nesting step adds exactly one level, no matter how large a non-negative
                // indent already is.
                iRet = obj.stCSReqNanmanGoHome.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Visualizes stCSReqCommitMusician as a bracketed label followed by the member's own
        /// output. It keeps the same early-exit order as every other helper here.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqCommitMusician(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if (obj.stCSReqCommitMusician == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Label first: the member's visualize appends after it in the same buffer, so swapping
            // these calls would put the fields ahead of their label.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCommitMusician]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Example: an indent of -1 is kept as -1 for the nested call.
            if (0 > indent)
            {
                iRet = obj.stCSReqCommitMusician.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqCommitMusician.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Prints stCSResCommitMusician. On a null member, a failed label or a failed nested
        /// visualize, the corresponding code is returned without further writes.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResCommitMusician(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // A null stCSResCommitMusician is the only input this method rejects itself; the
            // indent and separator are not validated here.
            if (obj.stCSResCommitMusician == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCommitMusician]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResCommitMusician.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: with indent 4, the member's content is at level 5 under a label at
                // level 4.
                iRet = obj.stCSResCommitMusician.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Writes stCSReqCommitTreasure into destBuf. The obj argument itself is not null-checked;
        /// only its stCSReqCommitTreasure member is.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqCommitTreasure(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if (obj.stCSReqCommitTreasure == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The last argument, true, is passed as is to printVariable for every label in these
            // helpers.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCommitTreasure]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The sign test chooses whether the member gets an extra level; zero counts as
            // non-negative and is incremented.
            if (0 > indent)
            {
                iRet = obj.stCSReqCommitTreasure.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqCommitTreasure.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Prints stCSResCommitTreasure with the same three-step flow: null check, label, nested
        /// output.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResCommitTreasure(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Reports the union error when this member is null, before the buffer is touched.
            if (obj.stCSResCommitTreasure == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCommitTreasure]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResCommitTreasure.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 0 becomes 1 for the stCSResCommitTreasure fields.
                iRet = obj.stCSResCommitTreasure.visualize(ref destBuf, 1 + indent, separator);
            }

            // A nested failure is returned at once. Any text already written by the label and by
            // the member before it failed stays in destBuf.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Visualizes stCSNotifyDefencerCountryNanmanInfoChange. This helper is the same as the
        /// others apart from the member it reads and the label it prints.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyDefencerCountryNanmanInfoChange(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if (obj.stCSNotifyDefencerCountryNanmanInfoChange == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label repeats the long member name in brackets, so the output can be matched to
            // this field by name.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDefencerCountryNanmanInfoChange]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyDefencerCountryNanmanInfoChange.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // The member writes its fields one level deeper than this label, so nested
                // structures step inward one level per union or struct boundary.
                iRet = obj.stCSNotifyDefencerCountryNanmanInfoChange.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Prints stCSReqNanmanInfo as a label plus nested fields and returns the resulting status
        /// code.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqNanmanInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Null means no stCSReqNanmanInfo object is set; the method returns the union error
            // without writing.
            if (obj.stCSReqNanmanInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqNanmanInfo]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Example: indent -2 stays -2, and indent 3 becomes 4 for the member.
            if (0 > indent)
            {
                iRet = obj.stCSReqNanmanInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqNanmanInfo.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Handles stCSResNanmanInfo. Its status is TDR_NO_ERROR only if the label write and the
        /// nested visualize both succeed.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResNanmanInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if (obj.stCSResNanmanInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // A failure here prevents the nested visualize from running at all.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResNanmanInfo]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResNanmanInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResNanmanInfo.visualize(ref destBuf, 1 + indent, separator);
            }

            // The final status is whatever stCSResNanmanInfo.visualize reported.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Writes stCSNotifyNanmanStat into the buffer under its bracketed name.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyNanmanStat(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Guarded first so the member's visualize is never called on a null reference.
            if (obj.stCSNotifyNanmanStat == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyNanmanStat]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyNanmanStat.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: with indent 5, the label is at 5 and the member's lines are at 6.
                iRet = obj.stCSNotifyNanmanStat.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Prints stCSReqNanmanKingBid, stopping at the first failing step and returning that
        /// step's code.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqNanmanKingBid(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // A null member ends the method immediately with the union error code.
            if (obj.stCSReqNanmanKingBid == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqNanmanKingBid]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Negative indents skip the increment; non-negative ones, including 0, get one extra
            // level.
            if (0 > indent)
            {
                iRet = obj.stCSReqNanmanKingBid.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqNanmanKingBid.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Visualizes stCSResNanmanKingBid by the same label-then-content sequence.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResNanmanKingBid(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if (obj.stCSResNanmanKingBid == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label goes out at the unmodified indent supplied by the caller.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResNanmanKingBid]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResNanmanKingBid.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 1 becomes 2 for the member.
                iRet = obj.stCSResNanmanKingBid.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Prints stCSReqNanmanKingChooseTarget. Only this member is read from obj, and it is not
        /// modified here.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqNanmanKingChooseTarget(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Returns the union error if stCSReqNanmanKingChooseTarget is null, and writes nothing
            // in that case.
            if (obj.stCSReqNanmanKingChooseTarget == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqNanmanKingChooseTarget]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqNanmanKingChooseTarget.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 7 gives the member's fields level 8 beneath a level-7 label.
                iRet = obj.stCSReqNanmanKingChooseTarget.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Writes stCSResNanmanKingChooseTarget and returns the first error encountered, or
        /// success.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResNanmanKingChooseTarget(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if (obj.stCSResNanmanKingChooseTarget == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Writes the bracketed member name; a non-success result skips the nested output.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResNanmanKingChooseTarget]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // With a negative indent, the member receives the identical value, so label and fields
            // share one indent.
            if (0 > indent)
            {
                iRet = obj.stCSResNanmanKingChooseTarget.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResNanmanKingChooseTarget.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Visualizes stCSReqNanmanKingConvene with a null check, label and nested fields, in that
        /// order.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqNanmanKingConvene(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // The null test must come before the label so that a missing member never leaves an
            // orphan label in destBuf.
            if (obj.stCSReqNanmanKingConvene == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqNanmanKingConvene]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqNanmanKingConvene.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 0 gives level 0 for the label and level 1 for the fields.
                iRet = obj.stCSReqNanmanKingConvene.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Prints stCSResNanmanKingConvene. Apart from the member and label, it matches the
        /// request-side helper above.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResNanmanKingConvene(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if (obj.stCSResNanmanKingConvene == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Any error from the label write is returned without touching the member.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResNanmanKingConvene]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResNanmanKingConvene.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Non-negative indents are incremented once for the nested content.
                iRet = obj.stCSResNanmanKingConvene.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Writes stCSNotifyNanmanKingConvene under its bracketed name into the shared buffer.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyNanmanKingConvene(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // A null stCSNotifyNanmanKingConvene yields the union error and no output.
            if (obj.stCSNotifyNanmanKingConvene == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyNanmanKingConvene]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Example: indent -5 is handed to the member unchanged as -5.
            if (0 > indent)
            {
                iRet = obj.stCSNotifyNanmanKingConvene.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyNanmanKingConvene.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Prints stCSReqNanmanSignup, returning TDR_NO_ERROR only after both writes succeed.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqNanmanSignup(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Reports the union error before any output when the member is null.
            if (obj.stCSReqNanmanSignup == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqNanmanSignup]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqNanmanSignup.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 2 becomes 3 for the fields of stCSReqNanmanSignup.
                iRet = obj.stCSReqNanmanSignup.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Visualizes stCSResNanmanSignup by the same three steps; destBuf accumulates both the
        /// label and the member's text.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResNanmanSignup(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if (obj.stCSResNanmanSignup == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label is written at the caller's indent, before the member's text.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResNanmanSignup]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A negative indent passes through unchanged to the nested call.
            if (0 > indent)
            {
                iRet = obj.stCSResNanmanSignup.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResNanmanSignup.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Prints stCSReqNanManHistory. As elsewhere, the obj argument is assumed non-null, and
        /// only the member is checked.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqNanManHistory(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Stops with the union error when no stCSReqNanManHistory object is present.
            if (obj.stCSReqNanManHistory == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqNanManHistory]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqNanManHistory.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 10 becomes 11 for the member.
                iRet = obj.stCSReqNanManHistory.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Writes stCSResNanManHistory, with the label first and then the member's own visualize
        /// output one level in.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResNanManHistory(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if (obj.stCSResNanManHistory == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // A failed label write ends the method here with that code.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResNanManHistory]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResNanManHistory.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // The extra level makes the member's fields appear beneath the
                // stCSResNanManHistory label.
                iRet = obj.stCSResNanManHistory.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Visualizes stCSReqGetNanManInvaderStatement, returning the first error or success.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetNanManInvaderStatement(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Null member: nothing is written and the union error is returned.
            if (obj.stCSReqGetNanManInvaderStatement == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetNanManInvaderStatement]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqGetNanManInvaderStatement.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 0 becomes 1, and indent -1 would instead stay -1 in the branch
                // above.
                iRet = obj.stCSReqGetNanManInvaderStatement.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Prints stCSResGetNanManInvaderStatement by the same null, label, nested steps.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetNanManInvaderStatement(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if (obj.stCSResGetNanManInvaderStatement == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label uses the member name in brackets at the caller's indent.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetNanManInvaderStatement]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResGetNanManInvaderStatement.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResGetNanManInvaderStatement.visualize(ref destBuf, 1 + indent, separator);
            }

            // The nested status becomes the method's result, whether success or failure.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Writes stCSReqGetNanManDefenderStatement into destBuf under its label.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetNanManDefenderStatement(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Guard against a null stCSReqGetNanManDefenderStatement before any write.
            if (obj.stCSReqGetNanManDefenderStatement == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetNanManDefenderStatement]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqGetNanManDefenderStatement.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 3 gives the member level 4.
                iRet = obj.stCSReqGetNanManDefenderStatement.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Visualizes stCSResGetNanManDefenderStatement and returns the first non-success code, if
        /// any.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetNanManDefenderStatement(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if (obj.stCSResGetNanManDefenderStatement == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // If this write fails, the member's fields are never printed.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetNanManDefenderStatement]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A negative indent is passed along unchanged, so the label and the fields share it.
            if (0 > indent)
            {
                iRet = obj.stCSResGetNanManDefenderStatement.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResGetNanManDefenderStatement.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Prints stCSNotifyNanManInvaderStatement as a bracketed label followed by its nested
        /// content.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyNanManInvaderStatement(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Returns the union error with no output if the member is null.
            if (obj.stCSNotifyNanManInvaderStatement == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyNanManInvaderStatement]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyNanManInvaderStatement.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 6 becomes 7 for the nested content.
                iRet = obj.stCSNotifyNanManInvaderStatement.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Writes stCSNotifyNanManDefenderStatement into the shared buffer in label-then-content
        /// order.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyNanManDefenderStatement(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if (obj.stCSNotifyNanManDefenderStatement == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // A non-success status from the label write stops the method before the nested call.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyNanManDefenderStatement]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyNanManDefenderStatement.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // One level is added so the member's lines nest beneath this label.
                iRet = obj.stCSNotifyNanManDefenderStatement.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Visualizes stCSReqNanmanWorldList and returns success only when both the label and the
        /// nested output are written.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqNanmanWorldList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // When stCSReqNanmanWorldList is null, the method leaves destBuf untouched and returns
            // the union error.
            if (obj.stCSReqNanmanWorldList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqNanmanWorldList]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqNanmanWorldList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: indent 0 becomes 1 for the fields of stCSReqNanmanWorldList.
                iRet = obj.stCSReqNanmanWorldList.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Prints stCSResNanmanWorldList, following the same guard, label and nested steps as the
        /// request helper above.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResNanmanWorldList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            if (obj.stCSResNanmanWorldList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label is written before the member's content so the output reads top-down.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResNanmanWorldList]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A negative indent is kept as is for the nested call.
            if (0 > indent)
            {
                iRet = obj.stCSResNanmanWorldList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResNanmanWorldList.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }
        /// <summary>
        /// Visualizes stCSPlayerDoMusicianReq with the same shape as every helper above: null
        /// check, label at the given indent, then the member's fields one level deeper.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSPlayerDoMusicianReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // A null stCSPlayerDoMusicianReq produces the union error code and no text.
            if (obj.stCSPlayerDoMusicianReq == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // If this label write fails, its code is returned and the member is never visualized.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSPlayerDoMusicianReq]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSPlayerDoMusicianReq.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Example: with indent 2, the label is at level 2 and the fields of
                // stCSPlayerDoMusicianReq are at level 3.
                iRet = obj.stCSPlayerDoMusicianReq.visualize(ref destBuf, 1 + indent, separator);
            }

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            // Returns TDR_NO_ERROR here unless the nested visualize reported an error, which was
            // already returned above.
            return iRet;
        }
        #endregion

    }

}
