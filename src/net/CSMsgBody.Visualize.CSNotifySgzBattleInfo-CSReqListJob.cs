/*
 * Renders selected members of a CSMsgBody as indented text into a TdrVisualBuf, with one private
 * static helper per member. Every helper runs the same steps. A null member is refused with a
 * dedicated error code. Otherwise the helper writes a bracketed label naming the member, then asks
 * the member to visualize itself one indent level deeper. It stops at the first call that does not
 * return TDR_NO_ERROR. The helpers share no state beyond destBuf, which is passed by reference
 * through every call and collects the output, and a negative indent is passed through unchanged
 * rather than deepened.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Writes the stCSNotifySgzBattleInfo member of obj. Being private static with the instance
		/// as a parameter, it is reachable only from inside CSMsgBody and reads the member through
		/// obj. It returns the first non-success code from any step, or TDR_NO_ERROR when every
		/// step succeeds.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifySgzBattleInfo (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			// ret starts at success so the final return reports TDR_NO_ERROR when neither the
			// label nor the member visualize fails.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			// A null member is rejected before anything is written, so destBuf is left untouched.
			// The caller receives TDR_ERR_UNION_SELECTE_FIELD_IS_NULL instead of a
			// NullReferenceException from the visualize call further down.
			if (obj.stCSNotifySgzBattleInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			// The label goes out at the caller's own indent, before the member's contents, so the
			// header sits one level above what the member writes. If this write fails, the member
			// is never visualized.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySgzBattleInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// Only a nonnegative indent is deepened. For indent 2 the label uses 2 and the member
			// is called with 3. For indent -1 both use -1, whereas adding one would turn it into 0
			// and hand the member a nonnegative value.
			if (0 > indent)
			{
				ret = obj.stCSNotifySgzBattleInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifySgzBattleInfo.visualize(ref destBuf, indent + 1, separator);
			}

			// A failure from the member's own visualize is handed back unchanged, so the caller
			// sees the member's specific error code rather than a generic one.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}
		
		/// <summary>
		/// Same sequence for stCSNotifySgzBattleResult under the label
		/// "[stCSNotifySgzBattleResult]". Nothing here takes the label back out of destBuf if the
		/// member's visualize fails afterwards, so a failed call can leave a header without a body.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifySgzBattleResult (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSNotifySgzBattleResult == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySgzBattleResult]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// At indent 0 this yields the label at 0 and the member called with 1; only values
			// below zero skip the increment.
			if (0 > indent)
			{
				ret = obj.stCSNotifySgzBattleResult.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifySgzBattleResult.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Visualizes stCSReqSgzGetGongchengche. Because the null check comes first, a missing
		/// member produces no output at all, not even its label.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSgzGetGongchengche (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			// Checked on obj, the instance passed in, not on any other CSMsgBody.
			if (obj.stCSReqSgzGetGongchengche == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSgzGetGongchengche]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSReqSgzGetGongchengche.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqSgzGetGongchengche.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}
		
		/// <summary>
		/// Counterpart for stCSResSgzGetGongchengche, with the same order: null check, label,
		/// nested visualize. Any of the three error returns ends the method before later steps run.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResSgzGetGongchengche (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSResSgzGetGongchengche == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSgzGetGongchengche]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// A caller at depth 4 gets the label at 4 and the member called with 5.
			if (0 > indent)
			{
				ret = obj.stCSResSgzGetGongchengche.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResSgzGetGongchengche.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}
		
		/// <summary>
		/// Writes stCSReqSgzGetJianta. The caller's separator character is passed unchanged to both
		/// the label and the member, so the whole subtree is written with one separator.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSgzGetJianta (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSReqSgzGetJianta == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSgzGetJianta]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The branch compares 0 > indent, so indent 0 counts as nonnegative and is deepened to
			// 1.
			if (0 > indent)
			{
				ret = obj.stCSReqSgzGetJianta.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqSgzGetJianta.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}
		
		/// <summary>
		/// Writes stCSResSgzGetJianta. A caller at depth 5 gets the label at 5 and the member
		/// called with 6, while a caller using -3 keeps -3 for both.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResSgzGetJianta (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSResSgzGetJianta == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSgzGetJianta]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSResSgzGetJianta.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResSgzGetJianta.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}
		
		/// <summary>
		/// Visualizes stCSReqSgzGetFeiNiao. The label text is a string literal, so renaming the
		/// field does not change what appears in the output.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSgzGetFeiNiao (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			// A null stCSReqSgzGetFeiNiao ends the call here with the null-field error, and ret's
			// initial success value is never returned.
			if (obj.stCSReqSgzGetFeiNiao == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSgzGetFeiNiao]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSReqSgzGetFeiNiao.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqSgzGetFeiNiao.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}
		
		/// <summary>
		/// Visualizes stCSResSgzGetFeiNiao. destBuf is passed by ref into both calls, so if either
		/// call replaces the buffer reference, the replacement is what the next step and this
		/// method's caller see.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResSgzGetFeiNiao (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSResSgzGetFeiNiao == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSgzGetFeiNiao]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSResSgzGetFeiNiao.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResSgzGetFeiNiao.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Writes stCSReqSgzTransfer under "[stCSReqSgzTransfer]". The label write and the member's
		/// visualize must stay in this order for the header to precede the member's lines.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSgzTransfer (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSReqSgzTransfer == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSgzTransfer]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// Negative indents stay as they are; for -2 the member receives -2, not -1.
			if (0 > indent)
			{
				ret = obj.stCSReqSgzTransfer.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqSgzTransfer.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Writes stCSResSgzTransfer. On success the result is exactly the label followed by
		/// whatever the member's own visualize appends, with nothing written between or after them
		/// here.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResSgzTransfer (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSResSgzTransfer == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSgzTransfer]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSResSgzTransfer.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResSgzTransfer.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}
		
		/// <summary>
		/// Visualizes stCSReqSgzManorRobInfo. A label failure stops the method before the member is
		/// touched, so the member's visualize runs only after a successful header.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSgzManorRobInfo (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSReqSgzManorRobInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSgzManorRobInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// Indent 7 becomes 8 for the member; indent -7 is kept.
			if (0 > indent)
			{
				ret = obj.stCSReqSgzManorRobInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqSgzManorRobInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Visualizes stCSNotifySgzManorRobInfo with the same null check, label and nested call.
		/// The label is the field name in square brackets.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifySgzManorRobInfo (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			// Returning early here also keeps a null member from contributing a dangling label to
			// destBuf.
			if (obj.stCSNotifySgzManorRobInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySgzManorRobInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSNotifySgzManorRobInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifySgzManorRobInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Writes stCSReqApplySgzManorRob. The return value is the only success signal; the caller
		/// should check it for TDR_NO_ERROR before relying on destBuf's contents.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqApplySgzManorRob (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSReqApplySgzManorRob == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqApplySgzManorRob]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// With indent 1 the label is written at 1 and the member is called with 2.
			if (0 > indent)
			{
				ret = obj.stCSReqApplySgzManorRob.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqApplySgzManorRob.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Writes stCSReqEnterSgzManorRob. Its structure matches the neighbouring helpers,
		/// differing only in the field it reads and the literal label it prints.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqEnterSgzManorRob (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSReqEnterSgzManorRob == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEnterSgzManorRob]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSReqEnterSgzManorRob.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqEnterSgzManorRob.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Writes stCSNotifyManorRobStatus. Two failures are possible after the null check: the
		/// label write and the member's visualize, each returned as soon as it happens.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyManorRobStatus (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSNotifyManorRobStatus == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyManorRobStatus]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSNotifyManorRobStatus.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyManorRobStatus.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Visualizes stCSReqQueryAllSgzCityInfo. The member's own visualize decides what appears
		/// beneath the label, and this helper adds only the header line.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqQueryAllSgzCityInfo (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSReqQueryAllSgzCityInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQueryAllSgzCityInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// For indent 3 the member is called with 4, one level below this label.
			if (0 > indent)
			{
				ret = obj.stCSReqQueryAllSgzCityInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqQueryAllSgzCityInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Visualizes stCSResQueryAllSgzCityInfo under "[stCSResQueryAllSgzCityInfo]". A null
		/// member returns the null-field code with no output.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResQueryAllSgzCityInfo (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSResQueryAllSgzCityInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResQueryAllSgzCityInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSResQueryAllSgzCityInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResQueryAllSgzCityInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Writes stCSReqSetCityTaxRate. The caller's separator is forwarded untouched, so values
		/// printed by the member use the same separator as this label.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSetCityTaxRate (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSReqSetCityTaxRate == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSetCityTaxRate]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// A negative indent like -1 reaches the member unchanged; without this branch the
			// member would be called with 0.
			if (0 > indent)
			{
				ret = obj.stCSReqSetCityTaxRate.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqSetCityTaxRate.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Writes stCSResSetCityTaxRate. The helper only reads obj and writes destBuf, leaving obj
		/// unchanged on every path through this code.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResSetCityTaxRate (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSResSetCityTaxRate == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSetCityTaxRate]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSResSetCityTaxRate.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResSetCityTaxRate.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Visualizes stCSReqGetForceLegionList. The null check, label and nested call run in that
		/// order, and each failure returns at once.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetForceLegionList (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSReqGetForceLegionList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetForceLegionList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSReqGetForceLegionList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGetForceLegionList.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Visualizes stCSResGetForceLegionList. The member's error code, if any, is passed back as
		/// it is.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetForceLegionList (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSResGetForceLegionList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetForceLegionList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// Indent 0 gives label at 0, member at 1; indent -5 gives both -5.
			if (0 > indent)
			{
				ret = obj.stCSResGetForceLegionList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResGetForceLegionList.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Writes stCSReqSetCityStationLegion under its bracketed name. A null member yields
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before destBuf is written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSetCityStationLegion (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSReqSetCityStationLegion == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSetCityStationLegion]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSReqSetCityStationLegion.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqSetCityStationLegion.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Writes stCSResSetCityStationLegion. The result is TDR_NO_ERROR only when both the label
		/// write and the member's visualize succeed.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResSetCityStationLegion (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSResSetCityStationLegion == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSetCityStationLegion]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSResSetCityStationLegion.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResSetCityStationLegion.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Visualizes stCSReqReplaceCityDefender. destBuf is forwarded by ref to both calls, so
		/// output from the label and from the member lands in the same buffer the caller holds.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqReplaceCityDefender (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSReqReplaceCityDefender == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqReplaceCityDefender]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSReqReplaceCityDefender.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqReplaceCityDefender.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Visualizes stCSResReplaceCityDefender. Its steps run in the same order as the request
		/// helper just above.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResReplaceCityDefender (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSResReplaceCityDefender == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResReplaceCityDefender]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// For indent 6 the member is called with 7; negative values skip the increment.
			if (0 > indent)
			{
				ret = obj.stCSResReplaceCityDefender.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResReplaceCityDefender.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Writes stCSReqGetCityOutputList. The label literal names the field exactly, which lets
		/// each block in the output be matched to its member.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetCityOutputList (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSReqGetCityOutputList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetCityOutputList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSReqGetCityOutputList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGetCityOutputList.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Writes stCSResGetCityOutputList with the usual null check first and the nested visualize
		/// last.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetCityOutputList (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSResGetCityOutputList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetCityOutputList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSResGetCityOutputList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResGetCityOutputList.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Visualizes stCSReqGetCityOutput. A failure while writing the label is returned without
		/// calling the member.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetCityOutput (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSReqGetCityOutput == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetCityOutput]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// At indent 2 the member receives 3; at -1 it receives -1.
			if (0 > indent)
			{
				ret = obj.stCSReqGetCityOutput.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGetCityOutput.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Visualizes stCSResGetCityOutput. The final return is reached only after both calls have
		/// returned TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetCityOutput (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSResGetCityOutput == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetCityOutput]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSResGetCityOutput.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResGetCityOutput.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Writes stCSReqGetSgzKingHist. A null member is refused with the null-field code, and
		/// nothing is printed.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetSgzKingHist (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSReqGetSgzKingHist == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetSgzKingHist]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSReqGetSgzKingHist.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGetSgzKingHist.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Writes stCSResGetSgzKingHist under "[stCSResGetSgzKingHist]", nesting the member one
		/// level deeper when the indent is nonnegative.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetSgzKingHist (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSResGetSgzKingHist == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetSgzKingHist]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSResGetSgzKingHist.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResGetSgzKingHist.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Visualizes stCSReqCanBaiGuandu. The member is visualized only after its label has been
		/// written successfully.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCanBaiGuandu (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSReqCanBaiGuandu == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCanBaiGuandu]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// Indent 9 becomes 10 for the member, while indent -9 is passed as -9.
			if (0 > indent)
			{
				ret = obj.stCSReqCanBaiGuandu.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqCanBaiGuandu.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Visualizes stCSReqGuanduCanBaiInfo. Each error code returned by the member's own
		/// visualize is passed back unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGuanduCanBaiInfo (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSReqGuanduCanBaiInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGuanduCanBaiInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSReqGuanduCanBaiInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGuanduCanBaiInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Writes stCSNotifyGuanduCanBaiInfo. A null member yields no output and the null-field
		/// error.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyGuanduCanBaiInfo (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (obj.stCSNotifyGuanduCanBaiInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyGuanduCanBaiInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = obj.stCSNotifyGuanduCanBaiInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyGuanduCanBaiInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}

		/// <summary>
		/// Writes stCSReqListJob with the same steps as the other helpers: null check, bracketed
		/// label at the caller's indent, then the member one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqListJob (CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			

			// The null check guards the nested call below, which would otherwise dereference a
			// null stCSReqListJob.
			if (obj.stCSReqListJob == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqListJob]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// For indent 0 the member is called with 1; for -1 it keeps -1, preserving a negative
			// indent through the nesting.
			if (0 > indent)
			{
				ret = obj.stCSReqListJob.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqListJob.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;		
		}
	}
}
