/*
 * Produces a readable text dump of individual CSMsgBody members in a TdrVisualBuf, one private
 * static helper per member. Each helper first checks that its member is non-null. It then prints a
 * bracketed label through TdrBufUtil.printVariable at the caller's indent and hands the member to
 * its own visualize method one level deeper. The buffer is passed by ref through every step, so
 * the label and the nested output accumulate in the same buffer in that order. Any non-success
 * code stops the helper at once and is returned unchanged. The helpers read only their one member
 * of obj and share no other state.
 */
using System.IO.Compression;

namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Dumps obj.stCSPlayerDoTreasureAltarReq as a bracketed label followed by that member's
        /// own fields. It returns TDR_NO_ERROR only when both the label and the nested dump
        /// succeed.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSPlayerDoTreasureAltarReq(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A null member is reported before anything is printed. destBuf stays untouched, and
			// the caller gets TDR_ERR_UNION_SELECTE_FIELD_IS_NULL instead of a
			// NullReferenceException from the visualize call below.
			if(obj.stCSPlayerDoTreasureAltarReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// The label is written before the nested fields, so they follow it in the buffer. If
			// printing the label fails, the nested dump is skipped entirely.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSPlayerDoTreasureAltarReq]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is handed down unchanged, while zero or more is raised by one for
			// the child. For example, indent 2 gives the child 3, and indent -1 stays -1 instead
			// of becoming 0, which this branch treats as the indented case.
			if(0 > indent)
			{
				iRet = obj.stCSPlayerDoTreasureAltarReq.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSPlayerDoTreasureAltarReq.visualize(ref destBuf, indent+1, separator);
			}
			// Whether or not this test passes, the value returned is the child's own code, so a
			// failure inside the nested dump reaches the caller unchanged.
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Applies the same label-then-body sequence to stCSPlayerDoMusicianRes. The literal
		/// "[stCSPlayerDoMusicianRes]" is what identifies this block in the output, so renaming the
		/// member without editing the string makes the dump disagree with the code.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSPlayerDoMusicianRes(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSPlayerDoMusicianRes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSPlayerDoMusicianRes]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Traced with indent 0: the label is printed at level 0 and the musician response body
			// at level 1.
			if(0 > indent)
			{
				iRet = obj.stCSPlayerDoMusicianRes.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSPlayerDoMusicianRes.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSPlayerDoTreasureAltarRes. Once printVariable has written the label, nothing
		/// here removes it. If the nested visualize then fails, the buffer still holds the label
		/// and whatever the child wrote before failing.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSPlayerDoTreasureAltarRes(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSPlayerDoTreasureAltarRes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSPlayerDoTreasureAltarRes]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSPlayerDoTreasureAltarRes.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSPlayerDoTreasureAltarRes.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSReqNanmanGroupWorldNameInfo. Nothing in this helper inspects the member's
		/// contents; what appears under the label is decided entirely by that type's visualize
		/// method.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqNanmanGroupWorldNameInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSReqNanmanGroupWorldNameInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqNanmanGroupWorldNameInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSReqNanmanGroupWorldNameInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqNanmanGroupWorldNameInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSResNanmanGroupWorldNameInfo. The null test covers only this one member, and no
		/// other member of obj is read. Even if several members are non-null, this helper prints
		/// just this one.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResNanmanGroupWorldNameInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSResNanmanGroupWorldNameInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResNanmanGroupWorldNameInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSResNanmanGroupWorldNameInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResNanmanGroupWorldNameInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSReqTreasureMusicianGetInfo. The helper has three exits: a null member, a
		/// failed label print, or the nested result, which may be success or failure.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqTreasureMusicianGetInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSReqTreasureMusicianGetInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqTreasureMusicianGetInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSReqTreasureMusicianGetInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqTreasureMusicianGetInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSResTreasureMusicianGetInfo. The separator is forwarded untouched to both the
		/// label call and the nested call, so the whole block uses the one character the caller
		/// chose.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResTreasureMusicianGetInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSResTreasureMusicianGetInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResTreasureMusicianGetInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSResTreasureMusicianGetInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResTreasureMusicianGetInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSNotifyFamilyCupBegin. The indent+1 step is ordinary unchecked int arithmetic.
		/// An indent of int.MaxValue would wrap to int.MinValue, and the child would then take the
		/// negative path in its own checks.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFamilyCupBegin(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSNotifyFamilyCupBegin == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyCupBegin]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSNotifyFamilyCupBegin.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSNotifyFamilyCupBegin.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSReqEnterFamilyCup. Being static and taking obj as a parameter, the helper
		/// reads no state beyond obj.stCSReqEnterFamilyCup and the arguments it is given.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqEnterFamilyCup(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSReqEnterFamilyCup == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEnterFamilyCup]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSReqEnterFamilyCup.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqEnterFamilyCup.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSResEnterFamilyCup. The label is a fixed string literal, not built from the
		/// member's runtime type, so a subclass instance stored here still prints under
		/// "[stCSResEnterFamilyCup]".
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResEnterFamilyCup(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSResEnterFamilyCup == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResEnterFamilyCup]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSResEnterFamilyCup.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResEnterFamilyCup.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSNotifyFamilyCupScore. Traced with indent 1: the label is printed at 1 and the
		/// score notification's visualize gets 2. If that call returns an error, the helper returns
		/// the same error with the label already in the buffer.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFamilyCupScore(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSNotifyFamilyCupScore == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyCupScore]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSNotifyFamilyCupScore.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSNotifyFamilyCupScore.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSNotifyFamilyCupEnd. printVariable overwrites the TDR_NO_ERROR that iRet starts
		/// with before iRet is ever read. The starting value therefore never decides the result.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFamilyCupEnd(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSNotifyFamilyCupEnd == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyCupEnd]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSNotifyFamilyCupEnd.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSNotifyFamilyCupEnd.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSNotifyFamilyCupStatus. The order of checks matters: testing for null before
		/// printing keeps a missing member from leaving an orphan label in the buffer.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFamilyCupStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSNotifyFamilyCupStatus == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyCupStatus]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// With indent -3, both the label and the status body receive -3; the child never sees
			// -2.
			if(0 > indent)
			{
				iRet = obj.stCSNotifyFamilyCupStatus.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSNotifyFamilyCupStatus.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSNotifyFamilyCupTime. The only thing that separates one helper from another is
		/// the member field and label literal it uses, so a change to the shared sequence has to be
		/// made in every helper alike.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFamilyCupTime(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSNotifyFamilyCupTime == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyCupTime]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSNotifyFamilyCupTime.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSNotifyFamilyCupTime.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSReqHistoryFamilyCupInfo. The helper adds exactly one indentation level, no
		/// matter how deeply the history request nests its own fields.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqHistoryFamilyCupInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSReqHistoryFamilyCupInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqHistoryFamilyCupInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSReqHistoryFamilyCupInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqHistoryFamilyCupInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSResHistoryFamilyCupInfo. A result other than TDR_NO_ERROR from printVariable
		/// is returned as is, without being mapped to another error code.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResHistoryFamilyCupInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSResHistoryFamilyCupInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResHistoryFamilyCupInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSResHistoryFamilyCupInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResHistoryFamilyCupInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSReqSelfFamilyCupInfo. Because the helper is private, other code in the partial
		/// CSMsgBody class is what reaches it. The argument order obj, destBuf, indent, separator
		/// is the same across every helper here.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSelfFamilyCupInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSReqSelfFamilyCupInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSelfFamilyCupInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSReqSelfFamilyCupInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqSelfFamilyCupInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSResSelfFamilyCupInfo. When indent is zero or more, the child's indent is
		/// always exactly one greater than the label's, which keeps the body visually under its
		/// heading.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResSelfFamilyCupInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSResSelfFamilyCupInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSelfFamilyCupInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSResSelfFamilyCupInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResSelfFamilyCupInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSReqFamilyCupGroupRankInfo. If destBuf cannot take the label, printVariable's
		/// error is returned and the group rank request's visualize is never called.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFamilyCupGroupRankInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSReqFamilyCupGroupRankInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyCupGroupRankInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSReqFamilyCupGroupRankInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqFamilyCupGroupRankInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSResFamilyCupGroupRankInfo. A non-null but empty member still gets its label
		/// line, since only null is rejected before printing.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResFamilyCupGroupRankInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSResFamilyCupGroupRankInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFamilyCupGroupRankInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSResFamilyCupGroupRankInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResFamilyCupGroupRankInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSReqFamilyCupKnockOutInfo. Any error code other than TDR_NO_ERROR counts as
		/// failure, so new error values in TdrError need no change here.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFamilyCupKnockOutInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSReqFamilyCupKnockOutInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyCupKnockOutInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSReqFamilyCupKnockOutInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqFamilyCupKnockOutInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSResFamilyCupKnockOutInfo. The label is always printed with the caller's
		/// indent, never with the incremented one, so it sits one level above its own contents.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResFamilyCupKnockOutInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSResFamilyCupKnockOutInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFamilyCupKnockOutInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSResFamilyCupKnockOutInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResFamilyCupKnockOutInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSReqFamilyCupKnockOutRankInfo. Only the ref destBuf is written to. obj and its
		/// member are only read, apart from whatever the member's own visualize may do.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFamilyCupKnockOutRankInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSReqFamilyCupKnockOutRankInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyCupKnockOutRankInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSReqFamilyCupKnockOutRankInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqFamilyCupKnockOutRankInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSResFamilyCupKnockOutRankInfo. Traced with indent 4: the label is at 4 and the
		/// rank response body at 5. With indent -1, both are at -1.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResFamilyCupKnockOutRankInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSResFamilyCupKnockOutRankInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFamilyCupKnockOutRankInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSResFamilyCupKnockOutRankInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResFamilyCupKnockOutRankInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSReqFamilyCupApplyFamilyInfo. If this member is null, the helper reports it and
		/// prints nothing, leaving it to the caller whether to continue with other members.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFamilyCupApplyFamilyInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSReqFamilyCupApplyFamilyInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyCupApplyFamilyInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSReqFamilyCupApplyFamilyInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqFamilyCupApplyFamilyInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSResFamilyCupApplyFamilyInfo. The nested call's result replaces iRet outright,
		/// so a success here cannot hide an earlier error; any earlier error has already returned.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResFamilyCupApplyFamilyInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSResFamilyCupApplyFamilyInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFamilyCupApplyFamilyInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSResFamilyCupApplyFamilyInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResFamilyCupApplyFamilyInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSReqFamilyCupCanBai. The name is used as it stands, both in the field access
		/// and in the label text "[stCSReqFamilyCupCanBai]".
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFamilyCupCanBai(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSReqFamilyCupCanBai == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyCupCanBai]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSReqFamilyCupCanBai.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqFamilyCupCanBai.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSReqFamilyCupApply. The true passed to printVariable is identical for every
		/// label in this class, so all headings share the same printing mode.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFamilyCupApply(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSReqFamilyCupApply == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyCupApply]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSReqFamilyCupApply.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqFamilyCupApply.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSResFamilyCupApply, the response counterpart of the apply request above. Its
		/// structure and error codes are the same, and only the member and label differ.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResFamilyCupApply(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSResFamilyCupApply == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFamilyCupApply]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSResFamilyCupApply.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSResFamilyCupApply.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSNotifyFamilyCupKnockOutRankAwardStatus, which has the longest label literal
		/// here. The label's length has no effect on the indent passed to the child.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFamilyCupKnockOutRankAwardStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSNotifyFamilyCupKnockOutRankAwardStatus == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyCupKnockOutRankAwardStatus]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSNotifyFamilyCupKnockOutRankAwardStatus.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSNotifyFamilyCupKnockOutRankAwardStatus.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSReqFamilyCupKnockOutRankAward. The member is read separately in the null test
		/// and in the visualize call. If another thread changed the field in between, the two reads
		/// could disagree.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFamilyCupKnockOutRankAward(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSReqFamilyCupKnockOutRankAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyCupKnockOutRankAward]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSReqFamilyCupKnockOutRankAward.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqFamilyCupKnockOutRankAward.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSReqShareClickOss. The helper does not know the member's concrete fields; any
		/// field added to that type shows up here once its own visualize prints it.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqShareClickOss(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSReqShareClickOss == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqShareClickOss]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if(0 > indent)
			{
				iRet = obj.stCSReqShareClickOss.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqShareClickOss.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		/// Dumps stCSReqFamilyCupSeasonBettingInfo, following the same null check, label, indent
		/// step and error return as the helpers above it.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFamilyCupSeasonBettingInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, 
			int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(obj.stCSReqFamilyCupSeasonBettingInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyCupSeasonBettingInfo]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed on as is, and zero or more goes down as indent+1. For
			// example, 0 becomes 1 and -2 stays -2.
			if(0 > indent)
			{
				iRet = obj.stCSReqFamilyCupSeasonBettingInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = obj.stCSReqFamilyCupSeasonBettingInfo.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	}
}
