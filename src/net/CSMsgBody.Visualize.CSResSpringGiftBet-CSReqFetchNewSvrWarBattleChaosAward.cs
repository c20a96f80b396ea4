
/*
 * Writes an indented text dump of single members of CSMsgBody, with one private static helper per
 * member and all output going into the caller's TdrVisualBuf. Every helper takes the same three
 * steps. It rejects a null member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before writing
 * anything. It then writes a bracketed label through TdrBufUtil.printVariable, and hands the same
 * buffer to the member's own visualize method one level deeper. The first code other than
 * TDR_NO_ERROR is returned unchanged, so the label-then-body order decides what output already
 * exists when a step fails.
 */
namespace net
{
	public partial class CSMsgBody
	{
        /// <summary>
        /// Dumps stCSResSpringGiftBet in three steps: a guard, a label, then the member's own
        /// visualize one level deeper. Every other helper below repeats these steps for its own
        /// member. It returns the first code other than TDR_NO_ERROR that it meets. When all steps
        /// run, it returns whatever the nested visualize reported.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResSpringGiftBet(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The null test comes before any write, so an unset member yields
            // TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and destBuf is left as it was. Without this
            // test, the member's visualize call below would throw a NullReferenceException
            // instead.
            if (null == obj.stCSResSpringGiftBet)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The bracketed name is written at the caller's own indent and before the body, so in
            // the dump the member's contents follow the label that names them.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSpringGiftBet]", true);
            // Returning here on failure means the member's visualize is never called after a
            // failed label write, and the caller receives printVariable's own code.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A negative indent is passed through unchanged, while zero or more grows by one. For
            // example, indent 2 gives the label at 2 and the body at 3, but indent -1 stays -1 for
            // both, because -1 + 1 would give 0 and take the body out of the negative range the
            // caller chose.
            if (0 > indent)
            {
                iRet = obj.stCSResSpringGiftBet.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResSpringGiftBet.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSOpenTogetherSpaPanelReq with the same label-then-body sequence. Called with
        /// indent 0, it writes the label at level 0 and the request's own fields at level 1. A null
        /// member leaves destBuf untouched.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSOpenTogetherSpaPanelReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSOpenTogetherSpaPanelReq)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSOpenTogetherSpaPanelReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSOpenTogetherSpaPanelReq.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSOpenTogetherSpaPanelReq.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Response counterpart of the panel request dump. It tests stCSOpenTogetherSpaPanelRes for
        /// null before any write, so a TDR_ERR_UNION_SELECTE_FIELD_IS_NULL result means this call
        /// wrote nothing, whereas a later failure can leave the label already in the buffer.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSOpenTogetherSpaPanelRes(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSOpenTogetherSpaPanelRes)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSOpenTogetherSpaPanelRes]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSOpenTogetherSpaPanelRes.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSOpenTogetherSpaPanelRes.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Writes stCSInviteTogetherSpaReq. With indent 4 the label goes out at 4 and the nested
        /// visualize receives 5. With indent -3, both receive -3, because only non-negative values
        /// are incremented.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSInviteTogetherSpaReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSInviteTogetherSpaReq)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSInviteTogetherSpaReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSInviteTogetherSpaReq.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSInviteTogetherSpaReq.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSChooseTogetherSpaBodyTypeReq. The separator character goes unchanged to both
        /// the label write and the nested visualize, so this label and body share one separator and
        /// only the indent differs between them.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSChooseTogetherSpaBodyTypeReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSChooseTogetherSpaBodyTypeReq)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSChooseTogetherSpaBodyTypeReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSChooseTogetherSpaBodyTypeReq.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSChooseTogetherSpaBodyTypeReq.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Same guarded sequence for stCSNotifyTogetherSpaBodyType. destBuf is taken by ref and
        /// passed by ref to both calls, so the nested visualize continues from the buffer state the
        /// label write left behind. Swapping the two calls would put the body before its label.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyTogetherSpaBodyType(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyTogetherSpaBodyType)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTogetherSpaBodyType]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyTogetherSpaBodyType.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyTogetherSpaBodyType.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSNotifyTogetherSpaResult. When printVariable reports an error, the member's
        /// visualize is skipped entirely, so the buffer holds at most what printVariable wrote and
        /// the caller gets that error instead of TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyTogetherSpaResult(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyTogetherSpaResult)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTogetherSpaResult]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyTogetherSpaResult.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyTogetherSpaResult.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Writes stCSJudgeTogetherSpaStar. Once the label succeeds, the result is exactly what the
        /// nested visualize returns. For instance, indent 1 yields a label at 1, a body at 2, and
        /// the body's code passed back as is, whether success or not.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSJudgeTogetherSpaStar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSJudgeTogetherSpaStar)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSJudgeTogetherSpaStar]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSJudgeTogetherSpaStar.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSJudgeTogetherSpaStar.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSNotifyTogetherSpaStart. The method reads only the one member named in its
        /// label and never looks at other members of obj, so if several are set, only this one
        /// appears in its output.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyTogetherSpaStart(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyTogetherSpaStart)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTogetherSpaStart]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyTogetherSpaStart.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyTogetherSpaStart.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Writes stCSTogetherSpaPeepReq. The label is a fixed string literal, so renaming the
        /// member means editing both the field accesses and this bracketed text to keep the dump
        /// matching the field.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSTogetherSpaPeepReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSTogetherSpaPeepReq)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTogetherSpaPeepReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSTogetherSpaPeepReq.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSTogetherSpaPeepReq.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSNotifyPeepTargetDetailInfo. Being static, it depends on no state beyond its
        /// arguments. obj itself must not be null: only its member is tested, and obj is
        /// dereferenced at once, so a null obj throws before any error code can be returned.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyPeepTargetDetailInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyPeepTargetDetailInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPeepTargetDetailInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyPeepTargetDetailInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyPeepTargetDetailInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Writes stCSReqGetFamilyBeastActInfo. Indent 0 puts the label at 0 and the body at 1, and
        /// indent 7 gives 7 and 8. Any negative indent, such as -2, stays -2 for the body as well.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetFamilyBeastActInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetFamilyBeastActInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetFamilyBeastActInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqGetFamilyBeastActInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetFamilyBeastActInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResGetFamilyBeastActInfo. The two branch calls differ only in the indent
        /// argument, so changing how the nested depth is computed means editing both calls, not
        /// just one.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetFamilyBeastActInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetFamilyBeastActInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetFamilyBeastActInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResGetFamilyBeastActInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResGetFamilyBeastActInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Writes stCSReqFeedFamilyBeast. A null member is reported rather than silently skipped.
        /// The helper returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL instead of TDR_NO_ERROR, so a
        /// caller that stops on any non-success code stops on an unset member.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqFeedFamilyBeast(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqFeedFamilyBeast)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFeedFamilyBeast]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqFeedFamilyBeast.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqFeedFamilyBeast.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResFeedFamilyBeast. The label uses the caller's indent, not the incremented
        /// one. With indent 2, the bracketed name appears at 2 and the response contents at 3.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResFeedFamilyBeast(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResFeedFamilyBeast)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFeedFamilyBeast]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResFeedFamilyBeast.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResFeedFamilyBeast.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Writes stCSReqSummonFamilyBeast. The local iRet starts as TDR_NO_ERROR, but every path
        /// either returns before using it or overwrites it. The returned code therefore always
        /// comes from the null test, printVariable or the nested visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqSummonFamilyBeast(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqSummonFamilyBeast)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSummonFamilyBeast]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqSummonFamilyBeast.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqSummonFamilyBeast.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqGetFamilyBeastAward. The indent test is strict, so 0 counts as
        /// non-negative: indent 0 produces a body at 1, and only values from -1 downward pass
        /// through unchanged.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetFamilyBeastAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetFamilyBeastAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetFamilyBeastAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqGetFamilyBeastAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetFamilyBeastAward.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Writes stCSReqGetKingTreasureInfo. The nested visualize is an instance method on the
        /// member, so the member's own type decides how its fields appear. This helper adds only
        /// the label and the change of indent.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetKingTreasureInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetKingTreasureInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetKingTreasureInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqGetKingTreasureInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetKingTreasureInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResGetKingTreasureInfo. An indent of int.MaxValue wraps to int.MinValue when
        /// one is added in C#'s default unchecked context. That negative value is then what the
        /// nested visualize receives.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetKingTreasureInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetKingTreasureInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetKingTreasureInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResGetKingTreasureInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResGetKingTreasureInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Writes stCSReqKingTreasurePray. The square brackets are part of the string literal
        /// itself, so the label's brackets come from this text rather than from the call that
        /// writes it.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqKingTreasurePray(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqKingTreasurePray)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqKingTreasurePray]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqKingTreasurePray.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqKingTreasurePray.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResKingTreasurePray. On success, the label and the response body are written
        /// in that order. TDR_NO_ERROR comes back only when both printVariable and the nested
        /// visualize reported it.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResKingTreasurePray(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResKingTreasurePray)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResKingTreasurePray]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResKingTreasurePray.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResKingTreasurePray.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Writes stCSReqGetKingTreasureAccAwardInfo. Only the indent is ever adjusted; the
        /// separator and destBuf reach both calls unchanged. With indent -1 both calls receive -1,
        /// and with indent 3 the label gets 3 and the request's visualize gets 4.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetKingTreasureAccAwardInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetKingTreasureAccAwardInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetKingTreasureAccAwardInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqGetKingTreasureAccAwardInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetKingTreasureAccAwardInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResGetKingTreasureAccAwardInfo. On each path the member is read from obj
        /// twice, once for the null test and once for the call. The test only holds if the member
        /// is not replaced between those two reads.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetKingTreasureAccAwardInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetKingTreasureAccAwardInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetKingTreasureAccAwardInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResGetKingTreasureAccAwardInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResGetKingTreasureAccAwardInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Writes stCSReqFetchKingTreasureAccAward. The same arguments apart from the label text,
        /// including the literal true, go to printVariable here as in every other helper, so all
        /// labels are produced the same way whichever member is dumped.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqFetchKingTreasureAccAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqFetchKingTreasureAccAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFetchKingTreasureAccAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqFetchKingTreasureAccAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqFetchKingTreasureAccAward.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResFetchKingTreasureAccAward. A failure inside the nested visualize is
        /// returned after the label is already in destBuf. A caller that sees an error may
        /// therefore find a label followed by an incomplete body.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResFetchKingTreasureAccAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResFetchKingTreasureAccAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFetchKingTreasureAccAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResFetchKingTreasureAccAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResFetchKingTreasureAccAward.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Writes stCSReqGetNewSvrWarActPlayerScore. Nothing here checks destBuf itself; any
        /// problem with the buffer shows up only through the codes returned by printVariable and
        /// the member's visualize, which are passed back unchanged.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetNewSvrWarActPlayerScore(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetNewSvrWarActPlayerScore)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetNewSvrWarActPlayerScore]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqGetNewSvrWarActPlayerScore.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetNewSvrWarActPlayerScore.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResGetNewSvrWarActPlayerScore, with indent handling identical to its request
        /// counterpart above. Indent 5 yields a label at 5 and a body at 6, and indent -4 yields -4
        /// for both.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetNewSvrWarActPlayerScore(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetNewSvrWarActPlayerScore)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetNewSvrWarActPlayerScore]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResGetNewSvrWarActPlayerScore.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResGetNewSvrWarActPlayerScore.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Writes stCSReqFetchNewSvrWarActRankAward. The method keeps no state between calls, so
        /// calling it twice on the same buffer writes the label and body twice, one after the
        /// other.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqFetchNewSvrWarActRankAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqFetchNewSvrWarActRankAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFetchNewSvrWarActRankAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqFetchNewSvrWarActRankAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqFetchNewSvrWarActRankAward.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResFetchNewSvrWarActRankAward. Because the helper is private and static, only
        /// code inside CSMsgBody can call it, and everything it prints comes through the obj
        /// argument.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResFetchNewSvrWarActRankAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResFetchNewSvrWarActRankAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFetchNewSvrWarActRankAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResFetchNewSvrWarActRankAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResFetchNewSvrWarActRankAward.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Writes stCSReqGetNewSvrWarActAwardInfo. With indent 10, the label is written at 10 and
        /// the request contents at 11. At indent -5, both are written with -5.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetNewSvrWarActAwardInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetNewSvrWarActAwardInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetNewSvrWarActAwardInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqGetNewSvrWarActAwardInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqGetNewSvrWarActAwardInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSResGetNewSvrWarActAwardInfo. Each step lets execution continue only on
        /// TDR_NO_ERROR. Any other value from printVariable or visualize is handed straight back,
        /// with no further writes.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetNewSvrWarActAwardInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetNewSvrWarActAwardInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetNewSvrWarActAwardInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSResGetNewSvrWarActAwardInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSResGetNewSvrWarActAwardInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Writes stCSNotifyNewSvrWarBattleChaosInfo. When indent is zero or more, the notification
        /// body is printed one level deeper than its bracketed label.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyNewSvrWarBattleChaosInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyNewSvrWarBattleChaosInfo)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyNewSvrWarBattleChaosInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSNotifyNewSvrWarBattleChaosInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSNotifyNewSvrWarBattleChaosInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Dumps stCSReqFetchNewSvrWarBattleChaosAward. A helper for another member would follow
        /// this same shape, changing the null test, the bracketed literal and both branch calls so
        /// that all of them name the same member.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqFetchNewSvrWarBattleChaosAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqFetchNewSvrWarBattleChaosAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFetchNewSvrWarBattleChaosAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = obj.stCSReqFetchNewSvrWarBattleChaosAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = obj.stCSReqFetchNewSvrWarBattleChaosAward.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
	}
}
