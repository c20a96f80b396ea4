/*
 * Declares part of CSMsgBody: a set of payload fields that all start as null, and one private
 * static visualize helper for each field. Every helper follows the same path. It rejects a null
 * field with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. Otherwise it writes a bracketed label for the
 * field into the shared TdrVisualBuf, and only if that succeeds does it hand the same buffer to
 * the payload's own visualize method one indent level deeper. Because destBuf is passed by ref
 * through both calls, the label and the nested text land in order in one buffer. The first failing
 * step ends the chain, and its code is returned unchanged.
 */
namespace  net
{
    /////////////////////////////////////////////////////////
    /// 结构体定义
    /////////////////////////////////////////////////////////
    public partial class CSMsgBody
	{
		/// <summary>
		/// Each payload field starts null. Its helper below rejects null before writing anything,
		/// so a field has to be assigned before its helper can produce output.
		/// </summary>
		public CSReqGetFreeFlow stCSReqGetFreeFlow=null; 
		public CSResGetFreeFlow stCSResGetFreeFlow=null; 
		public CSNotifyGameTargetInfo stCSNotifyGameTargetInfo=null; 
		public CSReqGetGameTargetAward stCSReqGetGameTargetAward=null; 
		public CSReqBuyGrowthFund stCSReqBuyGrowthFund=null; 
		public CSResBuyGrowthFund stCSResBuyGrowthFund=null; 
		///年华基金
		public CSReqBuyNewYearFund stCSReqBuyNewYearFund=null; 
		public CSReqPresentNewYearFund stCSReqPresentNewYearFund=null; 
		///婚姻系统消息
		public CSReqInviteEngage stCSReqInviteEngage=null; 
		public CSNotifyAnswerEngage stCSNotifyAnswerEngage=null; 
		public CSReqOperateEngageRing stCSReqOperateEngageRing=null; 
		public CSNotifyOperateEngageRing stCSNotifyOperateEngageRing=null; 
		public CSReqConfirmEngageReady stCSReqConfirmEngageReady=null; 
		public CSNotifyConfirmEngageReady stCSNotifyConfirmEngageReady=null; 
		public CSReqCompleteEngage stCSReqCompleteEngage=null; 
		public CSNotifyCompleteEngage stCSNotifyCompleteEngage=null; 
		public CSReqCancelEngage stCSReqCancelEngage=null; 
		public CSNotifyCancelEngage stCSNotifyCancelEngage=null; 
		public CSReqDissolveEngage stCSReqDissolveEngage=null; 
		public CSNotifyDissolveEngage stCSNotifyDissolveEngage=null; 
		public CSNotifyMateInfo stCSNotifyMateInfo=null; 
		///夫妻系统
		public CSReqWeddingChoosePanelInfo stCSReqWeddingChoosePanelInfo=null; 
		public CSResWeddingChoosePanelInfo stCSResWeddingChoosePanelInfo=null; 
		public CSReqApplyMarry stCSReqApplyMarry=null; 
		public CSResApplyMarry stCSResApplyMarry=null; 
		public CSReqInviteMarry stCSReqInviteMarry=null; 
		public CSNotifyInviteMarry stCSNotifyInviteMarry=null; 
		public CSReqReplyMarry stCSReqReplyMarry=null; 
		public CSNotifyReplyMarry stCSNotifyReplyMarry=null; 
		public CSReqStopMarry stCSReqStopMarry=null; 
		public CSNotifyStopMarry stCSNotifyStopMarry=null; 
		public CSReqDivorce stCSReqDivorce=null; 
		public CSNotifyDivorce stCSNotifyDivorce=null; 
		public CSReqCouplePanelInfo stCSReqCouplePanelInfo=null; 
		public CSResCouplePanelInfo stCSResCouplePanelInfo=null; 

