#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 429


namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Dumps obj.stCSResBurnMilitaryArmMerit. obj itself must be non-null, because the first
        /// step reads its field without checking obj.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResBurnMilitaryArmMerit(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A null member returns the union error before destBuf is touched, so the caller gets
            // a failure code rather than a header with no contents under it.
            if (obj.stCSResBurnMilitaryArmMerit == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The heading is the member name in square brackets, printed at the caller's own
            // indent; the final true is passed the same way by every helper in this class.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSResBurnMilitaryArmMerit]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            // Worked example: indent 2 sends 3 to the member, and indent -1 sends -1. Adding one
            // to -1 would give 0, and the same sign test in nested code would then treat 0 as a
            // real depth.
            if (0 > indent)
            {
               tdr_ret = obj.stCSResBurnMilitaryArmMerit.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSResBurnMilitaryArmMerit.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Same three steps for stCSReqGetArmMeritThreshold. destBuf is passed by ref, so the
        /// header and the member's text both land in the caller's buffer.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetArmMeritThreshold(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSReqGetArmMeritThreshold == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // If the header print fails, the helper stops here and the member's visualize is never
            // called.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqGetArmMeritThreshold]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSReqGetArmMeritThreshold.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSReqGetArmMeritThreshold.visualize(ref destBuf, indent+1, separator);
            }
            // On success this status is the member's TDR_NO_ERROR, which is also what the final
            // return yields. Both exits therefore report the member's own result.
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Visualizes obj.stCSResGetArmMeritThreshold under its own bracketed heading.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetArmMeritThreshold(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSResGetArmMeritThreshold == null)
            {
                // The error constant is returned directly instead of through tdr_ret, so the
                // initial TDR_NO_ERROR is never the result of this path.
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSResGetArmMeritThreshold]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSResGetArmMeritThreshold.visualize(ref destBuf, indent, separator);
            }
            else
            {
               // The contents sit one level deeper than the heading. With indent 0 the heading
               // prints at 0 and the member's fields at 1.
               tdr_ret = obj.stCSResGetArmMeritThreshold.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Helper for stCSReqGetMilitaryData. It does not choose the member itself; it only checks
        /// that the reference is set.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetMilitaryData(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSReqGetMilitaryData == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Printing the header at the caller's indent, not the raised one, lines the name up
            // with sibling entries at the same level.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqGetMilitaryData]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSReqGetMilitaryData.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSReqGetMilitaryData.visualize(ref destBuf, indent+1, separator);
            }
            // Any code other than TDR_NO_ERROR from the member's visualize ends the helper with
            // that same code.
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Output for stCSResGetMilitaryData comes in fixed order: first the name header, then the
        /// member's own dump.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetMilitaryData(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // This test runs before printing, so a missing member leaves no header of its own in
            // destBuf.
            if (obj.stCSResGetMilitaryData == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSResGetMilitaryData]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            // A negative indent is forwarded as it is. For example, -3 reaches the member as -3,
            // not -2.
            if (0 > indent)
            {
               tdr_ret = obj.stCSResGetMilitaryData.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSResGetMilitaryData.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Writes stCSReqPlayStory. The separator character goes unchanged to both the header
        /// printer and the member.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqPlayStory(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSReqPlayStory == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // A failed header print cuts the rest short, and the member is then left unprinted.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqPlayStory]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSReqPlayStory.visualize(ref destBuf, indent, separator);
            }
            else
            {
               // When indent equals int.MaxValue, the sum wraps to int.MinValue in an unchecked
               // context, so the member would get a negative value.
               tdr_ret = obj.stCSReqPlayStory.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Handles stCSNotifyPlayStory with the same null check, header and delegated dump as the
        /// helpers around it.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyPlayStory(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Only the member is tested here. A null obj would throw on this read instead of
            // returning a TdrError code.
            if (obj.stCSNotifyPlayStory == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSNotifyPlayStory]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSNotifyPlayStory.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSNotifyPlayStory.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            // Reaching this line means both the header print and the member dump reported
            // TDR_NO_ERROR.
            return tdr_ret;
        }
        /// <summary>
        /// For stCSReqFinishQteAward, this returns the first failing code among the null test, the
        /// header print and the member dump.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqFinishQteAward(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSReqFinishQteAward == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The label is a string literal that repeats the member name, so renaming the field
            // does not change the printed text.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqFinishQteAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               // At a negative indent the member gets the same value as the header call, so both
               // use one setting.
               tdr_ret = obj.stCSReqFinishQteAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSReqFinishQteAward.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Dumps stCSResFinishQteAward. The method is static and reads nothing but obj and its
        /// arguments.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResFinishQteAward(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // The error's name keeps the spelling SELECTE from the TdrError enum; callers matching
            // on it must use that exact member.
            if (obj.stCSResFinishQteAward == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The header goes in before any member text, so a reader of destBuf sees which member
            // the nested lines belong to.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSResFinishQteAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSResFinishQteAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSResFinishQteAward.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                // Passes the member's error code up unchanged, so the caller can tell a nested
                // failure from a missing member.
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Visualizes stCSReqEnterRestMode by printing a header and then delegating to the member's
        /// visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqEnterRestMode(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            // The starting value is overwritten by the header call before it is ever returned;
            // every earlier exit returns a constant instead.
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSReqEnterRestMode == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqEnterRestMode]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            // Sign check on indent: depth grows only while indent is zero or more. Example: 0
            // becomes 1, and -1 stays -1.
            if (0 > indent)
            {
               tdr_ret = obj.stCSReqEnterRestMode.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSReqEnterRestMode.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Handles stCSReqExitRestMode in the same null, header, contents sequence as the other
        /// helpers.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqExitRestMode(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A set member is required. Null gives the union error, and nothing is written to
            // destBuf for this call.
            if (obj.stCSReqExitRestMode == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqExitRestMode]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSReqExitRestMode.visualize(ref destBuf, indent, separator);
            }
            else
            {
               // Raising indent here nests the member's own fields under the heading just printed.
               tdr_ret = obj.stCSReqExitRestMode.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Writes the stCSNotifyRestModeExp member into destBuf.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyRestModeExp(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSNotifyRestModeExp == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Same heading format as the rest: the member name in brackets, the caller's indent
            // and separator, and true as the last argument.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSNotifyRestModeExp]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSNotifyRestModeExp.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSNotifyRestModeExp.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                // An error from the nested dump is returned at once; no further text is added by
                // this helper after it.
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Covers stCSReqBuyExpGetData. Its result is TDR_NO_ERROR only if the member is set and
        /// both writes succeed.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqBuyExpGetData(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSReqBuyExpGetData == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqBuyExpGetData]", true);
            // Checks the header result before going on, so the member is only dumped under a
            // heading that printed.
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               // With indent below zero the member sees exactly the caller's indent. Example: -2
               // in gives -2 out.
               tdr_ret = obj.stCSReqBuyExpGetData.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSReqBuyExpGetData.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Dumps stCSNotifyBuyExpData. The caller must pass a non-null obj, because its field is
        /// read with no check on obj.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBuyExpData(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A null stCSNotifyBuyExpData is reported as an error rather than skipped, so the
            // caller learns that the chosen member was never filled.
            if (obj.stCSNotifyBuyExpData == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSNotifyBuyExpData]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSNotifyBuyExpData.visualize(ref destBuf, indent, separator);
            }
            else
            {
               // Example: a caller at indent 1 gets the header at 1 and this member's fields at 2.
               tdr_ret = obj.stCSNotifyBuyExpData.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Visualizes stCSReqBuyExpRelease: a name header, then the member's contents one level in.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqBuyExpRelease(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSReqBuyExpRelease == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The literal tag must match the field read on the line above it; each helper pairs
            // its own name with its own field.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqBuyExpRelease]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSReqBuyExpRelease.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSReqBuyExpRelease.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                // Returns the member's failure code as it is, without adding a code of its own.
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// For stCSReqBuyExpComplete. A failing step returns its code, and the steps after it do
        /// not run.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqBuyExpComplete(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Tested first because the later visualize call on a null member would throw instead
            // of returning a code.
            if (obj.stCSReqBuyExpComplete == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqBuyExpComplete]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               // Negative indents are not adjusted, so the member uses the same indent the header
               // was printed with.
               tdr_ret = obj.stCSReqBuyExpComplete.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSReqBuyExpComplete.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Handles stCSReqBuyExpIcon by delegating its body to the member's visualize after a
        /// bracketed name line.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqBuyExpIcon(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSReqBuyExpIcon == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Header failure ends the helper before the member is touched, so a failed write is
            // never followed by contents.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqBuyExpIcon]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSReqBuyExpIcon.visualize(ref destBuf, indent, separator);
            }
            else
            {
               // For a non-negative indent, the member's fields are indented exactly one step more
               // than this heading.
               tdr_ret = obj.stCSReqBuyExpIcon.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Writes stCSResBuyExpIcon. The buffer reference is shared with the caller and with the
        /// member's visualize call.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResBuyExpIcon(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Guards the member reference. The error code tells the caller the selected field
            // holds nothing to print.
            if (obj.stCSResBuyExpIcon == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSResBuyExpIcon]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSResBuyExpIcon.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSResBuyExpIcon.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            // Either the header succeeded and the member returned TDR_NO_ERROR, or an earlier
            // return has already been taken.
            return tdr_ret;
        }
        /// <summary>
        /// Dumps stCSReqLevelLagAwardData under a heading with its name.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqLevelLagAwardData(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSReqLevelLagAwardData == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The header is printed at the unchanged indent, one level above the contents that
            // follow.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqLevelLagAwardData]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               // Example: indent -1 reaches the member as -1, not as 0.
               tdr_ret = obj.stCSReqLevelLagAwardData.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSReqLevelLagAwardData.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Visualizes stCSReqGetLevelLagAward. It returns as soon as any step reports an error.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetLevelLagAward(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // The reference is checked before use; without this test the member call below would
            // fail on a null.
            if (obj.stCSReqGetLevelLagAward == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqGetLevelLagAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSReqGetLevelLagAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSReqGetLevelLagAward.visualize(ref destBuf, indent+1, separator);
            }
            // This status comes from the member's dump and is returned unchanged on either branch
            // that follows.
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// For stCSNotifyLevelLagAwardData, the same sequence applies: reject null, print the name,
        /// dump the contents.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyLevelLagAwardData(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSNotifyLevelLagAwardData == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The tag string here is the member name in brackets, matching the field tested just
            // above.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSNotifyLevelLagAwardData]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSNotifyLevelLagAwardData.visualize(ref destBuf, indent, separator);
            }
            else
            {
               // Example: indent 4 gives 5 for the member's lines, so they sit under the heading
               // at 4.
               tdr_ret = obj.stCSNotifyLevelLagAwardData.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Handles stCSReqStoreDoubleExp through a header line and the member's own visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqStoreDoubleExp(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Returns the null-member error without writing, so destBuf holds nothing for this
            // member on that path.
            if (obj.stCSReqStoreDoubleExp == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqStoreDoubleExp]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               // Below zero, indent is kept as it is rather than raised, so the caller's negative
               // setting reaches every level.
               tdr_ret = obj.stCSReqStoreDoubleExp.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSReqStoreDoubleExp.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Writes stCSResStoreDoubleExp into the shared buffer.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResStoreDoubleExp(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSResStoreDoubleExp == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSResStoreDoubleExp]", true);
            // A non-success header result is returned as is, and the member dump below is skipped.
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSResStoreDoubleExp.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSResStoreDoubleExp.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                // Member errors are passed up unchanged, so the first failure deepest in the
                // nesting is what the top caller receives.
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Dumps stCSReqSendFlower: a header with its name, then the member's fields one level
        /// deeper.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqSendFlower(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A null member is a hard error here, not an empty entry.
            if (obj.stCSReqSendFlower == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqSendFlower]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSReqSendFlower.visualize(ref destBuf, indent, separator);
            }
            else
            {
               // At indent int.MaxValue this addition wraps to a negative value in an unchecked
               // context.
               tdr_ret = obj.stCSReqSendFlower.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Visualizes stCSReqRecvFlower by the same null check, header and delegate sequence.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqRecvFlower(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSReqRecvFlower == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The heading is printed before the member so that the member's lines follow under it
            // in destBuf.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqRecvFlower]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               // Example: with indent -1 the header call and the member call both receive -1.
               tdr_ret = obj.stCSReqRecvFlower.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSReqRecvFlower.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// For stCSResRecvFlower, the result is the first non-success code, or TDR_NO_ERROR when
        /// every step succeeds.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResRecvFlower(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Only the member is checked; obj is assumed non-null, and a null obj would throw on
            // this read.
            if (obj.stCSResRecvFlower == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSResRecvFlower]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSResRecvFlower.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSResRecvFlower.visualize(ref destBuf, indent+1, separator);
            }
            // A failing member dump ends the helper with the member's own code.
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Handles stCSNotifyRecvFlowerRecordNum with a bracketed heading and the member's own
        /// dump.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyRecvFlowerRecordNum(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSNotifyRecvFlowerRecordNum == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The separator passed to the header is the same one later handed to the member, so
            // both parts use one setting.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSNotifyRecvFlowerRecordNum]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSNotifyRecvFlowerRecordNum.visualize(ref destBuf, indent, separator);
            }
            else
            {
               // Example: indent 0 prints the heading at 0 and the member at 1.
               tdr_ret = obj.stCSNotifyRecvFlowerRecordNum.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Writes stCSNotifyRecvFlowerExtraScore under its name.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyRecvFlowerExtraScore(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A missing member gives the union error before any output is made.
            if (obj.stCSNotifyRecvFlowerExtraScore == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSNotifyRecvFlowerExtraScore]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            // indent is tested for sign before any arithmetic, so a negative value is never
            // changed by this helper.
            if (0 > indent)
            {
               tdr_ret = obj.stCSNotifyRecvFlowerExtraScore.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSNotifyRecvFlowerExtraScore.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Dumps stCSResSendFlower. The header comes first and the member's contents second.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResSendFlower(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSResSendFlower == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // If this write fails, the error is returned and the member is not visualized.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSResSendFlower]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSResSendFlower.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSResSendFlower.visualize(ref destBuf, indent+1, separator);
            }
            // The member's status becomes this helper's result, whether it is an error or
            // TDR_NO_ERROR.
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Visualizes stCSReqThankSendFlower through the common null, header, delegate steps.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqThankSendFlower(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // The check is on this one member only; other fields of obj are not read by this
            // helper.
            if (obj.stCSReqThankSendFlower == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqThankSendFlower]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSReqThankSendFlower.visualize(ref destBuf, indent, separator);
            }
            else
            {
               // Non-negative indents grow by one. Example: 1 becomes 2 for the member's lines.
               tdr_ret = obj.stCSReqThankSendFlower.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Handles stCSNotifyXGameBenefitStat, returning as soon as a step reports an error.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyXGameBenefitStat(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSNotifyXGameBenefitStat == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The literal tag and the field above must name the same member for the heading to
            // describe the dump below it.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSNotifyXGameBenefitStat]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               // For a negative indent the member receives the caller's value unchanged.
               tdr_ret = obj.stCSNotifyXGameBenefitStat.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSNotifyXGameBenefitStat.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Writes stCSReqGetXGameBenefitStat: name header, then the member's fields.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetXGameBenefitStat(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A null member is reported with the union error, and destBuf is not written to.
            if (obj.stCSReqGetXGameBenefitStat == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqGetXGameBenefitStat]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSReqGetXGameBenefitStat.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSReqGetXGameBenefitStat.visualize(ref destBuf, indent+1, separator);
            }
            // Passes on any member failure without changing the code.
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Dumps stCSResGetXGameBenefitStat under its bracketed name.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetXGameBenefitStat(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSResGetXGameBenefitStat == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The header print comes first; its failure stops the helper before the member is
            // visualized.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSResGetXGameBenefitStat]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSResGetXGameBenefitStat.visualize(ref destBuf, indent, separator);
            }
            else
            {
               // Example: indent 3 puts the heading at 3 and the member's lines at 4.
               tdr_ret = obj.stCSResGetXGameBenefitStat.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// For stCSReqGetXGameBenefitAward, the same steps apply, and the result is the first
        /// non-success code, if any.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetXGameBenefitAward(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Checked first so that a missing member yields a TdrError code instead of an
            // exception from the visualize call.
            if (obj.stCSReqGetXGameBenefitAward == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSReqGetXGameBenefitAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               // A negative indent is passed on unchanged; -1 stays -1.
               tdr_ret = obj.stCSReqGetXGameBenefitAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSReqGetXGameBenefitAward.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            return tdr_ret;
        }
        /// <summary>
        /// Handles stCSResGetXGameBenefitAward by printing its name header and then delegating to
        /// the member.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetXGameBenefitAward(CSMsgBody obj, 
            ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (obj.stCSResGetXGameBenefitAward == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The header is written at the caller's indent, one level above the member's contents.
            tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[stCSResGetXGameBenefitAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
            
            if (0 > indent)
            {
               tdr_ret = obj.stCSResGetXGameBenefitAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
               tdr_ret = obj.stCSResGetXGameBenefitAward.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
            {
                return tdr_ret;
            }
        
            // On this path the header and the member dump both succeeded, so TDR_NO_ERROR is
            // returned.
            return tdr_ret;
        }
    }
}
