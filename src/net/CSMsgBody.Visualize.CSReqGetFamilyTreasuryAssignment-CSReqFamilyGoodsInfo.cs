/*
 * Writes one member of a CSMsgBody as readable text into a TdrVisualBuf, with one static helper
 * per member. Each helper first rejects a null member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL,
 * before anything is written. It then writes a bracketed label for the member through
 * TdrBufUtil.printVariable, and then asks the member's own visualize method to write its contents
 * under that label. The indent grows by one level for the nested contents unless it is negative,
 * in which case it is handed down unchanged. The same destBuf and separator pass through every
 * call, and the first error code met stops the helper and is returned to its caller.
 */
namespace net
{
public partial class CSMsgBody {


		/// <summary>
		/// This helper is static and has no access modifier, so it is private to CSMsgBody and gets
		/// the instance as obj; only code in this partial class can call it. It returns
		/// TDR_NO_ERROR once both the label and the nested contents have been written.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqGetFamilyTreasuryAssignment(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			// This starts as success and each later call overwrites it, so the value returned is
			// always the result of the latest call made.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null stCSReqGetFamilyTreasuryAssignment is reported as an error rather than
			// printed as empty. Because this check comes first, destBuf receives nothing in that
			// case.
			if ((obj.stCSReqGetFamilyTreasuryAssignment == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The label is the field name in square brackets, written at the caller's indent so
			// that the nested contents written next come after it.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetFamilyTreasuryAssignment]", true);
			// If the label could not be written, the nested visualize is skipped, and destBuf
			// keeps whatever printVariable had already added.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// A negative indent is passed through as it is, and a non-negative one is raised by
			// one so the contents sit one level deeper. For example, indent 0 gives 1 and indent 3
			// gives 4.
			if (0 > indent)
			{
				// Adding one here would turn -1 into 0, which is no longer negative, so the value
				// is kept as given.
				ret = obj.stCSReqGetFamilyTreasuryAssignment.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGetFamilyTreasuryAssignment.visualize(ref destBuf, indent + 1, separator);
			}
			// Whatever the nested visualize returned is handed back, whether success or its error
			// code.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Trace for stCSReportFamilySnsGroupDoPrompt: with indent 2,
		/// "[stCSReportFamilySnsGroupDoPrompt]" is printed at 2 and the member's contents at 3.
		/// With indent -2, both calls receive -2.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReportFamilySnsGroupDoPrompt(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Only the reference is tested, so a member that exists but holds default values is
			// still printed in full.
			if ((obj.stCSReportFamilySnsGroupDoPrompt == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReportFamilySnsGroupDoPrompt]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReportFamilySnsGroupDoPrompt.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReportFamilySnsGroupDoPrompt.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// When stCSReportJoinFamilySnsGroup is null the caller gets
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, and neither printVariable nor the member's
		/// visualize is called.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReportJoinFamilySnsGroup(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReportJoinFamilySnsGroup == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReportJoinFamilySnsGroup]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReportJoinFamilySnsGroup.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReportJoinFamilySnsGroup.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqAppointTaiChgFamilyOfficial the separator is not interpreted here. It goes
		/// unchanged to both the label print and the nested visualize, so both receive the same
		/// character.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqAppointTaiChgFamilyOfficial(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqAppointTaiChgFamilyOfficial == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAppointTaiChgFamilyOfficial]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqAppointTaiChgFamilyOfficial.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqAppointTaiChgFamilyOfficial.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqDeposeTaiChgFamilyOfficial, destBuf is taken by ref and passed by ref again
		/// to each callee. Any change a callee makes to the buffer variable is therefore seen by
		/// this helper's caller after it returns.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqDeposeTaiChgFamilyOfficial(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqDeposeTaiChgFamilyOfficial == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDeposeTaiChgFamilyOfficial]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqDeposeTaiChgFamilyOfficial.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqDeposeTaiChgFamilyOfficial.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqGetTaiChgFamilyOfficialInfo the two writes happen in a fixed order, label
		/// first and contents second. Swapping them would put the contents ahead of the name that
		/// heads them.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqGetTaiChgFamilyOfficialInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqGetTaiChgFamilyOfficialInfo == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetTaiChgFamilyOfficialInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqGetTaiChgFamilyOfficialInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGetTaiChgFamilyOfficialInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSResGetTaiChgFamilyOfficialInfo with indent 0, the label is at 0 and the contents
		/// at 1. If the nested visualize fails part way, the label and any partial contents stay in
		/// destBuf, because nothing here removes them.
		/// </summary>
		static TdrError.ErrorType visualize_stCSResGetTaiChgFamilyOfficialInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSResGetTaiChgFamilyOfficialInfo == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetTaiChgFamilyOfficialInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResGetTaiChgFamilyOfficialInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResGetTaiChgFamilyOfficialInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqGetMergeFamilyList the test is written as 0 &gt; indent, so zero counts as
		/// non-negative and becomes 1 for the contents.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqGetMergeFamilyList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqGetMergeFamilyList == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetMergeFamilyList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqGetMergeFamilyList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGetMergeFamilyList.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSRspGetMergeFamilyList an indent of int.MaxValue plus one wraps to int.MinValue
		/// in C#'s default unchecked context. The contents would then get a negative indent.
		/// </summary>
		static TdrError.ErrorType visualize_stCSRspGetMergeFamilyList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSRspGetMergeFamilyList == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetMergeFamilyList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSRspGetMergeFamilyList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSRspGetMergeFamilyList.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqInviteMergeFamily the helper returns at the first non-success code and
		/// attempts no remaining step. At most three things happen: the null check, the label and
		/// the contents.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqInviteMergeFamily(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqInviteMergeFamily == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqInviteMergeFamily]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqInviteMergeFamily.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqInviteMergeFamily.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSRspInviteMergeFamily, obj itself is dereferenced without a check, so a null obj
		/// throws NullReferenceException instead of returning a TdrError code.
		/// </summary>
		static TdrError.ErrorType visualize_stCSRspInviteMergeFamily(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSRspInviteMergeFamily == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspInviteMergeFamily]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSRspInviteMergeFamily.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSRspInviteMergeFamily.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSNotifyInviteMergeFamily this helper assigns nothing on obj. It only reads the
		/// member and passes it the buffer.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNotifyInviteMergeFamily(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSNotifyInviteMergeFamily == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyInviteMergeFamily]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSNotifyInviteMergeFamily.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyInviteMergeFamily.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqGetInviteMergeFamilyList the label is a fixed literal that does not depend on
		/// the member's contents, so two calls at the same indent write the same label.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqGetInviteMergeFamilyList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqGetInviteMergeFamilyList == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetInviteMergeFamilyList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqGetInviteMergeFamilyList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGetInviteMergeFamilyList.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Trace for stCSRspGetInviteMergeFamilyList: indent 5 puts the label at 5 and the contents
		/// at 6, while indent -3 puts both at -3.
		/// </summary>
		static TdrError.ErrorType visualize_stCSRspGetInviteMergeFamilyList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSRspGetInviteMergeFamilyList == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetInviteMergeFamilyList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSRspGetInviteMergeFamilyList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSRspGetInviteMergeFamilyList.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqAnswerInviteMergeFamily the indent is a plain int passed by value. Raising it
		/// for the nested call leaves the caller's own variable unchanged, so whatever the caller
		/// prints afterwards stays at its level.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqAnswerInviteMergeFamily(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqAnswerInviteMergeFamily == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAnswerInviteMergeFamily]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqAnswerInviteMergeFamily.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqAnswerInviteMergeFamily.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqOpenManor, as in every helper here, the last printVariable argument is true,
		/// and its effect is decided by TdrBufUtil.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqOpenManor(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqOpenManor == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOpenManor]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqOpenManor.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqOpenManor.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSResOpenManor this helper reads no field of the member itself, and all of the
		/// member's contents come from its own visualize.
		/// </summary>
		static TdrError.ErrorType visualize_stCSResOpenManor(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSResOpenManor == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResOpenManor]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResOpenManor.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResOpenManor.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqFamilyRankAward, calling the helper twice on the same buffer writes the label
		/// and contents twice, because nothing here checks what destBuf already holds.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqFamilyRankAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqFamilyRankAward == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyRankAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqFamilyRankAward.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqFamilyRankAward.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqUnFreezeManor each check compares against TDR_NO_ERROR only. Any other code,
		/// whatever its kind, is treated as failure and returned unchanged.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqUnFreezeManor(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqUnFreezeManor == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUnFreezeManor]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqUnFreezeManor.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqUnFreezeManor.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Trace for stCSReqEnterManor when the member is null: the helper returns at the first
		/// check, and printVariable and visualize are never called.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqEnterManor(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqEnterManor == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEnterManor]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqEnterManor.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqEnterManor.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqUpgradeFamilyBuild the two visualize calls differ only in the indent
		/// argument. The else branch is the one where nesting depth grows.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqUpgradeFamilyBuild(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqUpgradeFamilyBuild == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUpgradeFamilyBuild]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqUpgradeFamilyBuild.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqUpgradeFamilyBuild.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqPlantTree, if the member's visualize nests further by the same rule, a call
		/// with indent 0 puts this label at 0, the member at 1 and its children at 2.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqPlantTree(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqPlantTree == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqPlantTree]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqPlantTree.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqPlantTree.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqWaterTree, ret holds only the latest status. A successful label write is not
		/// remembered once visualize returns an error, and the caller gets only that error.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqWaterTree(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqWaterTree == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqWaterTree]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqWaterTree.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqWaterTree.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSNotifyTreeInfo no exception handling surrounds the calls. An exception thrown by
		/// printVariable or the member's visualize reaches the caller instead of becoming a
		/// TdrError code.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNotifyTreeInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSNotifyTreeInfo == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTreeInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSNotifyTreeInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyTreeInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Trace for stCSReqBuyFamilySalary with indent -1: the label is at -1 and the contents are
		/// also at -1, so both calls get the same indent.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqBuyFamilySalary(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqBuyFamilySalary == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBuyFamilySalary]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqBuyFamilySalary.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqBuyFamilySalary.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqWaterAward the final return is reached only after the nested call succeeded,
		/// so on that path it always yields TDR_NO_ERROR.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqWaterAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqWaterAward == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqWaterAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqWaterAward.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqWaterAward.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSResWaterAward the bracketed label matches the field name exactly. Text in
		/// destBuf can be traced back to this member by looking for "[stCSResWaterAward]".
		/// </summary>
		static TdrError.ErrorType visualize_stCSResWaterAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSResWaterAward == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResWaterAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResWaterAward.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResWaterAward.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSResWaterTree no lock is taken, so concurrent calls writing to the same destBuf
		/// are not coordinated here.
		/// </summary>
		static TdrError.ErrorType visualize_stCSResWaterTree(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSResWaterTree == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResWaterTree]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResWaterTree.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResWaterTree.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqPersonSalaryInfo, like every helper in this class part, the signature is
		/// (CSMsgBody, ref TdrVisualBuf, int, char) returning TdrError.ErrorType. Any of these
		/// helpers fits wherever that shape is expected.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqPersonSalaryInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqPersonSalaryInfo == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqPersonSalaryInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqPersonSalaryInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqPersonSalaryInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Trace for stCSResPersonSalaryInfo: indent 10 gives the label at 10 and the contents at
		/// 11.
		/// </summary>
		static TdrError.ErrorType visualize_stCSResPersonSalaryInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSResPersonSalaryInfo == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResPersonSalaryInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResPersonSalaryInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResPersonSalaryInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqFamilyTreeAward only this one member is checked. Other members of obj are not
		/// read and are not required to be null or non-null.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqFamilyTreeAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqFamilyTreeAward == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyTreeAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqFamilyTreeAward.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqFamilyTreeAward.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqUseFamilyGoods the square brackets are part of the literal passed to
		/// printVariable.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqUseFamilyGoods(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSReqUseFamilyGoods == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUseFamilyGoods]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqUseFamilyGoods.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqUseFamilyGoods.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSResUseFamilyGoods the label is a constant string literal, so C# interns it and
		/// every call passes the same string instance.
		/// </summary>
		static TdrError.ErrorType visualize_stCSResUseFamilyGoods(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((obj.stCSResUseFamilyGoods == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResUseFamilyGoods]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResUseFamilyGoods.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResUseFamilyGoods.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// For stCSReqFamilyGoodsInfo the helper writes "[stCSReqFamilyGoodsInfo]" and then the
		/// member's contents one level deeper, or at the same level when indent is negative.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqFamilyGoodsInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The null test on stCSReqFamilyGoodsInfo comes before any write, so a missing member
			// leaves destBuf untouched.
			if ((obj.stCSReqFamilyGoodsInfo == null)) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyGoodsInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqFamilyGoodsInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				// Example: a caller at indent 1 gets the label at 1 and the contents of
				// stCSReqFamilyGoodsInfo at 2.
				ret = obj.stCSReqFamilyGoodsInfo.visualize(ref destBuf, indent + 1, separator);
			}
			// A failure from the nested visualize is returned with the label already in destBuf.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
}
}
