/*
 * Writes a readable, indented text dump of one member of a CSMsgBody message into a TdrVisualBuf,
 * with one private static helper per member, from stCSResSetJieYiAnnouncement through
 * stCSResShenBingWashSave. Each helper follows the same fixed sequence. It refuses a null member
 * with the union-selected-field-null error, prints a bracketed label carrying the member's name,
 * then hands the same buffer to the member's own visualize method, one indent level deeper unless
 * the indent is negative. The sequence stops at the first failing step and passes that code back
 * unchanged. The helpers share no state beyond the buffer passed by reference.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Dumps stCSResSetJieYiAnnouncement as a header line from printVariable, then the member's
		/// own fields through its visualize method. The return value is the first non-success code
		/// met, or TDR_NO_ERROR when both writes succeed.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResSetJieYiAnnouncement(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// The null test runs before anything is printed, so a missing member leaves destBuf
			// untouched and the caller gets only the error code.
			if (obj.stCSResSetJieYiAnnouncement == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The label is the member name in square brackets. It is a plain literal, so renaming
			// the field does not change the printed text unless this string is edited too.
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSetJieYiAnnouncement]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// A negative indent is handed on as it is, while a non-negative one grows by one. For
			// example, indent 2 gives the nested fields indent 3, and indent -1 gives them -1.
			if (0 > indent)
			{
				result = obj.stCSResSetJieYiAnnouncement.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSResSetJieYiAnnouncement.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// obj itself is never checked, so a null obj throws NullReferenceException at the first
		/// field access instead of returning an error code. Callers must pass a real message body.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqDelJieYiMember(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDelJieYiMember == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDelJieYiMember]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSReqDelJieYiMember.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqDelJieYiMember.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// destBuf is passed by ref into both printVariable and visualize, so any change either
		/// call makes to the buffer variable is what the caller sees afterwards.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResDelJieYiMember(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDelJieYiMember == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResDelJieYiMember]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSResDelJieYiMember.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSResDelJieYiMember.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Order matters here. The header is written first, and the nested dump only runs when that
		/// write reports TDR_NO_ERROR, so a failed header never leaves child fields without their
		/// label.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqAppointJieYiPos(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAppointJieYiPos == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAppointJieYiPos]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSReqAppointJieYiPos.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqAppointJieYiPos.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// In the top-level case of indent 0, zero is not negative, so the header is printed at 0
		/// and stCSResAppointJieYiPos's fields at 1.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResAppointJieYiPos(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResAppointJieYiPos == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResAppointJieYiPos]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSResAppointJieYiPos.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSResAppointJieYiPos.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Any negative indent survives unchanged into the nested call. Adding one instead would
		/// turn -1 into 0 and send the next level down the other branch of this test.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqDeposeJieYiPos(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDeposeJieYiPos == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDeposeJieYiPos]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSReqDeposeJieYiPos.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqDeposeJieYiPos.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// An error from stCSResDeposeJieYiPos.visualize is returned as is, so the caller sees the
		/// nested type's own code rather than one made up by this helper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResDeposeJieYiPos(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDeposeJieYiPos == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResDeposeJieYiPos]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSResDeposeJieYiPos.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSResDeposeJieYiPos.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Adding or copying a helper like this one means changing the field name in four places:
		/// the null test, the label literal, and both visualize calls.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqTransJieYiMaster(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqTransJieYiMaster == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqTransJieYiMaster]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSReqTransJieYiMaster.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqTransJieYiMaster.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL when stCSResTransJieYiMaster is null. No
		/// text is written in that case.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResTransJieYiMaster(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResTransJieYiMaster == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResTransJieYiMaster]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSResTransJieYiMaster.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSResTransJieYiMaster.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// separator reaches printVariable and the nested visualize unchanged; this helper only
		/// adjusts the indent.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCheckAddJieYiMember(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCheckAddJieYiMember == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCheckAddJieYiMember]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSReqCheckAddJieYiMember.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqCheckAddJieYiMember.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Only the header line comes from this helper. Every line describing the fields of
		/// stCSResCheckAddJieYiMember is produced by that type's own visualize method.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResCheckAddJieYiMember(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResCheckAddJieYiMember == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCheckAddJieYiMember]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSResCheckAddJieYiMember.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSResCheckAddJieYiMember.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Being private and static, this helper can only be reached from code inside CSMsgBody,
		/// and it reads the message solely through the obj argument.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyAcceptJieYiTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyAcceptJieYiTask == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAcceptJieYiTask]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSNotifyAcceptJieYiTask.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSNotifyAcceptJieYiTask.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Only stCSNotifyJieYiHelp is read. The other members of obj are not looked at, so they
		/// may be null without affecting this call.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyJieYiHelp(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyJieYiHelp == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyJieYiHelp]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSNotifyJieYiHelp.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSNotifyJieYiHelp.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// If the header is written but stCSReqGetJieYiActInfo.visualize then fails, the header
		/// stays in destBuf, since nothing here removes it. The buffer may then hold a partial dump
		/// alongside the returned error code.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetJieYiActInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetJieYiActInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetJieYiActInfo]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// The test 0 > indent means strictly negative, so indent 0 takes the else branch and
			// is incremented.
			if (0 > indent)
			{
				result = obj.stCSReqGetJieYiActInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqGetJieYiActInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Three outcomes are possible: the null-member error, an error from printVariable, or
		/// whatever visualize returns, which is TDR_NO_ERROR on full success.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetJieYiActInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetJieYiActInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetJieYiActInfo]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSResGetJieYiActInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSResGetJieYiActInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// When the caller's indent is negative, the header and fields share it. With indent -3,
		/// both printVariable and visualize receive -3.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqOptJieYiAct(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOptJieYiAct == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOptJieYiAct]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSReqOptJieYiAct.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqOptJieYiAct.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Dumps stCSResOptJieYiAct one level below its header when the indent is non-negative. For
		/// example, a header at 4 puts the fields at 5.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResOptJieYiAct(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResOptJieYiAct == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResOptJieYiAct]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSResOptJieYiAct.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSResOptJieYiAct.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Every helper here has the same signature: the message body, the buffer by ref, an indent
		/// and a separator. One call shape therefore fits whichever member is being dumped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqJieYiHelpClick(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqJieYiHelpClick == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqJieYiHelpClick]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSReqJieYiHelpClick.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqJieYiHelpClick.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// A missing stCSReqSetWXSubscribe returns the null-field error; otherwise the label goes
		/// out before the nested fields.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSetWXSubscribe(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSetWXSubscribe == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSetWXSubscribe]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSReqSetWXSubscribe.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqSetWXSubscribe.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The result of printVariable is checked before the nested call, so a failing header write
		/// stops the dump at that step.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResSetWXSubscribe(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSetWXSubscribe == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSetWXSubscribe]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSResSetWXSubscribe.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSResSetWXSubscribe.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The trailing true argument is the same for every label in this file, so all headers are
		/// printed alike and only the name inside the brackets differs.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqClearWXSubscribe(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqClearWXSubscribe == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqClearWXSubscribe]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSReqClearWXSubscribe.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqClearWXSubscribe.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// stCSResClearWXSubscribe must be non-null for any output at all, because the null case
		/// ends the helper before destBuf is handed to anything.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResClearWXSubscribe(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResClearWXSubscribe == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResClearWXSubscribe]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSResClearWXSubscribe.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSResClearWXSubscribe.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The indent given to printVariable is never incremented, so the header sits at the
		/// caller's level while stCSReqQueryWXSubscribe's fields sit one deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqQueryWXSubscribe(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQueryWXSubscribe == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQueryWXSubscribe]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSReqQueryWXSubscribe.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqQueryWXSubscribe.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// With an indent of 1, the header is at depth 1 and the nested visualize call receives 2.
		/// The sign test happens once per helper, just before the nested call.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResQueryWXSubscribe(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResQueryWXSubscribe == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResQueryWXSubscribe]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSResQueryWXSubscribe.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSResQueryWXSubscribe.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// stCSNotifySetWXSubscribe goes through the same three steps. Notify members are handled
		/// no differently from request and response members.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifySetWXSubscribe(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifySetWXSubscribe == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySetWXSubscribe]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSNotifySetWXSubscribe.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSNotifySetWXSubscribe.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// A null stCSReqUseLiPaoItem is reported, not skipped. The error code comes back instead
		/// of a success with nothing printed, so callers can tell an absent member from a printed
		/// one.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqUseLiPaoItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUseLiPaoItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUseLiPaoItem]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSReqUseLiPaoItem.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqUseLiPaoItem.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Errors are never translated. The helper either returns its own null-member code or
		/// passes along the exact code from printVariable or visualize.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyShenBingData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyShenBingData == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyShenBingData]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSNotifyShenBingData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSNotifyShenBingData.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// A dump of stCSReqShenBingBreed started at indent 0 places the label at 0 and the
		/// member's fields at 1.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqShenBingBreed(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqShenBingBreed == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqShenBingBreed]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSReqShenBingBreed.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqShenBingBreed.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// destBuf must already be usable when this runs. The helper does not create, reset or size
		/// it; it only hands it to the two calls.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResShenBingBreed(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResShenBingBreed == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResShenBingBreed]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSResShenBingBreed.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSResShenBingBreed.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Dumps stCSReqShenBingWake. As in every helper here, the member's null check is the only
		/// validation done before writing.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqShenBingWake(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqShenBingWake == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqShenBingWake]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSReqShenBingWake.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqShenBingWake.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// stCSResShenBingWake is visualized only after its label succeeds. On success, the
		/// TDR_NO_ERROR returned is the one carried back from visualize.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResShenBingWake(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResShenBingWake == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResShenBingWake]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSResShenBingWake.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSResShenBingWake.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The label literal and the field read below must stay in step, or the dump would name one
		/// member while showing another.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqShenBingWash(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqShenBingWash == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqShenBingWash]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSReqShenBingWash.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqShenBingWash.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Dumps stCSResShenBingWash under its own bracketed label, with the fields one indent
		/// deeper than the label when the indent is 0 or more.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResShenBingWash(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResShenBingWash == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResShenBingWash]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSResShenBingWash.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSResShenBingWash.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The helper keeps no state between calls, so each call depends only on obj, the buffer
		/// and the two formatting arguments.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqShenBingWashSave(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqShenBingWashSave == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqShenBingWashSave]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSReqShenBingWashSave.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = obj.stCSReqShenBingWashSave.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// stCSResShenBingWashSave is dumped by the same null test, label and indent-adjusted
		/// visualize call, returning the first failure or TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResShenBingWashSave(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResShenBingWashSave == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResShenBingWashSave]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = obj.stCSResShenBingWashSave.visualize(ref destBuf, indent, separator);
			}
			else
			{
				// With indent 5 the nested call gets 6. With indent -2 it would have taken the
				// branch above and kept -2.
				result = obj.stCSResShenBingWashSave.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
	}
}
