/*
 * Writes a readable text dump of one member of the CSMsgBody union into a TdrVisualBuf, using 34
 * private static helpers, each named after the member it prints. Every helper follows the same
 * path: it rejects a null member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, prints a bracketed
 * label with the member's name at the current indent, then passes the same buffer and separator to
 * the member's own visualize method one indent level deeper. A negative indent is passed down
 * unchanged instead of being incremented. The first error from either call ends the helper and is
 * returned. Any output already written stays in the buffer.
 */
using System;


namespace net
{
    public partial class CSMsgBody
    {
        #region visualize with union
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSTeamGetRecruitListRes(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            // The result starts as TDR_NO_ERROR and is overwritten by each of the two calls below,
            // so it always holds the status of the latest step.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The null check comes before any printing, so an absent stCSTeamGetRecruitListRes
            // leaves destBuf untouched. The caller gets the union error instead of a
            // NullReferenceException from the visualize call further down.
            if(obj.stCSTeamGetRecruitListRes == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label is the member name in square brackets, written at the caller's indent so
            // that the nested fields printed next appear beneath it.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamGetRecruitListRes]", true);

            // A failed label write ends the helper at once, so the nested visualize is never
            // reached and cannot replace this error code.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Worked example: indent 2 prints the label at level 2 and the fields at 3. Indent -1
            // keeps -1 for both, because adding one would give 0 and move the nested output into
            // the non-negative branch.
            if (0 > indent)
            {
                ret = obj.stCSTeamGetRecruitListRes.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSTeamGetRecruitListRes.visualize(ref destBuf, indent + 1, separator);
            }

            // A nested failure is returned after the label is already in destBuf, so the buffer
            // can hold a heading with incomplete fields beneath it.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // When this line is reached, ret is the TDR_NO_ERROR reported by the nested visualize.
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSTeamGetTeamInfoReq(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Same guard as for every other union member here: a null stCSTeamGetTeamInfoReq
            // yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and writes nothing.
            if(obj.stCSTeamGetTeamInfoReq == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // Each helper passes the separator and the true argument to TdrBufUtil.printVariable
            // in the same way; only the bracketed name differs.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamGetTeamInfoReq]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > indent)
            {
                // In the negative-indent branch the value is forwarded as is, so a caller passing
                // -3 sees -3 reach the nested visualize.
                ret = obj.stCSTeamGetTeamInfoReq.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // In the non-negative branch, indent 0 gives a label at 0 and the
                // stCSTeamGetTeamInfoReq fields at 1.
                ret = obj.stCSTeamGetTeamInfoReq.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSTeamGetTeamInfoRes(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // stCSTeamGetTeamInfoRes is read from the obj argument, because the helper is static
            // and has no instance of its own.
            if(obj.stCSTeamGetTeamInfoRes == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // destBuf is passed by ref to this call and to the nested one, so the label and then
            // the fields accumulate in the caller's single buffer.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamGetTeamInfoRes]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The test is 0 > indent, so zero counts as non-negative and is incremented like any
            // positive level.
            if (0 > indent)
            {
                ret = obj.stCSTeamGetTeamInfoRes.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSTeamGetTeamInfoRes.visualize(ref destBuf, indent + 1, separator);
            }

            // The nested status is returned as soon as it differs from TDR_NO_ERROR, so the caller
            // sees exactly the code that stCSTeamGetTeamInfoRes.visualize produced.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSTeamHpChangeNotify(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Only stCSTeamHpChangeNotify is examined; the helper reads no other union member of
            // obj.
            if(obj.stCSTeamHpChangeNotify == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label text is a fixed literal in this helper. Renaming the member therefore
            // means changing both the field access and this string.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamHpChangeNotify]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Worked example for indent 5: the label goes at 5 and the stCSTeamHpChangeNotify
            // fields at 6.
            if (0 > indent)
            {
                ret = obj.stCSTeamHpChangeNotify.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSTeamHpChangeNotify.visualize(ref destBuf, indent + 1, separator);
            }

            // Whatever the nested call reports, success or failure, becomes the helper's result.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSTeamFastJoinTeamReq(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A null stCSTeamFastJoinTeamReq is treated as an error, not as an empty section, so
            // no label is printed for it.
            if(obj.stCSTeamFastJoinTeamReq == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label is written before the nested fields, so in the text the bracketed name
            // always comes before the content it heads.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamFastJoinTeamReq]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > indent)
            {
                // A negative indent reaches stCSTeamFastJoinTeamReq.visualize unchanged and keeps
                // its sign for the nested output.
                ret = obj.stCSTeamFastJoinTeamReq.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSTeamFastJoinTeamReq.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // On the success path this is the TDR_NO_ERROR returned by
            // stCSTeamFastJoinTeamReq.visualize.
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSTeamLevelChangeNotify(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // This check must stay first, because the later visualize call dereferences
            // stCSTeamLevelChangeNotify.
            if(obj.stCSTeamLevelChangeNotify == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The status from printVariable replaces the initial TDR_NO_ERROR in ret.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamLevelChangeNotify]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Worked example: indent 1 gives the label at 1 and the fields at 2; indent -2 gives
            // -2 for both.
            if (0 > indent)
            {
                ret = obj.stCSTeamLevelChangeNotify.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSTeamLevelChangeNotify.visualize(ref destBuf, indent + 1, separator);
            }

            // If the nested call fails, the helper stops here and hands that code back unchanged.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSTeamMemberMapChangeNotify(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A missing stCSTeamMemberMapChangeNotify stops the helper before destBuf is touched.
            if(obj.stCSTeamMemberMapChangeNotify == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label is written at the unmodified caller indent.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamMemberMapChangeNotify]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Only the nested call receives the adjusted indent; the label above always uses the
            // caller's value.
            if (0 > indent)
            {
                ret = obj.stCSTeamMemberMapChangeNotify.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSTeamMemberMapChangeNotify.visualize(ref destBuf, indent + 1, separator);
            }

            // On error, the label line for stCSTeamMemberMapChangeNotify stays in destBuf; nothing
            // here removes it.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSTeamMemberNameChangeNotify(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Null here means stCSTeamMemberNameChangeNotify was never set on obj. The helper
            // reports this with the union-specific error code.
            if(obj.stCSTeamMemberNameChangeNotify == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The separator the caller chose is used for the label and passed unchanged to the
            // nested fields.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamMemberNameChangeNotify]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Worked example: indent 3 prints the label at 3 and the
            // stCSTeamMemberNameChangeNotify fields at 4; indent -1 stays -1.
            if (0 > indent)
            {
                ret = obj.stCSTeamMemberNameChangeNotify.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSTeamMemberNameChangeNotify.visualize(ref destBuf, indent + 1, separator);
            }

            // The failure code from the nested call is passed up as is, not wrapped or translated.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSNotifyMonsterDoReady(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The guard keeps the helper from printing a heading for a stCSNotifyMonsterDoReady
            // that has no content.
            if(obj.stCSNotifyMonsterDoReady == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // If this write fails, the nested visualize below is skipped entirely.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyMonsterDoReady]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Negative indents are not shifted, so the nested output keeps the same negative value
            // as the label.
            if (0 > indent)
            {
                ret = obj.stCSNotifyMonsterDoReady.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // A non-negative indent moves the stCSNotifyMonsterDoReady fields one level below
                // the label, for example from 0 to 1.
                ret = obj.stCSNotifyMonsterDoReady.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSNotifyMonsterGraduallyDisappear(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Same null contract as the other helpers: stCSNotifyMonsterGraduallyDisappear must be
            // set before this helper is called.
            if(obj.stCSNotifyMonsterGraduallyDisappear == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label string matches the field name, stCSNotifyMonsterGraduallyDisappear, inside
            // square brackets.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyMonsterGraduallyDisappear]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Worked example: indent 4 gives the label at 4 and the fields at 5. Indent -5 gives
            // -5 for both.
            if (0 > indent)
            {
                ret = obj.stCSNotifyMonsterGraduallyDisappear.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyMonsterGraduallyDisappear.visualize(ref destBuf, indent + 1, separator);
            }

            // A nested error is returned at once, with the label already in the buffer.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSReqGatherObj(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // When stCSReqGatherObj is null, the error is returned with ret untouched and no
            // output.
            if(obj.stCSReqGatherObj == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // printVariable writes into the caller's buffer through the ref parameter, so the
            // caller sees the label after return.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGatherObj]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The nested visualize is called in only one of these two branches; which one depends
            // only on the sign of indent.
            if (0 > indent)
            {
                ret = obj.stCSReqGatherObj.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSReqGatherObj.visualize(ref destBuf, indent + 1, separator);
            }

            // After a successful nested call, ret holds TDR_NO_ERROR and the helper finishes
            // normally.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSResGatherObj(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Guarding stCSResGatherObj first means a null member never produces a partial
            // heading.
            if(obj.stCSResGatherObj == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label for stCSResGatherObj is written at the indent the caller passed in.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGatherObj]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = obj.stCSResGatherObj.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Worked example: indent 2 gives the stCSResGatherObj fields at level 3, one
                // deeper than the label.
                ret = obj.stCSResGatherObj.visualize(ref destBuf, indent + 1, separator);
            }

            // Any error from stCSResGatherObj.visualize becomes the helper's result.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSNotifyPlayerGatherObj(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // stCSNotifyPlayerGatherObj must be non-null; otherwise the helper returns the union
            // error and writes nothing.
            if(obj.stCSNotifyPlayerGatherObj == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The status of the label write decides whether the nested fields are printed at all.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPlayerGatherObj]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // A negative indent such as -1 goes through unchanged, so the label and the fields use
            // the same value.
            if (0 > indent)
            {
                ret = obj.stCSNotifyPlayerGatherObj.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyPlayerGatherObj.visualize(ref destBuf, indent + 1, separator);
            }

            // Success and failure of the nested visualize both end the helper with that call's
            // status.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSReqCancelGatherObj(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A null stCSReqCancelGatherObj is reported before anything is printed, so the caller
            // can rely on an unchanged buffer in that case.
            if(obj.stCSReqCancelGatherObj == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label is emitted with the caller's separator, the same separator that the nested
            // fields receive.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCancelGatherObj]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = obj.stCSReqCancelGatherObj.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // For indent 0 the stCSReqCancelGatherObj fields go to level 1; for indent 6 they
                // go to 7.
                ret = obj.stCSReqCancelGatherObj.visualize(ref destBuf, indent + 1, separator);
            }

            // If the nested write fails, the error returns with the label already written.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSResCancelGatherObj(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Checks stCSResCancelGatherObj for null before it is dereferenced in the visualize
            // call below.
            if(obj.stCSResCancelGatherObj == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The result of this print replaces the starting TDR_NO_ERROR.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCancelGatherObj]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The sign test decides between forwarding indent as is and adding one.
            if (0 > indent)
            {
                ret = obj.stCSResCancelGatherObj.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSResCancelGatherObj.visualize(ref destBuf, indent + 1, separator);
            }

            // Nested failures pass through here without change.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSNotifyCancelGatherObj(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A null stCSNotifyCancelGatherObj yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, the
            // same code every helper in this group uses.
            if(obj.stCSNotifyCancelGatherObj == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The bracketed name printed here is how this member is identified in the text output.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCancelGatherObj]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Worked example: indent -4 keeps -4 for the nested fields, while indent 4 moves them
            // to 5.
            if (0 > indent)
            {
                ret = obj.stCSNotifyCancelGatherObj.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyCancelGatherObj.visualize(ref destBuf, indent + 1, separator);
            }

            // The error from stCSNotifyCancelGatherObj.visualize, if any, ends the helper.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSNotifyFinishedGatherObj(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Without a stCSNotifyFinishedGatherObj there is nothing to print, and the helper
            // returns the union error.
            if(obj.stCSNotifyFinishedGatherObj == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label precedes the member's fields in destBuf. Output order follows call order.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFinishedGatherObj]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // A negative indent is passed to the nested call unchanged instead of being
            // incremented.
            if (0 > indent)
            {
                ret = obj.stCSNotifyFinishedGatherObj.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyFinishedGatherObj.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // When the nested call succeeds, this returns TDR_NO_ERROR.
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSNotifyGatherObjDie(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // stCSNotifyGatherObjDie is checked here because its visualize method is called on it
            // below.
            if(obj.stCSNotifyGatherObjDie == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // If the label cannot be written, the error is returned and the fields are skipped.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyGatherObjDie]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = obj.stCSNotifyGatherObjDie.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With a non-negative indent, the stCSNotifyGatherObjDie fields sit one level
                // below the label: 1 becomes 2.
                ret = obj.stCSNotifyGatherObjDie.visualize(ref destBuf, indent + 1, separator);
            }

            // A nested failure leaves the label in destBuf and returns the nested code.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSNotifyMonsterDie(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The null test on stCSNotifyMonsterDie comes before any write, so a null member
            // produces no output.
            if(obj.stCSNotifyMonsterDie == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label is printed at the caller's indent. Only the nested call gets the deeper
            // level.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyMonsterDie]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Zero is not negative here, so indent 0 takes the increment branch.
            if (0 > indent)
            {
                ret = obj.stCSNotifyMonsterDie.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyMonsterDie.visualize(ref destBuf, indent + 1, separator);
            }

            // The nested status is returned directly when it is not TDR_NO_ERROR.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSNotifyOnNpcModelChange(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // stCSNotifyOnNpcModelChange must be present; a null member yields the union error
            // with no output.
            if(obj.stCSNotifyOnNpcModelChange == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label string has to match the field name by hand, because it is a literal, not
            // derived from the member.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyOnNpcModelChange]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Worked example: indent -2 keeps -2, while indent 2 moves the
            // stCSNotifyOnNpcModelChange fields to 3.
            if (0 > indent)
            {
                ret = obj.stCSNotifyOnNpcModelChange.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyOnNpcModelChange.visualize(ref destBuf, indent + 1, separator);
            }

            // A failure from the nested visualize ends the helper with that code.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSReqBossRefreshInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The guard for stCSReqBossRefreshInfo returns before ret is changed, so ret is not
            // what gets reported.
            if(obj.stCSReqBossRefreshInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label and then the fields are written into the same ref buffer, in that order.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBossRefreshInfo]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = obj.stCSReqBossRefreshInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Non-negative indent: the stCSReqBossRefreshInfo fields go one level deeper than
                // the bracketed label.
                ret = obj.stCSReqBossRefreshInfo.visualize(ref destBuf, indent + 1, separator);
            }

            // An error after the label leaves a heading in the buffer with nothing or only part of
            // the fields after it.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSResBossRefreshInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A null stCSResBossRefreshInfo means there is no content for this union member, and
            // the helper reports the error without writing.
            if(obj.stCSResBossRefreshInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // A failure at this step returns before the nested call.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBossRefreshInfo]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // A negative indent is forwarded unchanged, for example -1 to -1.
            if (0 > indent)
            {
                ret = obj.stCSResBossRefreshInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSResBossRefreshInfo.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // On success the nested call's TDR_NO_ERROR is returned.
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSReqGetDailyBossScoreAward(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The null check for stCSReqGetDailyBossScoreAward comes before printing, so no label
            // is written for an absent member.
            if(obj.stCSReqGetDailyBossScoreAward == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The separator is passed through unchanged here and to the nested call, so both parts
            // use the same one.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetDailyBossScoreAward]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = obj.stCSReqGetDailyBossScoreAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Worked example: indent 0 gives the label at 0 and the
                // stCSReqGetDailyBossScoreAward fields at 1.
                ret = obj.stCSReqGetDailyBossScoreAward.visualize(ref destBuf, indent + 1, separator);
            }

            // The nested error code is returned as is.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSRspGetDailyBossScoreAward(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // stCSRspGetDailyBossScoreAward is dereferenced below, so it is checked for null
            // first.
            if(obj.stCSRspGetDailyBossScoreAward == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The status of the label write is checked before anything else is printed.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetDailyBossScoreAward]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // This sign test is the only point where the indent is changed.
            if (0 > indent)
            {
                ret = obj.stCSRspGetDailyBossScoreAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSRspGetDailyBossScoreAward.visualize(ref destBuf, indent + 1, separator);
            }

            // Whatever stCSRspGetDailyBossScoreAward.visualize returns becomes the helper's
            // result.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSNotifyUpdateDailyBossScoreRedPoint(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A null stCSNotifyUpdateDailyBossScoreRedPoint ends the helper with the union error,
            // before any output.
            if(obj.stCSNotifyUpdateDailyBossScoreRedPoint == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The literal label must match the member name stCSNotifyUpdateDailyBossScoreRedPoint,
            // including its exact spelling.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyUpdateDailyBossScoreRedPoint]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = obj.stCSNotifyUpdateDailyBossScoreRedPoint.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Worked example: indent 3 moves the nested fields to 4; the label stays at 3.
                ret = obj.stCSNotifyUpdateDailyBossScoreRedPoint.visualize(ref destBuf, indent + 1, separator);
            }

            // On a nested failure, the label already printed remains in destBuf.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSNotifyBossHurtRank(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A missing stCSNotifyBossHurtRank produces no output at all, only the error code.
            if(obj.stCSNotifyBossHurtRank == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // Whether the nested fields are printed depends on the result of this write.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBossHurtRank]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // A negative indent is kept as is, so the nested fields of stCSNotifyBossHurtRank use
            // the same negative value as the label.
            if (0 > indent)
            {
                ret = obj.stCSNotifyBossHurtRank.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyBossHurtRank.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // On success this returns the TDR_NO_ERROR from the nested call.
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSReqGetBossRefreshList(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The guard runs first, so stCSReqGetBossRefreshList is never dereferenced when it is
            // null.
            if(obj.stCSReqGetBossRefreshList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label is written at the caller's indent; the fields follow one level deeper when
            // indent is not negative.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetBossRefreshList]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = obj.stCSReqGetBossRefreshList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Worked example: indent 1 gives the stCSReqGetBossRefreshList fields at level 2.
                ret = obj.stCSReqGetBossRefreshList.visualize(ref destBuf, indent + 1, separator);
            }

            // A nested error is passed back unchanged.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSRspGetBossRefreshList(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A null stCSRspGetBossRefreshList returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and
            // leaves destBuf untouched.
            if(obj.stCSRspGetBossRefreshList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // This print goes into the caller's buffer through the ref parameter.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetBossRefreshList]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // As in every helper here, zero counts as non-negative and is incremented to 1.
            if (0 > indent)
            {
                ret = obj.stCSRspGetBossRefreshList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSRspGetBossRefreshList.visualize(ref destBuf, indent + 1, separator);
            }

            // Failure from stCSRspGetBossRefreshList.visualize ends the helper with that code.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSNotifyBossRefeshUIEntryEffect(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The member is spelled stCSNotifyBossRefeshUIEntryEffect; the null check, the label
            // and the nested call below all use this exact spelling.
            if(obj.stCSNotifyBossRefeshUIEntryEffect == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label literal repeats the same spelling, so the printed name matches the field.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBossRefeshUIEntryEffect]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Worked example: indent -3 stays -3 for the nested call; indent 3 becomes 4.
            if (0 > indent)
            {
                ret = obj.stCSNotifyBossRefeshUIEntryEffect.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyBossRefeshUIEntryEffect.visualize(ref destBuf, indent + 1, separator);
            }

            // A nested failure is returned with the label already written.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSReqGetDailyBossScore(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // stCSReqGetDailyBossScore must be set; otherwise no label is written and the union
            // error is returned.
            if(obj.stCSReqGetDailyBossScore == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The status of this write replaces the initial TDR_NO_ERROR.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetDailyBossScore]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = obj.stCSReqGetDailyBossScore.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // With a non-negative indent, the stCSReqGetDailyBossScore fields are placed one
                // level below their label.
                ret = obj.stCSReqGetDailyBossScore.visualize(ref destBuf, indent + 1, separator);
            }

            // The nested error code passes through unchanged.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSRspGetDailyBossScore(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A null stCSRspGetDailyBossScore is reported before anything is written.
            if(obj.stCSRspGetDailyBossScore == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // If the label fails, the nested visualize below is never called.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetDailyBossScore]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // A negative indent is passed to the nested call unchanged.
            if (0 > indent)
            {
                ret = obj.stCSRspGetDailyBossScore.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSRspGetDailyBossScore.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // On success this returns the TDR_NO_ERROR from stCSRspGetDailyBossScore.visualize.
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSNotifyAddExp(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The null check on stCSNotifyAddExp comes first so that the visualize call below
            // always has an object.
            if(obj.stCSNotifyAddExp == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label is written at the caller's indent before the fields.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAddExp]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = obj.stCSNotifyAddExp.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Worked example: indent 2 gives the label at 2 and the stCSNotifyAddExp fields at
                // 3.
                ret = obj.stCSNotifyAddExp.visualize(ref destBuf, indent + 1, separator);
            }

            // A nested error ends the helper, with the label left in the buffer.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSReqAssignAddAttr(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A null stCSReqAssignAddAttr yields the union error with no output.
            if(obj.stCSReqAssignAddAttr == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // The label for stCSReqAssignAddAttr uses the same separator that the nested call
            // receives.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAssignAddAttr]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The sign of indent alone decides whether the nested level is the same value or one
            // more.
            if (0 > indent)
            {
                ret = obj.stCSReqAssignAddAttr.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = obj.stCSReqAssignAddAttr.visualize(ref destBuf, indent + 1, separator);
            }

            // Whatever stCSReqAssignAddAttr.visualize returns is passed back to the caller.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        //可视化将xml消息对象输出到文本的过程
        private static TdrError.ErrorType visualize_stCSReqResetAddAttr(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // This guard for stCSReqResetAddAttr has the same contract as all the helpers above:
            // null means an error and no output.
            if(obj.stCSReqResetAddAttr == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            
            // A failure writing this label ends the helper before the fields are visited.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqResetAddAttr]", true);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Worked example: indent -1 stays -1 for the nested call; indent 0 becomes 1.
            if (0 > indent)
            {
                ret = obj.stCSReqResetAddAttr.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // For a non-negative indent, the stCSReqResetAddAttr fields go one level below the
                // label.
                ret = obj.stCSReqResetAddAttr.visualize(ref destBuf, indent + 1, separator);
            }

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // On success the helper ends with the TDR_NO_ERROR from the nested visualize.
            return ret;
        }
        #endregion
    }
}
