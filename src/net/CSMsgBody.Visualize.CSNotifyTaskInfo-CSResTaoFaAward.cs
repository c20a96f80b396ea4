/*
 * Renders the union members of CSMsgBody as text into a TdrVisualBuf, with one private static
 * helper per member and 35 helpers in all, each following the same steps. A helper first rejects a
 * null member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. It then writes the member's bracketed name
 * through TdrBufUtil.printVariable and hands the same buffer to the member's own visualize method
 * one indent level deeper. The buffer is passed by ref, so the label and then the member text
 * build up in the caller's buffer in that order. The first error code returned by either call
 * stops the helper and is returned unchanged.
 */
namespace net
{
	public partial class CSMsgBody
	{
		#region visulize
		/// <summary>
		/// Writes stCSNotifyTaskInfo as a labelled block: the label line at the caller's indent,
		/// then the member's own fields beneath it. Returns TDR_NO_ERROR only when both the label
		/// write and the nested visualize succeed.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyTaskInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A union holds one selected member, and a member that was never set yields the
			// dedicated union error instead of a NullReferenceException; nothing is written to
			// destBuf in that case.
			if (obj.stCSNotifyTaskInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The label is the field name in square brackets. Every helper here passes the same
			// final true, so changing it alters the look of all union members at once.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTaskInfo]", true);
			// A failed label write returns early, so the member body is never appended after a
			// missing header.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// A negative indent is forwarded unchanged instead of incremented. Example: with
			// indent -1, adding one would give 0, so the nested call would receive a non-negative
			// value instead of staying negative.
			if (0 > indent)
			{
				ret = obj.stCSNotifyTaskInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				// Example: indent 2 puts the [stCSNotifyTaskInfo] label at level 2 and the
				// member's fields at level 3, so each union member nests one level under its
				// label.
				ret = obj.stCSNotifyTaskInfo.visualize(ref destBuf, indent + 1, separator);
			}
			// Both branches end by returning ret, so the caller receives the nested visualize
			// result as is, whether it is success or an error code.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSUpdateTaskInfo. The null check comes before any write, so a missing
		/// member leaves destBuf exactly as it was received.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSUpdateTaskInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSUpdateTaskInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// printVariable receives destBuf by ref, and the nested visualize call below uses the
			// same reference, so its output follows directly after this label.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSUpdateTaskInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSUpdateTaskInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSUpdateTaskInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSReqMianZuoTask. An error from printVariable or from the member's
		/// visualize is returned unchanged, so the code alone does not tell the caller which of the
		/// two steps failed.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqMianZuoTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMianZuoTask == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqMianZuoTask]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Every helper repeats this indent check instead of computing it once, so a change to
			// the nesting rule must be made in each of the 35 methods to keep all members
			// consistent.
			if (0 > indent)
			{
				ret = obj.stCSReqMianZuoTask.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqMianZuoTask.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSResMianZuoTask. If the label succeeds and the nested visualize then
		/// fails, the label stays in destBuf while the error is returned.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResMianZuoTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResMianZuoTask == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResMianZuoTask]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResMianZuoTask.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResMianZuoTask.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSReqExtraAcceptTask. The indent check only affects the nested call's
		/// depth; the label itself is printed at the indent the caller passed, whether negative or
		/// not.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqExtraAcceptTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqExtraAcceptTask == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqExtraAcceptTask]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqExtraAcceptTask.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqExtraAcceptTask.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSReqChangeJiMao. separator is passed unchanged to both printVariable and
		/// the member's visualize, so one separator character is used through all of the member's
		/// output.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqChangeJiMao(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChangeJiMao == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqChangeJiMao]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqChangeJiMao.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqChangeJiMao.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSResChangeJiMao. Only the field read and the label literal differ from the
		/// other helpers, so renaming the field means updating the null check, both member accesses
		/// and the literal together.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResChangeJiMao(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResChangeJiMao == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResChangeJiMao]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResChangeJiMao.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResChangeJiMao.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSNotifyJiMaoBegin. Being static and taking the message as obj, the helper
		/// keeps no state of its own between calls.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyJiMaoBegin(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyJiMaoBegin == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyJiMaoBegin]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSNotifyJiMaoBegin.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyJiMaoBegin.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSNotifyEscortTaskInfo. Example: called with indent 0, the label is printed
		/// at 0 and the member is visualized at 1; called with indent -1, both calls receive -1.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyEscortTaskInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyEscortTaskInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyEscortTaskInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSNotifyEscortTaskInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyEscortTaskInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSNotifyTaskTickerInfo. Only this one member is checked; no other union
		/// member of obj is read or validated here.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyTaskTickerInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyTaskTickerInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTaskTickerInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSNotifyTaskTickerInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyTaskTickerInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSNotifyChangeJiMaoColor. ret starts as TDR_NO_ERROR, but printVariable
		/// overwrites it before it is first tested, so that initial value never reaches the caller.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyChangeJiMaoColor(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyChangeJiMaoColor == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyChangeJiMaoColor]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSNotifyChangeJiMaoColor.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyChangeJiMaoColor.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSNotifyHuangBangInfo. A null member returns before printVariable, so no
		/// label appears for a member that has no content.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyHuangBangInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyHuangBangInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyHuangBangInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSNotifyHuangBangInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyHuangBangInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSReqGetHuangBangTask. Request and response members, such as this one and
		/// stCSResGetHuangBangTask, are separate fields with separate helpers, and each is checked
		/// for null on its own.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetHuangBangTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetHuangBangTask == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetHuangBangTask]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqGetHuangBangTask.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGetHuangBangTask.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSResGetHuangBangTask. Because the label is written before the body, a
		/// reader of destBuf sees [stCSResGetHuangBangTask] first and the member's fields after it
		/// at the deeper level.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetHuangBangTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetHuangBangTask == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetHuangBangTask]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResGetHuangBangTask.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResGetHuangBangTask.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSReqHuangBangToPurple. Failures come back as a TdrError.ErrorType value
		/// instead of an exception, so callers must test the result; after a failed nested call,
		/// destBuf may hold only the label.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqHuangBangToPurple(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqHuangBangToPurple == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqHuangBangToPurple]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqHuangBangToPurple.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqHuangBangToPurple.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSResHuangBangToPurple. Whether indent is negative is decided once per call
		/// from the caller's value, and the label line always uses that value unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResHuangBangToPurple(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResHuangBangToPurple == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResHuangBangToPurple]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResHuangBangToPurple.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResHuangBangToPurple.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSReqGiveUpTask. The check after the nested call and the final return both
		/// yield ret, so success and failure leave through the same value.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGiveUpTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGiveUpTask == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGiveUpTask]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqGiveUpTask.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGiveUpTask.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSNotifyLiXianExpInfo. The union error code belongs only to a null selected
		/// field, which keeps it apart from any error reported by the buffer writes.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyLiXianExpInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLiXianExpInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyLiXianExpInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSNotifyLiXianExpInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyLiXianExpInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSReqGetLiXianExp. As a private static member of the partial CSMsgBody, it
		/// can be called only from code inside CSMsgBody, including its other partial declarations.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetLiXianExp(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetLiXianExp == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetLiXianExp]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqGetLiXianExp.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGetLiXianExp.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSResGetLiXianExp. Example: indent 4 gives the label at 4 and the member's
		/// own visualize at 5, and every helper in this region takes that same one-level step.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetLiXianExp(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetLiXianExp == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetLiXianExp]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResGetLiXianExp.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResGetLiXianExp.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSReqNpcTalk. obj is dereferenced without a check, so the caller must
		/// supply a non-null CSMsgBody; only the member is tested for null.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqNpcTalk(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqNpcTalk == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqNpcTalk]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqNpcTalk.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqNpcTalk.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSNotifyJiMaoBeginTime. This member is separate from stCSNotifyJiMaoBegin,
		/// with its own helper and label, and the two labels differ only by the trailing word, so
		/// keep them distinct when editing.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyJiMaoBeginTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyJiMaoBeginTime == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyJiMaoBeginTime]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSNotifyJiMaoBeginTime.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyJiMaoBeginTime.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSNotifyZhouYouInfo. The member's own visualize decides the order of output
		/// inside the member; this helper only frames it with the label and the deeper indent.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyZhouYouInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyZhouYouInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyZhouYouInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSNotifyZhouYouInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyZhouYouInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSNotifyGetZhouYouTask. Any value from printVariable other than
		/// TDR_NO_ERROR stops the helper before the member is visited.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyGetZhouYouTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyGetZhouYouTask == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyGetZhouYouTask]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSNotifyGetZhouYouTask.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyGetZhouYouTask.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSReqGetZhouYouTask. Its null check, label and nested call all name the
		/// same field, and they must stay in agreement or the label will describe a different
		/// member than the one printed.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetZhouYouTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetZhouYouTask == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetZhouYouTask]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqGetZhouYouTask.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGetZhouYouTask.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSReqBirdFly. The nested call shares destBuf through ref, so it continues
		/// from whatever state printVariable leaves the buffer in.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBirdFly(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBirdFly == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBirdFly]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqBirdFly.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqBirdFly.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSReqSynBirdFly under the label [stCSReqSynBirdFly]. A negative indent
		/// reaches the member unchanged; a zero or positive one reaches it plus one.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSynBirdFly(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSynBirdFly == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSynBirdFly]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqSynBirdFly.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqSynBirdFly.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSNotifyBirdFly. When the member is null, nothing is written and the
		/// returned code comes from the null check, not from the buffer.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyBirdFly(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBirdFly == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBirdFly]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSNotifyBirdFly.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyBirdFly.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSReqTaoFaInfo. Apart from this one member, the helper reads no other field
		/// of obj.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqTaoFaInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqTaoFaInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqTaoFaInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqTaoFaInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqTaoFaInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSNotifyTaoFaInfo. Example: a caller at indent 1 gets the label at 1, and
		/// the member's visualize is then called with 2.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyTaoFaInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyTaoFaInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTaoFaInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSNotifyTaoFaInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyTaoFaInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSResTaoFaInfo. Once the label succeeds, the helper returns whatever the
		/// member's visualize returned, so success here depends on that call reporting
		/// TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResTaoFaInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResTaoFaInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResTaoFaInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResTaoFaInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResTaoFaInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSReqTaoFaToPurple in the order null check, label, nested call. Swapping
		/// the label and the nested call would print the member body before its heading.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqTaoFaToPurple(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqTaoFaToPurple == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqTaoFaToPurple]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqTaoFaToPurple.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqTaoFaToPurple.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSResTaoFaToPurple. The label goes out before the member is visited, so a
		/// failure inside the member still leaves [stCSResTaoFaToPurple] in destBuf.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResTaoFaToPurple(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResTaoFaToPurple == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResTaoFaToPurple]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResTaoFaToPurple.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResTaoFaToPurple.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSReqTaoFaAward. The indent + 1 exists only in the call argument and the
		/// indent parameter itself is not modified, so nothing after the call sees the deeper
		/// level.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqTaoFaAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqTaoFaAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqTaoFaAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqTaoFaAward.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqTaoFaAward.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Visualizes stCSResTaoFaAward, the last helper in the region. It takes the same null
		/// check, label and nested visualize steps and returns the first error it meets, or
		/// TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResTaoFaAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResTaoFaAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResTaoFaAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResTaoFaAward.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResTaoFaAward.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		#endregion
	}
}
