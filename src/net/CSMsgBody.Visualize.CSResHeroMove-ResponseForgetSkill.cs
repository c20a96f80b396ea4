/*
 * Writes a labeled, indented text dump of one member object of a CSMsgBody into a TdrVisualBuf,
 * with one private static helper per member. Every helper follows the same sequence. If its member
 * is null, it returns the union-selected-field-is-null code. Otherwise it prints the member name
 * in square brackets through TdrBufUtil.printVariable, then calls the member's own visualize
 * method one indent level deeper. A negative indent is passed down unchanged rather than
 * incremented, so it never turns zero or positive on the way down. The TdrError code of each step
 * is checked, and the first non-success code is returned at once, ending that helper's output
 * there.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Dumps stCSResHeroMove under its label. With indent 2 the label is printed at 2 and the
        /// nested visualize gets 3; with indent -1 both calls get -1.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResHeroMove(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            // Every path that reaches the end reassigns this local, so the value returned always
            // comes from the last call made, not from this initial success value.
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            // The null test comes before anything is printed, so a null member adds no label to
            // destBuf and the caller gets the null-field code instead of TDR_NO_ERROR.
            if (null==obj.stCSResHeroMove) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The label is a literal copy of the field name in brackets. Nothing ties it to the
            // field at compile time, so a renamed member needs this text edited by hand. The final
            // argument is true in every helper here.
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResHeroMove]", true);
            // If the label cannot be printed, the member's visualize is never called.
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            // A negative indent is kept as it is. Adding one to -1 would give 0, a non-negative
            // value that this same test treats as the indented case.
            if( 0 > indent) {
                tdrError = obj.stCSResHeroMove.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // For a non-negative indent the member's fields go one level under the label, e.g.
                // 0 becomes 1.
                tdrError = obj.stCSResHeroMove.visualize(ref destBuf, indent + 1, separator);
            }
            // The caller sees the member's own visualize result, so a failure inside the member is
            // not hidden by the label print that succeeded before it.
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSReqAssistMove. destBuf is passed by ref to both the label print and the
        /// nested visualize, so both write into the buffer the caller holds, label first and then
        /// the member's fields beneath it.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqAssistMove(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSReqAssistMove) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAssistMove]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSReqAssistMove.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSReqAssistMove.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSResAssistMove. The helper is static and reads the member from obj rather
        /// than this, so it works on any CSMsgBody passed in. obj itself must not be null, because
        /// obj.stCSResAssistMove is read before any check and would throw.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResAssistMove(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSResAssistMove) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResAssistMove]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSResAssistMove.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSResAssistMove.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifyAssistMove. separator goes unchanged to both calls, so the label and
        /// the nested fields use the single separator character chosen by the caller.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyAssistMove(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifyAssistMove) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAssistMove]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifyAssistMove.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifyAssistMove.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifyDumpManMove. The indent rises by exactly one here: a caller at indent
        /// 1 gets the label at 1 and the member's fields started at 2.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyDumpManMove(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifyDumpManMove) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDumpManMove]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifyDumpManMove.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifyDumpManMove.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSReqNpcMove. A null member is reported with the null-field code rather than
        /// printed as an empty section, and no label is written in that case.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqNpcMove(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSReqNpcMove) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqNpcMove]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSReqNpcMove.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSReqNpcMove.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSResNpcMove. The early exits follow call order, so the returned code belongs
        /// to the first step that did not succeed. A failed label returns before the member is
        /// touched.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResNpcMove(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSResNpcMove) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResNpcMove]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSResNpcMove.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSResNpcMove.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSReqChangeNpcPos. With indent 5 the label goes out at 5 and visualize
        /// receives 6. With indent -3 both receive -3, because only non-negative values are
        /// incremented.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqChangeNpcPos(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSReqChangeNpcPos) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqChangeNpcPos]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSReqChangeNpcPos.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSReqChangeNpcPos.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifyNpcEnterMap. The field name appears in four places: the null test,
        /// both visualize calls and the label literal. A rename has to touch all four.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyNpcEnterMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifyNpcEnterMap) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyNpcEnterMap]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifyNpcEnterMap.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifyNpcEnterMap.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifyNpcLeaveMap. Nothing in obj is assigned here. The helper only reads
        /// the member reference and hands it to that member's visualize method.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyNpcLeaveMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifyNpcLeaveMap) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyNpcLeaveMap]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifyNpcLeaveMap.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifyNpcLeaveMap.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifyNpcMovePara. The member is left to print its own fields. This helper
        /// contributes only the bracketed label and the one extra indent level.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyNpcMovePara(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifyNpcMovePara) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyNpcMovePara]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifyNpcMovePara.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifyNpcMovePara.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifyDynBlockInfo. Zero counts as non-negative, so an indent of 0 is
        /// incremented: label at 0, member fields starting at 1.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyDynBlockInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifyDynBlockInfo) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDynBlockInfo]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifyDynBlockInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifyDynBlockInfo.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifyAddDynBlock. Only the member reference is tested for null. Its
        /// contents are not inspected here, and any problem inside them surfaces only as the code
        /// its visualize returns.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyAddDynBlock(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifyAddDynBlock) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAddDynBlock]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifyAddDynBlock.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifyAddDynBlock.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifyDelDynBlock. It returns TDR_NO_ERROR only when the member is present,
        /// the label printed and the nested visualize succeeded. Any other value is the null-field
        /// code or is passed up unchanged from the step that produced it.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyDelDynBlock(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifyDelDynBlock) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDelDynBlock]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifyDelDynBlock.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifyDelDynBlock.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifyDynTransInfo. The two branches of the indent test differ only in the
        /// indent handed to visualize. The label print always receives the caller's indent as
        /// given.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyDynTransInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifyDynTransInfo) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDynTransInfo]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifyDynTransInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifyDynTransInfo.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifyAddDynTrans. The label is printed before the nested call so that the
        /// member's fields follow the bracketed name. Swapping the two calls would put the fields
        /// above the name that introduces them.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyAddDynTrans(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifyAddDynTrans) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAddDynTrans]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifyAddDynTrans.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifyAddDynTrans.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifyDelDynTrans. With indent 1 and separator '\n', printVariable gets (1,
        /// '\n', "[stCSNotifyDelDynTrans]", true), then visualize gets (2, '\n').
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyDelDynTrans(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifyDelDynTrans) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDelDynTrans]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifyDelDynTrans.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifyDelDynTrans.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifySafeAreaInfo. A failure from printVariable returns without calling the
        /// member, so a caller that sees that error cannot assume any of this member's fields were
        /// written.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifySafeAreaInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifySafeAreaInfo) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySafeAreaInfo]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifySafeAreaInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifySafeAreaInfo.visualize(ref destBuf, indent + 1, separator);
            }
            // This check and the return after it hand back the same value, so success and failure
            // of the member both leave through the member's own code.
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifyAddSafeArea. A present member never returns the initial TDR_NO_ERROR
        /// itself. Its result is always whatever printVariable or the nested visualize last
        /// produced.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyAddSafeArea(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifyAddSafeArea) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAddSafeArea]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifyAddSafeArea.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifyAddSafeArea.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifyDelSafeArea. Called with indent -1, the label and the member both
        /// receive -1. Called with 2, the label gets 2 and the member 3.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyDelSafeArea(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifyDelSafeArea) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDelSafeArea]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifyDelSafeArea.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifyDelSafeArea.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifyActorNotExistInServer. A null member ends the helper at once with the
        /// null-field code, before the label, so no bracketed name appears for a member that is not
        /// set.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyActorNotExistInServer(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifyActorNotExistInServer) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyActorNotExistInServer]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifyActorNotExistInServer.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifyActorNotExistInServer.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifyFarViewNpcLeaveMap. The member is read from obj for the null test and
        /// again for visualize, with no local copy. The helper therefore expects obj not to change
        /// while it runs.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyFarViewNpcLeaveMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifyFarViewNpcLeaveMap) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFarViewNpcLeaveMap]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifyFarViewNpcLeaveMap.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifyFarViewNpcLeaveMap.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSReqGetFollowActorPos. The member's visualize result becomes this helper's
        /// result: success there gives TDR_NO_ERROR, and any error code it reports is returned as
        /// it is.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetFollowActorPos(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSReqGetFollowActorPos) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetFollowActorPos]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSReqGetFollowActorPos.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSReqGetFollowActorPos.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSResGetFollowActorPos. printVariable gets the same true flag in every helper
        /// here, so labels for all members go through one call shape and differ only in their
        /// bracketed text.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetFollowActorPos(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSResGetFollowActorPos) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetFollowActorPos]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSResGetFollowActorPos.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSResGetFollowActorPos.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stCSNotifySpeedCheckData. For a non-negative indent the helper adds exactly one
        /// level, e.g. 4 becomes 5, however deep the member's own structure goes.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifySpeedCheckData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stCSNotifySpeedCheckData) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySpeedCheckData]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stCSNotifySpeedCheckData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stCSNotifySpeedCheckData.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stRequestDoSkill. Its label has no CS prefix because labels are the field name
        /// in square brackets, copied exactly.
        /// </summary>
        private static TdrError.ErrorType visualize_stRequestDoSkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stRequestDoSkill) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRequestDoSkill]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stRequestDoSkill.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stRequestDoSkill.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stRequestCancelSkill. obj must be non-null. The member itself may be null, and
        /// that case comes back as a returned code, not an exception.
        /// </summary>
        private static TdrError.ErrorType visualize_stRequestCancelSkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stRequestCancelSkill) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRequestCancelSkill]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stRequestCancelSkill.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stRequestCancelSkill.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stResponseSkillResult. There are three outcomes: the null-field code with no
        /// label, the printVariable error after a failed label, or the member's visualize result
        /// after a printed label.
        /// </summary>
        private static TdrError.ErrorType visualize_stResponseSkillResult(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stResponseSkillResult) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stResponseSkillResult]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stResponseSkillResult.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stResponseSkillResult.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            // Reached on every path that got past the label, so it carries exactly the code from
            // stResponseSkillResult.visualize.
            return tdrError;
        }
        /// <summary>
        /// Handles stNotifyDoSkill. The caller chooses the separator once and it is reused as it
        /// is, so the label and fields of one section always share it.
        /// </summary>
        private static TdrError.ErrorType visualize_stNotifyDoSkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stNotifyDoSkill) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNotifyDoSkill]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stNotifyDoSkill.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stNotifyDoSkill.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stNotifySkillEffect. Indent 0 gives label 0 and fields 1; indent -2 gives -2 for
        /// both. The member never receives a smaller indent than its label.
        /// </summary>
        private static TdrError.ErrorType visualize_stNotifySkillEffect(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stNotifySkillEffect) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNotifySkillEffect]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stNotifySkillEffect.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stNotifySkillEffect.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stNotifyBuffSKill. The label keeps the field's casing, capital K included, since
        /// it is copied from the member name.
        /// </summary>
        private static TdrError.ErrorType visualize_stNotifyBuffSKill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stNotifyBuffSKill) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNotifyBuffSKill]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stNotifyBuffSKill.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stNotifyBuffSKill.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stRequestLearnSkill. The helper prints at most one line of its own, the label.
        /// All further text for this member comes from the member's visualize call.
        /// </summary>
        private static TdrError.ErrorType visualize_stRequestLearnSkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stRequestLearnSkill) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRequestLearnSkill]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stRequestLearnSkill.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stRequestLearnSkill.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stResponseLearnSkill. Because each step returns as soon as it fails, the
        /// member's visualize never runs after the label print has reported an error.
        /// </summary>
        private static TdrError.ErrorType visualize_stResponseLearnSkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stResponseLearnSkill) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stResponseLearnSkill]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stResponseLearnSkill.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stResponseLearnSkill.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stRequestForgetSkill. The helper catches no exceptions. Anything thrown by
        /// printVariable or by the member's visualize passes straight to the caller, while errors
        /// reported as codes are returned.
        /// </summary>
        private static TdrError.ErrorType visualize_stRequestForgetSkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stRequestForgetSkill) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRequestForgetSkill]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            if( 0 > indent) {
                tdrError = obj.stRequestForgetSkill.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Non-negative path: a caller at indent 3 sees the stRequestForgetSkill fields
                // start at 4, one level under the label printed at 3.
                tdrError = obj.stRequestForgetSkill.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
        /// <summary>
        /// Handles stResponseForgetSkill. Indent 0 puts the label "[stResponseForgetSkill]" at
        /// level 0 and the member's fields from level 1. A null member yields
        /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and no label.
        /// </summary>
        private static TdrError.ErrorType visualize_stResponseForgetSkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType tdrError = TdrError.ErrorType.TDR_NO_ERROR;
            if (null==obj.stResponseForgetSkill) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdrError = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stResponseForgetSkill]", true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            // The negative-indent path hands the same negative value on, so a negative indent
            // given at the top is never turned into a non-negative one here.
            if( 0 > indent) {
                tdrError = obj.stResponseForgetSkill.visualize(ref destBuf, indent, separator);
            }
            else
            {
                tdrError = obj.stResponseForgetSkill.visualize(ref destBuf, indent + 1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != tdrError)
                return tdrError;
            return tdrError;
        }
       
    }
}
