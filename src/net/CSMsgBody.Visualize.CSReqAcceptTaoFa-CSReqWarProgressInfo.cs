/*
 * Renders selected members of a CSMsgBody as indented text into a TdrVisualBuf, one private static
 * method per member. Each method takes the message body as a parameter and returns a
 * TdrError.ErrorType instead of throwing. Every method follows the same fixed order: reject a null
 * member, write the member name in square brackets as a label, then hand the same buffer to that
 * member's own visualize call one indent level deeper. The first non-success code stops the method
 * and is passed straight back. The methods share no state of their own; the only thing written to
 * is the buffer the caller passes by ref.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Writes obj.stCSReqAcceptTaoFa as a labelled block and returns the first failing code, or
		/// TDR_NO_ERROR when both the label and the member's own visualize call succeed.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqAcceptTaoFa(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// The null test runs before anything is written, so a missing member leaves destBuf
			// untouched and yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL rather than a null
			// dereference at the visualize call further down.
			if (obj.stCSReqAcceptTaoFa == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The label is written at the caller's indent so that the member's fields, printed
			// next at a deeper indent, appear under it; destBuf is passed by ref so the caller
			// sees whatever printVariable does to it.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAcceptTaoFa]", true);
			// If the label cannot be written, the member's contents are skipped entirely and
			// printVariable's code is returned unchanged.
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// Only a non-negative indent is deepened. With indent 2 the child prints at 3. With
			// indent -1 the child still receives -1, whereas adding one would have produced 0, a
			// non-negative level, so this branch keeps a negative indent negative all the way
			// down.
			if (0 > indent)
			{
				errorType = obj.stCSReqAcceptTaoFa.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSReqAcceptTaoFa.visualize(ref destBuf, indent + 1, separator);
			}
			// From here the child's visualize result is the method's result, including
			// TDR_NO_ERROR on success.
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Handles stCSResAcceptTaoFa with the same four steps: reject null, write the bracketed
		/// name, visualize the member one level deeper, and return the first error.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResAcceptTaoFa(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// A null member returns before the label is printed, so a failed call leaves no
			// partial header in the buffer.
			if (obj.stCSResAcceptTaoFa == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResAcceptTaoFa]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// Here, as for every member, indent 0 becomes 1 for the nested call, while any
			// negative indent is forwarded as it is.
			if (0 > indent)
			{
				errorType = obj.stCSResAcceptTaoFa.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSResAcceptTaoFa.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Prints stCSNotifyTaoFaFinish; the label is always emitted before the member body, so the
		/// output reads top-down as name, then fields.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyTaoFaFinish(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// Null here is reported to the caller as TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; it is
			// not treated as an empty member.
			if (obj.stCSNotifyTaoFaFinish == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTaoFaFinish]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSNotifyTaoFaFinish.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSNotifyTaoFaFinish.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Visualizes stCSReqFinishTaoFa. The return value comes from whichever step fails first,
		/// or from the nested visualize when none does.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFinishTaoFa(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFinishTaoFa == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFinishTaoFa]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// The child sees indent + 1 only when indent is zero or more, for example 4 becomes 5.
			if (0 > indent)
			{
				errorType = obj.stCSReqFinishTaoFa.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSReqFinishTaoFa.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Renders stCSResFinishTaoFa under its bracketed name, with no changes to obj itself.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResFinishTaoFa(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFinishTaoFa == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The label string is the field name exactly, so renaming the field without changing
			// this text makes the output disagree with the code.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFinishTaoFa]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSResFinishTaoFa.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSResFinishTaoFa.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Writes stCSNotifyChangeJiMaoTimes into destBuf; the separator character is handed
		/// unchanged to both the label and the nested call.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyChangeJiMaoTimes(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyChangeJiMaoTimes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyChangeJiMaoTimes]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// A negative indent is propagated as is, so all nested levels of this member receive
			// the same negative value.
			if (0 > indent)
			{
				errorType = obj.stCSNotifyChangeJiMaoTimes.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSNotifyChangeJiMaoTimes.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Visualizes stCSReqAcceptJunGong, stopping at the first step that does not return
		/// TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqAcceptJunGong(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAcceptJunGong == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The label goes out first; any failure here means the member's own visualize is never
			// invoked.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAcceptJunGong]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSReqAcceptJunGong.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSReqAcceptJunGong.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Handles stCSResAcceptJunGong with the shared pattern of null check, label, deeper nested
		/// output and error pass-through.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResAcceptJunGong(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResAcceptJunGong == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResAcceptJunGong]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// With indent 1 the member's fields are printed at indent 2, one step below the label
			// line.
			if (0 > indent)
			{
				errorType = obj.stCSResAcceptJunGong.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSResAcceptJunGong.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Prints stCSNotifyJunGongInfo. The method reads obj but writes only to destBuf.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyJunGongInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// The null check means a body whose member is unset cannot be visualized through this
			// method; the caller gets the error code back instead.
			if (obj.stCSNotifyJunGongInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyJunGongInfo]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSNotifyJunGongInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSNotifyJunGongInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Renders stCSReqLaunchWar as a bracketed header followed by its nested content.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqLaunchWar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqLaunchWar == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqLaunchWar]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// Forwarding a negative indent unchanged means incrementing is skipped, so -1 stays -1
			// and does not turn into 0.
			if (0 > indent)
			{
				errorType = obj.stCSReqLaunchWar.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSReqLaunchWar.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Visualizes stCSResLaunchWar; the result is the code from printVariable if that fails,
		/// otherwise the member's visualize result.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResLaunchWar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResLaunchWar == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// Both the label here and the nested call write into the same destBuf, in this order.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResLaunchWar]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSResLaunchWar.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSResLaunchWar.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Writes stCSNotifyMonsterEvent under its own bracketed label.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyMonsterEvent(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// The member is tested before use; the nested visualize call below relies on it being
			// non-null.
			if (obj.stCSNotifyMonsterEvent == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyMonsterEvent]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSNotifyMonsterEvent.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSNotifyMonsterEvent.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Prints stCSReqSetMainBattleField, nesting its fields one level below the label when
		/// indent is non-negative.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSetMainBattleField(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSetMainBattleField == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// A failing label write returns at once, leaving the member's fields unprinted.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSetMainBattleField]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSReqSetMainBattleField.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSReqSetMainBattleField.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Visualizes stCSNotifyWarResult with the same control flow as the other member printers
		/// in this class.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyWarResult(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyWarResult == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyWarResult]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// The choice between indent and indent + 1 depends only on its sign; zero counts as
			// non-negative and is deepened to 1.
			if (0 > indent)
			{
				errorType = obj.stCSNotifyWarResult.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSNotifyWarResult.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Renders stCSReqWarBattleInfo; nothing is written when the member is null.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqWarBattleInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqWarBattleInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqWarBattleInfo]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSReqWarBattleInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				// The nested call writes through the same by-ref buffer, so its output follows the
				// label directly.
				errorType = obj.stCSReqWarBattleInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Prints stCSResWarBattleInfo and returns TDR_NO_ERROR only if both the label and the
		/// member's visualize call succeed.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResWarBattleInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResWarBattleInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The header text is the member name wrapped in square brackets.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResWarBattleInfo]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSResWarBattleInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSResWarBattleInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Writes stCSReqEnterWarBattle as a labelled nested block.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqEnterWarBattle(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEnterWarBattle == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEnterWarBattle]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// As elsewhere, indent 3 gives the member indent 4, while a negative indent is passed
			// on unchanged.
			if (0 > indent)
			{
				errorType = obj.stCSReqEnterWarBattle.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSReqEnterWarBattle.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Visualizes stCSNotifyWarFamilyMemberBattleInfo, returning early on a null member or on a
		/// failed label write.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyWarFamilyMemberBattleInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyWarFamilyMemberBattleInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The long label is written in full; printVariable's result decides whether the member
			// body follows.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyWarFamilyMemberBattleInfo]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSNotifyWarFamilyMemberBattleInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSNotifyWarFamilyMemberBattleInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Prints stCSReqWarCountryState under a bracketed header.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqWarCountryState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// A null member short-circuits with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; no part of
			// this member appears in the buffer.
			if (obj.stCSReqWarCountryState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqWarCountryState]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSReqWarCountryState.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSReqWarCountryState.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Renders stCSResWarCountryState using the same sequence of checks and writes as its
		/// request counterpart above.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResWarCountryState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResWarCountryState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResWarCountryState]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// Indent handling matches every other method here, so nested output stays aligned with
			// sibling members.
			if (0 > indent)
			{
				errorType = obj.stCSResWarCountryState.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSResWarCountryState.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Writes stCSReqWarAchieveInfo, propagating the first non-success code unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqWarAchieveInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqWarAchieveInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The member's fields appear only if this label write returns TDR_NO_ERROR.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqWarAchieveInfo]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSReqWarAchieveInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSReqWarAchieveInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Visualizes stCSResWarAchieveInfo below its bracketed name.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResWarAchieveInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResWarAchieveInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResWarAchieveInfo]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// With indent 0 the nested visualize receives 1; with a negative indent it receives
			// that same value.
			if (0 > indent)
			{
				errorType = obj.stCSResWarAchieveInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSResWarAchieveInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Prints stCSReqWarAward; any error from the nested visualize becomes this method's return
		/// value.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqWarAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqWarAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The header is written at the unmodified indent; only the nested call is deepened.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqWarAward]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSReqWarAward.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSReqWarAward.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Renders stCSResWarAward, starting with the same null guard as the other member printers.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResWarAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResWarAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResWarAward]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// The sign test decides whether the nested block is indented further; it does not
			// clamp or validate the value.
			if (0 > indent)
			{
				errorType = obj.stCSResWarAward.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSResWarAward.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Writes stCSNotifyLeaveWarBattle under its name when the member is set.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyLeaveWarBattle(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// Returning before printVariable keeps the buffer free of a header that would have no
			// body under it.
			if (obj.stCSNotifyLeaveWarBattle == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyLeaveWarBattle]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSNotifyLeaveWarBattle.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSNotifyLeaveWarBattle.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Visualizes stCSReqFamilyListInfo, label first and member content second.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFamilyListInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyListInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyListInfo]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// A negative indent reaches the member unchanged, so its own nested calls also see
			// that negative value.
			if (0 > indent)
			{
				errorType = obj.stCSReqFamilyListInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSReqFamilyListInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Prints stCSResFamilyListInfo and reports the first failing step to the caller.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResFamilyListInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyListInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The label string matches the field name so the output can be mapped back to this
			// member.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFamilyListInfo]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSResFamilyListInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSResFamilyListInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Renders stCSNotifyCommandState as a labelled, nested block.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyCommandState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCommandState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCommandState]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// For indent 5 the member's content starts at 6; the label stays at 5.
			if (0 > indent)
			{
				errorType = obj.stCSNotifyCommandState.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSNotifyCommandState.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Writes stCSReqFamilyCmd, returning TDR_ERR_UNION_SELECTE_FIELD_IS_NULL when it is unset.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFamilyCmd(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyCmd == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// If this write fails, the nested visualize is skipped and printVariable's code is
			// returned.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyCmd]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSReqFamilyCmd.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSReqFamilyCmd.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Visualizes stCSNotifyWarCmd using the shared null check, label and nested-call sequence.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyWarCmd(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyWarCmd == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyWarCmd]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// Only non-negative indents gain a level, so -2 stays -2 rather than becoming -1.
			if (0 > indent)
			{
				errorType = obj.stCSNotifyWarCmd.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSNotifyWarCmd.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Prints stCSNotifyWarState under its bracketed name.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyWarState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// The member must be non-null for the nested visualize call further down to be
			// reached.
			if (obj.stCSNotifyWarState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyWarState]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSNotifyWarState.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSNotifyWarState.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Renders stCSReqCurBattleInfo, nesting it one level below its label.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCurBattleInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCurBattleInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The label and the nested output share one buffer and appear in that order.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCurBattleInfo]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSReqCurBattleInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSReqCurBattleInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Writes stCSResCurBattleInfo; its result is the first error met, or TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResCurBattleInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResCurBattleInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCurBattleInfo]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// The same sign-based indent rule applies here as for every other member.
			if (0 > indent)
			{
				errorType = obj.stCSResCurBattleInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSResCurBattleInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Visualizes stCSResWarCmd, skipping all output when the member is null.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResWarCmd(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResWarCmd == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// A label failure ends the method before any of the member's fields are written.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResWarCmd]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = obj.stCSResWarCmd.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSResWarCmd.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
		/// <summary>
		/// Prints stCSReqWarProgressInfo as the last of these member printers, using the same steps
		/// as the rest.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqWarProgressInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqWarProgressInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqWarProgressInfo]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// Indent 0 becomes 1 for the nested call, while negative indents pass through
			// unchanged.
			if (0 > indent)
			{
				errorType = obj.stCSReqWarProgressInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = obj.stCSReqWarProgressInfo.visualize(ref destBuf, indent + 1, separator);
			}
			// The member's visualize result is returned whether it succeeded or failed.
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}
	}
}
