/*
 * Writes a readable text dump of single members of CSMsgBody into a TdrVisualBuf, with one private
 * static helper per member, each following the same three steps. A helper first returns
 * TDR_ERR_UNION_SELECTE_FIELD_IS_NULL if its member is null. It then prints a bracketed label
 * naming the member through TdrBufUtil.printVariable, and then hands the same buffer to that
 * member's own visualize method. The buffer is passed by ref, so the label and the member's output
 * go to the caller's buffer. A non-negative indent is raised by one for the member's body so it
 * nests under the label, while a negative indent is passed through unchanged; the first error from
 * any step is returned at once and later steps are skipped.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Dumps obj.stCSReqGetXGameBindStat as a label followed by the member's own output one
        /// level deeper. Example with indent 2: the label "[stCSReqGetXGameBindStat]" is printed at
        /// indent 2 and the member's visualize is called with 3. The result is TDR_NO_ERROR only
        /// when both printVariable and the nested visualize succeed.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetXGameBindStat(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The null check comes before any output, so a null member leaves destBuf without a
            // label that has no body beneath it.
            if (null == obj.stCSReqGetXGameBindStat) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            // The label is written at the caller's indent itself, before any increment is applied.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetXGameBindStat]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            // A negative indent is kept as it is rather than incremented. Adding one to -1 would
            // give 0, which is not negative, so the body would get an indent of a different sign
            // than its label.
            if (0 > indent)
            {
                iRet = obj.stCSReqGetXGameBindStat.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetXGameBindStat.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Same steps for obj.stCSResGetXGameBindStat. With indent 0, which counts as non-negative,
        /// the label goes out at 0 and the body at 1.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetXGameBindStat(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResGetXGameBindStat) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            // If printing the label fails, its error is returned here and the member's visualize
            // is never called.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetXGameBindStat]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSResGetXGameBindStat.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResGetXGameBindStat.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSReqSendBonus. The separator is passed unchanged to both printVariable
        /// and the nested visualize, so both receive the same character.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqSendBonus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqSendBonus) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSendBonus]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            // indent is an int. At int.MaxValue, indent + 1 wraps to int.MinValue under C#'s
            // default unchecked arithmetic, so the body would arrive with a negative indent.
            if (0 > indent)
            {
                iRet = obj.stCSReqSendBonus.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqSendBonus.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSRspSendBonus. destBuf is a ref parameter, so whatever printVariable does
        /// to it is what the nested visualize receives, and the caller sees the combined result.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRspSendBonus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspSendBonus) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            // The label is a fixed literal copied from the field name, so renaming the field does
            // not update it.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspSendBonus]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSRspSendBonus.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSRspSendBonus.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSNotifyNewBonus. The helper only reads obj; it never assigns to this
        /// member or to any other field of obj.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyNewBonus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyNewBonus) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyNewBonus]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSNotifyNewBonus.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyNewBonus.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSReqGetBonusList. Example with indent 3: the label goes out at 3 and the
        /// body at 4. With indent -2, the label and the body both get -2.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetBonusList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetBonusList) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetBonusList]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSReqGetBonusList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetBonusList.visualize(ref destBuf, indent + 1, separator);
            }

            // If the nested visualize fails, the label printed earlier is not removed from destBuf
            // by anything here, and the caller gets the nested error code.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSRspGetBonusList. This helper adds only the bracketed label and the
        /// indent step; all of the member's own content comes from the member type's visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRspGetBonusList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // iRet starts as TDR_NO_ERROR but is overwritten by printVariable's result before it
            // is ever returned, so that initial value never reaches the caller.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspGetBonusList) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetBonusList]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSRspGetBonusList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSRspGetBonusList.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSReqOpenBonus. When copying this pattern for another member, change the
        /// field name in four places: the null check, the label literal and both visualize calls.
        /// Otherwise the two indent branches would dump different members.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqOpenBonus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqOpenBonus) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOpenBonus]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSReqOpenBonus.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqOpenBonus.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSRspOpenBonus. It is static and takes the instance as obj, so it reads
        /// the member through that argument rather than through this.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRspOpenBonus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspOpenBonus) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspOpenBonus]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSRspOpenBonus.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSRspOpenBonus.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSReqGetBonusInfo. It returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL for a
        /// null member and printVariable's error if the label fails; otherwise it returns whatever
        /// the member's visualize returns.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetBonusInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetBonusInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetBonusInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSReqGetBonusInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetBonusInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSRspGetBonusInfo. Example with indent 1: the label goes out at 1 and the
        /// member body at 2, so each pass through a helper like this one adds exactly one level of
        /// indent.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRspGetBonusInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspGetBonusInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetBonusInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSRspGetBonusInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSRspGetBonusInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSReqGetMyBonusInfo. Only this one member is visited; other members of
        /// obj, null or not, do not affect the result.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetMyBonusInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetMyBonusInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetMyBonusInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSReqGetMyBonusInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetMyBonusInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSRspGetMyBonusInfo. The output order is fixed: when both are written, the
        /// label comes before the member's content.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRspGetMyBonusInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspGetMyBonusInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetMyBonusInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSRspGetMyBonusInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSRspGetMyBonusInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSReqSendBonusAgain. A null member is reported as an error code, not an
        /// exception, so the caller must check the returned value to notice it.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqSendBonusAgain(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqSendBonusAgain) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSendBonusAgain]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSReqSendBonusAgain.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqSendBonusAgain.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSNotifyBonusConf. Its label is printed at the caller's indent, and its
        /// body one step deeper when that indent is zero or more.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBonusConf(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyBonusConf) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBonusConf]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSNotifyBonusConf.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyBonusConf.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSNotifyMyBonusNum. With indent 5, the label is at 5 and the nested call
        /// gets 6. With -3, both get -3.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyMyBonusNum(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyMyBonusNum) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyMyBonusNum]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSNotifyMyBonusNum.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyMyBonusNum.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSReqBonusIconShowInfo. The last argument to printVariable is the literal
        /// true here, the same as in every other helper in this file.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqBonusIconShowInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqBonusIconShowInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBonusIconShowInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSReqBonusIconShowInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqBonusIconShowInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSRspBonusIconShowInfo. Its result becomes the caller's error code
        /// unchanged, since no step here translates one error into another.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRspBonusIconShowInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspBonusIconShowInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspBonusIconShowInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSRspBonusIconShowInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSRspBonusIconShowInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }

        /// <summary>
        /// Handles obj.stCSReqUpgradeAssistantLevel. indent is a value parameter, so the + 1 in the
        /// second branch does not change the caller's variable.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqUpgradeAssistantLevel(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqUpgradeAssistantLevel) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUpgradeAssistantLevel]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSReqUpgradeAssistantLevel.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqUpgradeAssistantLevel.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }

        /// <summary>
        /// Handles obj.stCSResUpgradeAssistantLevel. Example: a null member with indent 2 returns
        /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL without calling printVariable, because the check
        /// runs first.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResUpgradeAssistantLevel(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResUpgradeAssistantLevel) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResUpgradeAssistantLevel]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSResUpgradeAssistantLevel.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResUpgradeAssistantLevel.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }

        /// <summary>
        /// Handles obj.stCSReqSetFightAssistant. printVariable and visualize both return
        /// TdrError.ErrorType, so their results share iRet and the same TDR_NO_ERROR comparison.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqSetFightAssistant(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqSetFightAssistant) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSetFightAssistant]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSReqSetFightAssistant.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqSetFightAssistant.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }

        /// <summary>
        /// Handles obj.stCSResSetFightAssistant. A failed label print returns before the indent
        /// branch, so the member's visualize runs only after a successful label.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResSetFightAssistant(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResSetFightAssistant) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSetFightAssistant]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSResSetFightAssistant.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResSetFightAssistant.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }

        /// <summary>
        /// Handles obj.stCSReqGetOwnAssistantInfo in the same order: null check, then label, then
        /// nested visualize, returning on the first error.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetOwnAssistantInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetOwnAssistantInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetOwnAssistantInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSReqGetOwnAssistantInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetOwnAssistantInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSNotifyOwnAssistantInfo. Both branches pass the same destBuf and
        /// separator; they differ only in the indent given to the member.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyOwnAssistantInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyOwnAssistantInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyOwnAssistantInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSNotifyOwnAssistantInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyOwnAssistantInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }

        /// <summary>
        /// Handles obj.stCSNotifyUpdateAssistantInfo. Example with indent 0: the label goes out at
        /// 0 and the body at 1. With indent -1, the label and the body both get -1, since -1 is
        /// below zero.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyUpdateAssistantInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyUpdateAssistantInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyUpdateAssistantInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSNotifyUpdateAssistantInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyUpdateAssistantInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }

        /// <summary>
        /// Handles obj.stCSReqCallUpAssistant. Nothing here bounds indent from above, so deeper
        /// nesting just keeps adding one per level.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqCallUpAssistant(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqCallUpAssistant) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCallUpAssistant]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSReqCallUpAssistant.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqCallUpAssistant.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }

        /// <summary>
        /// Handles obj.stCSReqReclaimAssistant. The bracketed label text is a constant, so no part
        /// of the member's data appears in it.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqReclaimAssistant(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqReclaimAssistant) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqReclaimAssistant]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSReqReclaimAssistant.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqReclaimAssistant.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSOpenAssistantActPanelReq. On success, the returned value is the nested
        /// visualize result, which by then equals TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSOpenAssistantActPanelReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSOpenAssistantActPanelReq) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSOpenAssistantActPanelReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSOpenAssistantActPanelReq.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSOpenAssistantActPanelReq.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSOpenAssistantActPanelRes. An error from the member's visualize is passed
        /// up unchanged, so callers see the code from the innermost failing call.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSOpenAssistantActPanelRes(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSOpenAssistantActPanelRes) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSOpenAssistantActPanelRes]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSOpenAssistantActPanelRes.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSOpenAssistantActPanelRes.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSUpdatePlayerAssistantActData. The label and the body are handed to
        /// destBuf in that order, with the body one indent step deeper when indent is 0 or more.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSUpdatePlayerAssistantActData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSUpdatePlayerAssistantActData) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSUpdatePlayerAssistantActData]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSUpdatePlayerAssistantActData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSUpdatePlayerAssistantActData.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSUpdateAssistantActPanelRedHot. Example with indent 4: the label goes out
        /// at 4 and the member at 5. A null member stops before either.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSUpdateAssistantActPanelRedHot(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSUpdateAssistantActPanelRedHot) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSUpdateAssistantActPanelRedHot]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSUpdateAssistantActPanelRedHot.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSUpdateAssistantActPanelRedHot.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSGetAssistantActAwardReq. The member's type must supply visualize(ref
        /// TdrVisualBuf, int, char) returning TdrError.ErrorType for this call to compile.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSGetAssistantActAwardReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSGetAssistantActAwardReq) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSGetAssistantActAwardReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSGetAssistantActAwardReq.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSGetAssistantActAwardReq.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSGetAssistantActAwardRes. obj itself must be non-null: the member is read
        /// from it with no check on obj, so a null obj throws NullReferenceException.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSGetAssistantActAwardRes(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSGetAssistantActAwardRes) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSGetAssistantActAwardRes]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            if (0 > indent)
            {
                iRet = obj.stCSGetAssistantActAwardRes.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSGetAssistantActAwardRes.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }
        /// <summary>
        /// Handles obj.stCSReqModifyAssistantHaveSeeFlag, the last helper in this file, with the
        /// same null check, label and indent rule as the others.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqModifyAssistantHaveSeeFlag(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqModifyAssistantHaveSeeFlag) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqModifyAssistantHaveSeeFlag]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            // Example: indent -4 sends -4 to the member, and indent 2 sends 3.
            if (0 > indent)
            {
                iRet = obj.stCSReqModifyAssistantHaveSeeFlag.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqModifyAssistantHaveSeeFlag.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

            return iRet;
        }

    }

}
