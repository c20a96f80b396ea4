/*
 * Writes a readable text dump of one chosen member of a CSMsgBody into a TdrVisualBuf, using one
 * static helper per member, and every helper has the same three steps. First it rejects a null
 * member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. Then it prints a bracketed label naming the
 * member. Last, it hands the member to its own visualize method, which prints the contents. The
 * buffer is passed by ref to both calls, so the label and the nested output share one buffer,
 * label first. Any code other than TDR_NO_ERROR, from the label step or the nested step, is
 * returned at once and ends output for that member.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Prints the stCSBudokanClearChallengeCDReq member of obj. The result is TDR_NO_ERROR only
		/// when the null check, the label write and the nested visualize call all succeed.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSBudokanClearChallengeCDReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The null test runs before anything is printed, so a null member adds nothing to
			// destBuf through this method and the caller gets only the error code.
			if(null == obj.stCSBudokanClearChallengeCDReq) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			// The label is the member name in square brackets, so a reader of the dump can tell
			// which member the nested lines that follow belong to.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSBudokanClearChallengeCDReq]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// The indent is raised by one only when it is zero or more. With indent 0 the label
			// prints at level 0 and the contents at level 1, while indent -1 is passed on
			// unchanged as -1.
			if(0 > indent) ret = obj.stCSBudokanClearChallengeCDReq.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSBudokanClearChallengeCDReq.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSBudokanNotifyNextChallengeLeftTime with the same steps. The label call has
		/// already run by the time the nested visualize is reached, so a failure there comes after
		/// the label step.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSBudokanNotifyNextChallengeLeftTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSBudokanNotifyNextChallengeLeftTime) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			// If the label write fails, its own error code is returned, and the fields inside
			// stCSBudokanNotifyNextChallengeLeftTime are never visited.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSBudokanNotifyNextChallengeLeftTime]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// For example, indent 3 gives the nested call indent 4. A negative indent skips the
			// +1, so it is never pushed toward zero or made positive.
			if(0 > indent) ret = obj.stCSBudokanNotifyNextChallengeLeftTime.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSBudokanNotifyNextChallengeLeftTime.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSBudokanNotifyBattleRecord. The separator character goes unchanged to both the
		/// label call and the nested call, so the whole dump uses one separator.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSBudokanNotifyBattleRecord(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null stCSBudokanNotifyBattleRecord is reported with the union-field error rather
			// than being skipped, so the caller can tell a missing member apart from a printed
			// one.
			if(null == obj.stCSBudokanNotifyBattleRecord) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSBudokanNotifyBattleRecord]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// The nested visualize decides how the record's own fields are laid out; this helper
			// only picks the indent it starts at.
			if(0 > indent) ret = obj.stCSBudokanNotifyBattleRecord.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSBudokanNotifyBattleRecord.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSBudokanReqEnterChallenge: null check, bracketed label, then the nested dump
		/// one level deeper when the indent is not negative.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSBudokanReqEnterChallenge(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSBudokanReqEnterChallenge) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			// This label is printed at the caller's indent, not at the raised one, so it sits one
			// level above the contents beneath it.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSBudokanReqEnterChallenge]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// With indent 1, the label goes out at 1 and the contents at 2. With indent -2, both
			// calls receive -2.
			if(0 > indent) ret = obj.stCSBudokanReqEnterChallenge.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSBudokanReqEnterChallenge.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSBudokanResEnterChallenge. The return value is whatever the last step
		/// produced, because each earlier failure has already returned.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSBudokanResEnterChallenge(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSBudokanResEnterChallenge) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSBudokanResEnterChallenge]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			if(0 > indent) ret = obj.stCSBudokanResEnterChallenge.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSBudokanResEnterChallenge.visualize(ref destBuf, indent + 1, separator);
			// Past this line ret can only hold TDR_NO_ERROR, so the return below reports success.
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSBudokanNotifySelfRank. Only obj is read and destBuf written; obj and its
		/// member are not changed by this helper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSBudokanNotifySelfRank(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSBudokanNotifySelfRank) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			// The header is written before the rank contents. Swapping the two calls would put the
			// name after the data it labels.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSBudokanNotifySelfRank]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// The same rule applies here: a negative indent is passed down unchanged, and a zero
			// or positive indent is passed down plus one.
			if(0 > indent) ret = obj.stCSBudokanNotifySelfRank.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSBudokanNotifySelfRank.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSBudokanNotifyRefreshTargetCount in the shared three-step order. A failure at
		/// any step returns that step's code unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSBudokanNotifyRefreshTargetCount(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSBudokanNotifyRefreshTargetCount) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			// The name in brackets is a fixed literal, so it has to be edited along with any
			// rename of the member for the dump to stay accurate.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSBudokanNotifyRefreshTargetCount]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// Indent 0 becomes 1 for the contents of stCSBudokanNotifyRefreshTargetCount, and -1
			// stays -1.
			if(0 > indent) ret = obj.stCSBudokanNotifyRefreshTargetCount.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSBudokanNotifyRefreshTargetCount.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSSyncRideInfo. Like the other helpers it is static and receives obj
		/// explicitly, so it does not depend on instance state beyond what obj exposes.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSSyncRideInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null stCSSyncRideInfo ends the call before any label is printed.
			if(null == obj.stCSSyncRideInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSSyncRideInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// The ride info prints its own fields starting one level below the label, or at the
			// same negative indent when the indent is below zero.
			if(0 > indent) ret = obj.stCSSyncRideInfo.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSSyncRideInfo.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSReqSetMajorRide. The label step and the nested step each get a chance to
		/// fail, and the first failure is what the caller sees.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSetMajorRide(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqSetMajorRide) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			// A non-success code from the label step is returned as is, without being mapped to
			// any other code.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSetMajorRide]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// Example: indent 2 puts the label at 2 and the contents of stCSReqSetMajorRide at 3.
			if(0 > indent) ret = obj.stCSReqSetMajorRide.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSReqSetMajorRide.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSResSetMajorRide. A null member, a failed label or a failed nested dump each
		/// end the call with a distinct error source.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResSetMajorRide(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResSetMajorRide) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSetMajorRide]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// For a negative indent, the +1 is skipped so the child does not receive a value such
			// as 0 that would be treated as a real level.
			if(0 > indent) ret = obj.stCSResSetMajorRide.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSResSetMajorRide.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSReqChangeRideState with a bracketed header followed by the nested fields,
		/// sharing destBuf through ref.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqChangeRideState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Returning before the header keeps a null member from producing a label with nothing
			// under it.
			if(null == obj.stCSReqChangeRideState) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqChangeRideState]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// The contents start at indent+1 when indent is 0 or more. Otherwise the negative
			// value is forwarded unchanged.
			if(0 > indent) ret = obj.stCSReqChangeRideState.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSReqChangeRideState.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSResChangeRideState. The caller's indent and separator are only read and
		/// passed along, never stored.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResChangeRideState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResChangeRideState) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			// The label call takes the caller's indent unchanged, so sibling members printed at
			// the same indent line up.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResChangeRideState]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			if(0 > indent) ret = obj.stCSResChangeRideState.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSResChangeRideState.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSReqChangeRideName. The nested visualize is reached only after the member is
		/// known to be non-null and the label has printed without error.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqChangeRideName(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqChangeRideName) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqChangeRideName]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// With indent 5 the name-change request's fields start at 6. With indent -1 they start
			// at -1, the same as the label.
			if(0 > indent) ret = obj.stCSReqChangeRideName.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSReqChangeRideName.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSResChangeRideName with the same null, label and nested steps. It adds no
		/// output of its own beyond the label.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResChangeRideName(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null stCSResChangeRideName returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, and
			// printVariable is not called.
			if(null == obj.stCSResChangeRideName) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResChangeRideName]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			if(0 > indent) ret = obj.stCSResChangeRideName.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSResChangeRideName.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSReqFreeRide. Output order is fixed: label line, then the member's own dump.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFreeRide(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqFreeRide) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			// The bracketed member name acts as the section heading that the nested lines are
			// indented under.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFreeRide]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			if(0 > indent) ret = obj.stCSReqFreeRide.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSReqFreeRide.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSResFreeRide. The final result comes from the nested visualize call when the
		/// label step succeeds.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResFreeRide(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResFreeRide) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFreeRide]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// Zero or positive indents go down one level, and negative ones are passed through, so
			// -3 reaches the child as -3.
			if(0 > indent) ret = obj.stCSResFreeRide.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSResFreeRide.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSUpdateRideAttr by delegating its fields to the member's own visualize after
		/// writing the label.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSUpdateRideAttr(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSUpdateRideAttr) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSUpdateRideAttr]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			if(0 > indent) ret = obj.stCSUpdateRideAttr.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSUpdateRideAttr.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSReqRefineInfo using the shared layout: header at indent, body at indent+1, or
		/// at indent itself when it is negative.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqRefineInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqRefineInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			// An error from printing the header is returned directly, and the body of
			// stCSReqRefineInfo is not printed.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqRefineInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			if(0 > indent) ret = obj.stCSReqRefineInfo.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSReqRefineInfo.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSResRefineInfo. The ref buffer lets both calls append to the same buffer the
		/// caller passed in.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResRefineInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResRefineInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResRefineInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// Worked case: indent 0 places the refine-info contents at level 1.
			if(0 > indent) ret = obj.stCSResRefineInfo.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSResRefineInfo.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSReqRefine. A null member yields the union-field error, and a non-null one
		/// yields the worse of the label and nested results, in that order.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqRefine(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqRefine) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqRefine]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// The indent sent to the nested call is chosen here: indent+1 when indent is 0 or
			// more, otherwise indent unchanged.
			if(0 > indent) ret = obj.stCSReqRefine.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSReqRefine.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSReqSaveRefineResult: guard, label, then nested dump, with early return on the
		/// first non-success code.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSaveRefineResult(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqSaveRefineResult) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			// The label goes out at the caller's indent, one level above the saved-result fields
			// whenever the indent is not negative.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSaveRefineResult]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			if(0 > indent) ret = obj.stCSReqSaveRefineResult.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSReqSaveRefineResult.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSResSaveRefineResult. The local ret starts as TDR_NO_ERROR but is overwritten
		/// by the label call before it is tested.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResSaveRefineResult(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResSaveRefineResult) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSaveRefineResult]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// Indent 4 gives the nested call 5. Indent -1 gives it -1.
			if(0 > indent) ret = obj.stCSResSaveRefineResult.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSResSaveRefineResult.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSReqLearnSkill by the same three steps, and returns the nested call's code
		/// when the first two steps pass.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqLearnSkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A missing stCSReqLearnSkill is reported before the buffer is touched by this method.
			if(null == obj.stCSReqLearnSkill) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqLearnSkill]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			if(0 > indent) ret = obj.stCSReqLearnSkill.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSReqLearnSkill.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSResLearnSkill. Both printing calls receive the same separator the caller
		/// supplied.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResLearnSkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResLearnSkill) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResLearnSkill]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// The child prints one level deeper unless the indent is negative, in which case it
			// prints at that same negative value.
			if(0 > indent) ret = obj.stCSResLearnSkill.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSResLearnSkill.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSReqBreedHorse. The label name and the accessed member are the same
		/// identifier, so the dump names exactly the member being printed.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBreedHorse(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqBreedHorse) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBreedHorse]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// With indent 0, the label is at level 0 and the breeding request's fields at level 1.
			if(0 > indent) ret = obj.stCSReqBreedHorse.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSReqBreedHorse.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSResBreedHorse. The first non-success code from the label or nested call is
		/// what the caller receives.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResBreedHorse(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResBreedHorse) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBreedHorse]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			if(0 > indent) ret = obj.stCSResBreedHorse.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSResBreedHorse.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSReqGetBornHorse, with the header first and the contents nested under it.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetBornHorse(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqGetBornHorse) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetBornHorse]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			if(0 > indent) ret = obj.stCSReqGetBornHorse.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSReqGetBornHorse.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSResGetBornHorse. It keeps nothing between calls; every input arrives as a
		/// parameter.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetBornHorse(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResGetBornHorse) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetBornHorse]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// Indent 2 becomes 3 for the nested fields, while negative indents pass through
			// unchanged.
			if(0 > indent) ret = obj.stCSResGetBornHorse.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSResGetBornHorse.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSReqRefineInherit: null check, bracketed heading, then the member's own
		/// visualize at the chosen indent.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqRefineInherit(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqRefineInherit) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			// If this heading cannot be written, the call stops here with printVariable's code.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqRefineInherit]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			if(0 > indent) ret = obj.stCSReqRefineInherit.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSReqRefineInherit.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSResRefineInherit. Success means the heading and every nested line reported
		/// TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResRefineInherit(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResRefineInherit) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResRefineInherit]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			if(0 > indent) ret = obj.stCSResRefineInherit.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSResRefineInherit.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSReqSkillInherit in the same order as the other helpers: guard, label, nested
		/// dump.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSkillInherit(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqSkillInherit) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSkillInherit]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// For example, indent 1 gives the skill-inherit fields indent 2, and indent -1 keeps
			// them at -1.
			if(0 > indent) ret = obj.stCSReqSkillInherit.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSReqSkillInherit.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSResSkillInherit, returning the union-field error when the member is null.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResSkillInherit(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResSkillInherit) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSkillInherit]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			if(0 > indent) ret = obj.stCSResSkillInherit.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSResSkillInherit.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSReqTransferIntoMedal. The heading is printed at the caller's level, and the
		/// nested fields one level deeper for indents of 0 or more.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqTransferIntoMedal(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The null member check runs first, so no heading is written for an absent transfer
			// request.
			if(null == obj.stCSReqTransferIntoMedal) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqTransferIntoMedal]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			if(0 > indent) ret = obj.stCSReqTransferIntoMedal.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSReqTransferIntoMedal.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSResTransferIntoMedal. An error from either printing step is passed back
		/// unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResTransferIntoMedal(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResTransferIntoMedal) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResTransferIntoMedal]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// Indent 0 gives the nested call 1. A negative indent is forwarded without the +1.
			if(0 > indent) ret = obj.stCSResTransferIntoMedal.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSResTransferIntoMedal.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

		/// <summary>
		/// Prints stCSReqRideGlobalInfo with the shared steps: reject null, write the bracketed
		/// name, then dump the member's fields.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqRideGlobalInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqRideGlobalInfo) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqRideGlobalInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			// The global-info contents start at indent+1 when indent is 0 or more, and at the same
			// negative indent otherwise.
			if(0 > indent) ret = obj.stCSReqRideGlobalInfo.visualize(ref destBuf, indent, separator);
			else ret = obj.stCSReqRideGlobalInfo.visualize(ref destBuf, indent + 1, separator);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

			return ret;
		}

	}
}