		/// <summary>
		/// Visualizes stCSReqGetFreeFlow by writing its label and then delegating to the payload's
		/// own visualize. The result is the first non-success code met, or else whatever the
		/// payload's visualize returns.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetFreeFlow(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			// This is checked before anything is written, so a null field leaves destBuf untouched
			// and the caller gets only the error code.
			if (obj.stCSReqGetFreeFlow == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The label is the field name in square brackets. It is printed at the caller's
			// indent, so the nested contents appear one level under it.
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetFreeFlow]", true);
			// A failure from printVariable is returned as is and the payload is not visualized, so
			// this method never writes contents without their label.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The indent grows by one only when it is non-negative. For example, indent 2 gives
			// the payload 3, while indent -1 stays -1, so a negative value reaches the nested call
			// unchanged instead of -1 turning into 0.
			return obj.stCSReqGetFreeFlow.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSResGetFreeFlow with the same three steps: null check, bracketed label, then
		/// nested visualize. Any change to this shared pattern would have to be repeated in each
		/// helper for the output to stay uniform.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetFreeFlow(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResGetFreeFlow == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetFreeFlow]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// As traced above: indent 0 becomes 1 for the payload, and indent -1 is passed on as
			// -1.
			return obj.stCSResGetFreeFlow.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSNotifyGameTargetInfo under a label that is a hand-written string literal, so
		/// renaming the field would not change the label text.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyGameTargetInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyGameTargetInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyGameTargetInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyGameTargetInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqGetGameTargetAward. Like every helper here, it is static, receives the
		/// body as obj and reads only this one field, so it never checks which other fields are
		/// set.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetGameTargetAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGetGameTargetAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetGameTargetAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGetGameTargetAward.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqBuyGrowthFund. If the payload's visualize fails, its error is returned,
		/// but the label already printed into destBuf is not removed by this method.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBuyGrowthFund(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqBuyGrowthFund == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBuyGrowthFund]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqBuyGrowthFund.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSResBuyGrowthFund. The null check must come first because the last line
		/// dereferences the field to call its visualize.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResBuyGrowthFund(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResBuyGrowthFund == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBuyGrowthFund]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The method returns TDR_NO_ERROR only when both printVariable and this nested call
			// succeed.
			return obj.stCSResBuyGrowthFund.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqBuyNewYearFund. Any non-null payload is labelled and visualized, whatever
		/// its contents; only null is rejected.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBuyNewYearFund(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqBuyNewYearFund == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBuyNewYearFund]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqBuyNewYearFund.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqPresentNewYearFund. The separator is forwarded unchanged to both the
		/// label and the nested call, so the same character is used at every depth.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqPresentNewYearFund(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqPresentNewYearFund == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqPresentNewYearFund]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqPresentNewYearFund.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqInviteEngage, the first helper of the engagement group. The helpers in
		/// this group differ only in the field they read and the label they print.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqInviteEngage(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqInviteEngage == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqInviteEngage]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqInviteEngage.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSNotifyAnswerEngage. Every helper returns the same code for a null field, so
		/// the code alone does not show which field was missing; the caller knows that from which
		/// helper it called.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyAnswerEngage(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyAnswerEngage == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAnswerEngage]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyAnswerEngage.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqOperateEngageRing. Traced with indent 0, the label is printed at 0 and
		/// the ring payload is visualized at 1.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqOperateEngageRing(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqOperateEngageRing == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOperateEngageRing]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqOperateEngageRing.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSNotifyOperateEngageRing. A failure from printVariable here means the notify
		/// payload's visualize is never reached.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyOperateEngageRing(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyOperateEngageRing == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyOperateEngageRing]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyOperateEngageRing.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqConfirmEngageReady. The method stops at the first of its three possible
		/// failures: null field, label print, or nested visualize.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqConfirmEngageReady(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqConfirmEngageReady == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqConfirmEngageReady]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqConfirmEngageReady.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSNotifyConfirmEngageReady. Nothing is printed for a null field, not even the
		/// label, so the output never shows an empty entry.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyConfirmEngageReady(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyConfirmEngageReady == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyConfirmEngageReady]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyConfirmEngageReady.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqCompleteEngage. destBuf is a ref parameter, so whatever the label print
		/// does to the buffer is visible to the nested visualize call.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCompleteEngage(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqCompleteEngage == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCompleteEngage]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqCompleteEngage.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSNotifyCompleteEngage, with the same label-then-contents order as the other
		/// helpers.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyCompleteEngage(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyCompleteEngage == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCompleteEngage]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyCompleteEngage.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqCancelEngage. The nested indent is worked out inline at the call, so the
		/// caller's indent variable is never modified.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCancelEngage(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqCancelEngage == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCancelEngage]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqCancelEngage.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSNotifyCancelEngage. The label is printed at the incoming indent, even when
		/// that indent is negative.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyCancelEngage(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyCancelEngage == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCancelEngage]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyCancelEngage.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqDissolveEngage. Its return value comes straight from the first failing
		/// step, or from the payload's visualize.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqDissolveEngage(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqDissolveEngage == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDissolveEngage]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqDissolveEngage.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSNotifyDissolveEngage. An error returned by the payload's visualize is passed
		/// through without being changed.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyDissolveEngage(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyDissolveEngage == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDissolveEngage]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyDissolveEngage.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSNotifyMateInfo, the last field declared before the couple group, and follows
		/// the same label-then-contents order.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyMateInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyMateInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyMateInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyMateInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqWeddingChoosePanelInfo, the first helper of the couple group. It reads
		/// only this field.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqWeddingChoosePanelInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqWeddingChoosePanelInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqWeddingChoosePanelInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqWeddingChoosePanelInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSResWeddingChoosePanelInfo. Traced with indent 1, the label is printed at 1
		/// and the panel contents at 2.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResWeddingChoosePanelInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResWeddingChoosePanelInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResWeddingChoosePanelInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResWeddingChoosePanelInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqApplyMarry. A null field yields the error code without any call to
		/// TdrBufUtil.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqApplyMarry(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqApplyMarry == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqApplyMarry]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqApplyMarry.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSResApplyMarry. The bracketed label is the exact field name, so the output
		/// can be matched back to this field.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResApplyMarry(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResApplyMarry == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResApplyMarry]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResApplyMarry.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqInviteMarry. The nested call receives the same separator the label used.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqInviteMarry(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqInviteMarry == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqInviteMarry]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqInviteMarry.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSNotifyInviteMarry. If printVariable reports an error, that exact value is
		/// returned to the caller.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyInviteMarry(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyInviteMarry == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyInviteMarry]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyInviteMarry.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqReplyMarry. Negative indents are passed through unchanged, as in every
		/// helper here.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqReplyMarry(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqReplyMarry == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqReplyMarry]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqReplyMarry.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSNotifyReplyMarry. The label is written before the contents, so a partial
		/// failure can still leave the label in destBuf.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyReplyMarry(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyReplyMarry == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyReplyMarry]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyReplyMarry.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqStopMarry. The field is read three times, by the null check, the label
		/// step and the nested call, but it is never written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqStopMarry(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqStopMarry == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqStopMarry]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqStopMarry.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSNotifyStopMarry, with the same null, label and nested steps in the same
		/// order.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyStopMarry(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyStopMarry == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyStopMarry]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyStopMarry.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqDivorce. Nothing is written to destBuf before the null check passes.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqDivorce(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqDivorce == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDivorce]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqDivorce.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSNotifyDivorce. The nested indent is one more than the label's indent, unless
		/// the indent is negative.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyDivorce(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyDivorce == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDivorce]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyDivorce.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSReqCouplePanelInfo. Its result follows the same rules as the other helpers:
		/// the null-field code, a printVariable error, or the payload's own result.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCouplePanelInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqCouplePanelInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCouplePanelInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqCouplePanelInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Handles stCSResCouplePanelInfo, the last field declared in this part of the class, using
		/// the unchanged label-then-contents pattern.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResCouplePanelInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResCouplePanelInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCouplePanelInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// For example, indent 3 gives the payload 4, while indent -2 stays -2.
			return obj.stCSResCouplePanelInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}
    }
}
