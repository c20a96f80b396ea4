/*
 * Turns the selected member of the CSMsgBody union into indented text in a TdrVisualBuf, with one
 * private static helper per member type. Every helper runs the same steps. It rejects a null
 * member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. It then writes a bracketed label through
 * TdrBufUtil.printVariable and hands off to the member's own visualize method. That call gets
 * indent plus one, or the same indent when indent is negative. The first error code from any step
 * is returned at once, so a failure after the label leaves the label in destBuf. The helpers share
 * no state besides the buffer passed by reference and the object they read.
 */
using System.Security;



namespace net{
public partial class CSMsgBody
{
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqAnswerRecruit(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			// iRet starts as success and each step overwrites it, so the final return gives
			// TDR_NO_ERROR only when both the label and the nested visualize succeed.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The member for the selected case may never have been set. Returning the union error
			// here avoids a null dereference and leaves destBuf untouched.
			if (obj.stCSReqAnswerRecruit == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			// The label is written at the caller's indent, before the member's fields, so the
			// member's output reads as nested under this bracketed name.
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAnswerRecruit]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// The indent's sign decides how nesting is applied: zero or more is raised by one for
			// the child, and a negative value is forwarded as it is.
			if (0 > indent)
			{
			iRet = obj.stCSReqAnswerRecruit.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqAnswerRecruit.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSNotifyJoinFamily(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			// Same pattern as the other union helpers; the result stays success only if nothing
			// below replaces it with an error code.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyJoinFamily == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			// The bracketed text is the member's field name, so the output shows which union case
			// was present.
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyJoinFamily]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Worked case: with indent 0 the label prints at level 0 and the member's fields at
			// level 1. With indent -1 both get -1, and no level is added.
			if (0 > indent)
			{
			iRet = obj.stCSNotifyJoinFamily.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSNotifyJoinFamily.visualize(ref destBuf, (indent+1), separator);
			}
			// A failure inside the nested visualize is returned as it is. The label already
			// written stays in destBuf.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSRspGetBuyFundRecord(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The null check runs first so that no label is written for a missing member; the
			// caller gets only the error code.
			if (obj.stCSRspGetBuyFundRecord == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetBuyFundRecord]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// With indent 3 the member is visualized at 4, one level below its label. A negative
			// indent is never raised, so it stays negative for the whole nested call.
			if (0 > indent)
			{
			iRet = obj.stCSRspGetBuyFundRecord.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSRspGetBuyFundRecord.visualize(ref destBuf, (indent+1), separator);
			}
			// Both this early return and the final one give the same iRet, so success and failure
			// reach the caller the same way.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSNotifyNewApplier(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Without this guard the later call to the member's visualize method would throw on
			// null instead of returning a TDR error code.
			if (obj.stCSNotifyNewApplier == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyNewApplier]", true);
			// If writing the label fails, for example because destBuf cannot take more text, the
			// member is not visualized and that error goes back unchanged.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Raising the indent only for values of zero or more means a negative value keeps the
			// same meaning for the label and every nested line.
			if (0 > indent)
			{
			iRet = obj.stCSNotifyNewApplier.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSNotifyNewApplier.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqRefreshTaoNiActQuality(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// This member is read straight from obj; the helper never assigns it, so a null here
			// comes from how the message body was filled.
			if (obj.stCSReqRefreshTaoNiActQuality == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqRefreshTaoNiActQuality]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Example: indent 1 prints the label at 1 and passes 2 to the member, whose own nested
			// members then go one deeper again.
			if (0 > indent)
			{
			iRet = obj.stCSReqRefreshTaoNiActQuality.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqRefreshTaoNiActQuality.visualize(ref destBuf, (indent+1), separator);
			}
			// Error codes pass upward without change, so the caller sees the exact code from
			// printVariable or from the member's visualize.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqAcceptTaoNiTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The union error code is returned for a null member whatever indent or separator was
			// passed; neither argument is looked at first.
			if (obj.stCSReqAcceptTaoNiTask == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			// The separator given by the caller is used for the label line and is passed unchanged
			// to the nested visualize.
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAcceptTaoNiTask]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// A negative indent goes to the member as it is, so the label and the member share
			// that same value.
			if (0 > indent)
			{
			iRet = obj.stCSReqAcceptTaoNiTask.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqAcceptTaoNiTask.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSRspAcceptTaoNiTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Returns before any output, so destBuf holds only what earlier calls wrote when this
			// member is missing.
			if (obj.stCSRspAcceptTaoNiTask == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspAcceptTaoNiTask]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Example: indent 5 gives the member 6. Each level of nesting adds exactly one as long
			// as the starting indent is zero or more.
			if (0 > indent)
			{
			iRet = obj.stCSRspAcceptTaoNiTask.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSRspAcceptTaoNiTask.visualize(ref destBuf, (indent+1), separator);
			}
			// The member's visualize result becomes this helper's result. Nothing written before
			// the failure is rolled back.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqFamilyActInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Checked before any output, so a missing member produces an error code with no
			// partial text.
			if (obj.stCSReqFamilyActInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			// The label goes first at the current level, and the member's own fields follow
			// beneath it.
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyActInfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Zero counts as non-negative, so indent 0 passes 1 to the member rather than keeping
			// it at 0.
			if (0 > indent)
			{
			iRet = obj.stCSReqFamilyActInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqFamilyActInfo.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSResFamilyActInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// obj is only read. Neither the null check nor the visualize call changes any field of
			// the message body.
			if (obj.stCSResFamilyActInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFamilyActInfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// The nested call gets one more level than the label unless indent is negative. For
			// example, 2 becomes 3 and -1 stays -1.
			if (0 > indent)
			{
			iRet = obj.stCSResFamilyActInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResFamilyActInfo.visualize(ref destBuf, (indent+1), separator);
			}
			// Stops at the first failure. A success from printVariable followed by a member
			// failure still returns the member's error.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqSetQunYingAutoStartTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// This guard gives the helper a defined result, the union error code, for a union
			// whose selected member was never set.
			if (obj.stCSReqSetQunYingAutoStartTime == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			// destBuf is passed by reference so that this write and the nested visualize add to
			// the same buffer the caller passed in.
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSetQunYingAutoStartTime]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Example: indent 0 puts the label at 0 and the member's fields at 1. A caller passing
			// -2 gets -2 for both.
			if (0 > indent)
			{
			iRet = obj.stCSReqSetQunYingAutoStartTime.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqSetQunYingAutoStartTime.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqOpenQunYingState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The error here is the same one every helper in this class returns for a null member,
			// so callers can treat all cases alike.
			if (obj.stCSReqOpenQunYingState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOpenQunYingState]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// The branch only changes the indent passed on; the member, buffer and separator are
			// the same on both paths.
			if (0 > indent)
			{
			iRet = obj.stCSReqOpenQunYingState.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqOpenQunYingState.visualize(ref destBuf, (indent+1), separator);
			}
			// On failure the code is returned without further writes, so the buffer ends with
			// whatever the failed call left in it.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqSetJoinFamilyLevelLimit(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A null member ends the call before the label, so output for other union cases is
			// never mixed into this one.
			if (obj.stCSReqSetJoinFamilyLevelLimit == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			// printVariable's result is checked before going deeper, so a label that failed to
			// write is never followed by member output.
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSetJoinFamilyLevelLimit]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Example: indent 4 gives 5 to the member. The label itself always uses the indent the
			// caller passed.
			if (0 > indent)
			{
			iRet = obj.stCSReqSetJoinFamilyLevelLimit.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqSetJoinFamilyLevelLimit.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqClearApplyList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The early return skips both the label and the member, so nothing reaches destBuf for
			// a missing member.
			if (obj.stCSReqClearApplyList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqClearApplyList]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Nested members print one level below the label when the indent is zero or more; a
			// negative indent is passed through as it is.
			if (0 > indent)
			{
			iRet = obj.stCSReqClearApplyList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqClearApplyList.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqQuickApplyFamily(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Guards the dereference below; the error code reports that the chosen union field
			// holds no object.
			if (obj.stCSReqQuickApplyFamily == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQuickApplyFamily]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// With indent 2 the label is at 2 and the member's fields at 3. With indent -1 nothing
			// is added and both use -1.
			if (0 > indent)
			{
			iRet = obj.stCSReqQuickApplyFamily.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqQuickApplyFamily.visualize(ref destBuf, (indent+1), separator);
			}
			// The member's error is passed up unchanged, and text already written for this case
			// stays in the buffer.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSResSetQunYingAutoStartTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Returning before any write keeps destBuf exactly as it was when the selected member
			// is null.
			if (obj.stCSResSetQunYingAutoStartTime == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			// The label's bracketed name matches the field being shown, so each case in the output
			// can be told apart.
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSetQunYingAutoStartTime]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Example: the caller passes 0, so the member is visualized at 1; its own sub-members,
			// if it adds levels the same way, land at 2.
			if (0 > indent)
			{
			iRet = obj.stCSResSetQunYingAutoStartTime.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResSetQunYingAutoStartTime.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSResOpenQunYingState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A null member is an error here rather than an empty section, so the caller can tell
			// a missing member from one with no content.
			if (obj.stCSResOpenQunYingState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResOpenQunYingState]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Adding one only when indent is zero or more keeps a negative caller value unchanged
			// all the way down.
			if (0 > indent)
			{
			iRet = obj.stCSResOpenQunYingState.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResOpenQunYingState.visualize(ref destBuf, (indent+1), separator);
			}
			// Any non-success code from the member ends the helper with that code; there is no
			// retry and no cleanup of the buffer.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqAssignFamilyTreasury(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Checked first so the member's visualize method is only ever called on a real
			// instance.
			if (obj.stCSReqAssignFamilyTreasury == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAssignFamilyTreasury]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Example: indent 6 passes 7 to the member. Indent -3 passes -3.
			if (0 > indent)
			{
			iRet = obj.stCSReqAssignFamilyTreasury.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqAssignFamilyTreasury.visualize(ref destBuf, (indent+1), separator);
			}
			// Both exits return iRet, so whatever code the member returned becomes this helper's
			// result.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqDepositFamilyTreasury(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The dedicated union error lets the caller tell a missing member apart from a failure
			// while writing to the buffer.
			if (obj.stCSReqDepositFamilyTreasury == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			// If this write fails, the member below is skipped entirely and the caller gets
			// printVariable's error code.
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDepositFamilyTreasury]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// The label sits at the caller's level, and the member's fields one level deeper
			// whenever indent is zero or more.
			if (0 > indent)
			{
			iRet = obj.stCSReqDepositFamilyTreasury.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqDepositFamilyTreasury.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqGetFamilyTreasuryDetails(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A null member returns before any output is produced for this case.
			if (obj.stCSReqGetFamilyTreasuryDetails == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetFamilyTreasuryDetails]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Worked example: indent 1 prints the label at 1 and the member at 2. If indent starts
			// negative, every line shares that negative value.
			if (0 > indent)
			{
			iRet = obj.stCSReqGetFamilyTreasuryDetails.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqGetFamilyTreasuryDetails.visualize(ref destBuf, (indent+1), separator);
			}
			// A member failure comes back unchanged, after the label has already been written to
			// destBuf.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSRspGetFamilyTreasuryDetails(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// This guard runs before the label, so a null member leaves no bracketed name behind
			// in destBuf.
			if (obj.stCSRspGetFamilyTreasuryDetails == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetFamilyTreasuryDetails]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Only the indent passed to the member differs between the branches; both use the same
			// buffer and separator.
			if (0 > indent)
			{
			iRet = obj.stCSRspGetFamilyTreasuryDetails.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSRspGetFamilyTreasuryDetails.visualize(ref destBuf, (indent+1), separator);
			}
			// Nothing is restored on failure; the caller gets the member's code with the buffer
			// holding the text written so far.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqGetFamilyResearchedSkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Null is reported with the union error code rather than allowed to throw when the
			// member's visualize method is called.
			if (obj.stCSReqGetFamilyResearchedSkill == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetFamilyResearchedSkill]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Example: indent 3 gives 4 to the member; with indent -1 the member also gets -1.
			if (0 > indent)
			{
			iRet = obj.stCSReqGetFamilyResearchedSkill.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqGetFamilyResearchedSkill.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSNotifyFamilyResearchedSkillList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The member is checked for null before any output, in the same way as every other
			// helper here.
			if (obj.stCSNotifyFamilyResearchedSkillList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			// The label names the selected field in brackets, followed by the member's own output
			// at the next level.
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyResearchedSkillList]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// For indent 0 the member is visualized at 1. For any negative indent it gets that
			// same negative value.
			if (0 > indent)
			{
			iRet = obj.stCSNotifyFamilyResearchedSkillList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSNotifyFamilyResearchedSkillList.visualize(ref destBuf, (indent+1), separator);
			}
			// The member's result is returned as it is, so an error deep in the nested output
			// reaches the caller unchanged.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqLearnFamilySkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Returns before touching destBuf when the member is missing, so no label appears for
			// an absent case.
			if (obj.stCSReqLearnFamilySkill == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqLearnFamilySkill]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Adding one here is what nests the member's fields under the label; skipping it for
			// negative indent keeps such a value unchanged.
			if (0 > indent)
			{
			iRet = obj.stCSReqLearnFamilySkill.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqLearnFamilySkill.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSResLearnFamilySkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The null guard is the only input check; indent and separator are passed on without
			// validation.
			if (obj.stCSResLearnFamilySkill == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResLearnFamilySkill]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Example: indent 2 gives the label at 2 and the member at 3. With indent -5 both get
			// -5.
			if (0 > indent)
			{
			iRet = obj.stCSResLearnFamilySkill.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResLearnFamilySkill.visualize(ref destBuf, (indent+1), separator);
			}
			// A failure here follows a successful label write, so the partial output is the label
			// alone plus whatever the member wrote.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSNotifyLearnFamilyList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A null member gives the union error code and no text.
			if (obj.stCSNotifyLearnFamilyList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyLearnFamilyList]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// The branch leaves a negative indent as it is and raises any other value by one for
			// the member.
			if (0 > indent)
			{
			iRet = obj.stCSNotifyLearnFamilyList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSNotifyLearnFamilyList.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqResearchFamilySkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The dereference below depends on this check; without it a null member would throw
			// rather than return a code.
			if (obj.stCSReqResearchFamilySkill == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqResearchFamilySkill]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Example: indent 0 gives the member 1; indent 9 gives it 10.
			if (0 > indent)
			{
			iRet = obj.stCSReqResearchFamilySkill.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqResearchFamilySkill.visualize(ref destBuf, (indent+1), separator);
			}
			// The first non-success code is returned, so later output for this case is never
			// attempted.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSResResearchFamilySkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Checked before the label so a missing member adds nothing to the shared buffer.
			if (obj.stCSResResearchFamilySkill == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResResearchFamilySkill]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// The member is indented one level under its label unless the caller passed a negative
			// indent.
			if (0 > indent)
			{
			iRet = obj.stCSResResearchFamilySkill.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResResearchFamilySkill.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSNotifyUpdateFamilySkillInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The union error is returned before any write, the same way as in every other helper
			// in this class.
			if (obj.stCSNotifyUpdateFamilySkillInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyUpdateFamilySkillInfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Example: indent 1 passes 2 to the member; indent -1 passes -1, so label and member
			// stay on the same negative level.
			if (0 > indent)
			{
			iRet = obj.stCSNotifyUpdateFamilySkillInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSNotifyUpdateFamilySkillInfo.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReportFamilyGetSnsGroup(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A null member gets an error code, not output; the caller decides what to do with it.
			if (obj.stCSReportFamilyGetSnsGroup == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			// The label is written first so the member's fields appear beneath the name of the
			// field they belong to.
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReportFamilyGetSnsGroup]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Non-negative indents are raised by one for the member, and negative ones are
			// forwarded unchanged.
			if (0 > indent)
			{
			iRet = obj.stCSReportFamilyGetSnsGroup.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReportFamilyGetSnsGroup.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSNotifyFamilyGetSnsGroup(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Stops before any output when the selected member is absent.
			if (obj.stCSNotifyFamilyGetSnsGroup == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyGetSnsGroup]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Example: indent 4 gives the label at 4 and the member at 5.
			if (0 > indent)
			{
			iRet = obj.stCSNotifyFamilyGetSnsGroup.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSNotifyFamilyGetSnsGroup.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqFamilyQQGroupKey(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The member must be non-null for the visualize call below; otherwise the union error
			// code is returned at once.
			if (obj.stCSReqFamilyQQGroupKey == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyQQGroupKey]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Raising by one only for non-negative indents keeps a negative caller value the same
			// for the label and the member.
			if (0 > indent)
			{
			iRet = obj.stCSReqFamilyQQGroupKey.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqFamilyQQGroupKey.visualize(ref destBuf, (indent+1), separator);
			}
			// The member's error is returned unchanged; the label written just before stays in
			// destBuf.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSResFamilyQQGroupKey(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A missing member is reported before the label, so no partial section appears for
			// this case.
			if (obj.stCSResFamilyQQGroupKey == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFamilyQQGroupKey]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Example: indent 0 gives the member 1, and indent -1 gives it -1.
			if (0 > indent)
			{
			iRet = obj.stCSResFamilyQQGroupKey.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResFamilyQQGroupKey.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSReqGetFamilyTreasuryAssignInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Guards the dereference of this member; a null value gives the union error with
			// destBuf unchanged.
			if (obj.stCSReqGetFamilyTreasuryAssignInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetFamilyTreasuryAssignInfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// The member gets one level more than its label for indents of zero or more, and the
			// same value otherwise.
			if (0 > indent)
			{
			iRet = obj.stCSReqGetFamilyTreasuryAssignInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqGetFamilyTreasuryAssignInfo.visualize(ref destBuf, (indent+1), separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		// visualize for union 
		private static TdrError.ErrorType visualize_stCSRspGetFamilyTreasuryAssignInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// As in every helper above, a null member ends the call with the union error before
			// any text is produced.
			if (obj.stCSRspGetFamilyTreasuryAssignInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			iRet =TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetFamilyTreasuryAssignInfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			// Example: indent 2 puts the label at 2 and the member's fields at 3. A negative
			// indent is passed on as it is.
			if (0 > indent)
			{
			iRet = obj.stCSRspGetFamilyTreasuryAssignInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSRspGetFamilyTreasuryAssignInfo.visualize(ref destBuf, (indent+1), separator);
			}
			// Any error from the member comes back unchanged after the label has been written; on
			// success the final return gives TDR_NO_ERROR.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
}
}
