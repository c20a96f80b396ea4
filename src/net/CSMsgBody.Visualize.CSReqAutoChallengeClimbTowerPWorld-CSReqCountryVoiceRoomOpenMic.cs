/*
 * Renders members of the CSMsgBody message body as readable text in a TdrVisualBuf, with one
 * private static helper per member field. Each helper checks that its field is set, writes a
 * bracketed label through TdrBufUtil.printVariable, and then passes the same buffer to that
 * field's own visualize method one indent level deeper. The buffer is passed by ref through the
 * whole path, so the label always comes before the nested output. Any status other than
 * TDR_NO_ERROR from either step stops the helper at once and is returned unchanged to the caller.
 */
using System;

namespace net {
    public partial class CSMsgBody {
        /// <summary>
        /// Precondition: obj must be non-null, because the first step reads a field from it without
        /// checking obj itself. The helper returns TDR_NO_ERROR only when both the label and the
        /// nested dump succeed.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqAutoChallengeClimbTowerPWorld(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            // Ret starts as success but every later step overwrites it, so this first value is
            // never what gets returned.
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A null member returns the union-selected-field error before anything is written, so
            // destBuf is left untouched in that case.
            if (null == obj.stCSReqAutoChallengeClimbTowerPWorld)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            // The label is a string literal that names the field in brackets. It does not follow a
            // rename of the field and must be edited along with it.
            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAutoChallengeClimbTowerPWorld]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // Only a non-negative indent is deepened. For example, indent 0 gives the nested call
            // 1 and indent 2 gives it 3, while indent -1 is passed on as -1, so a negative value
            // stays negative at every nesting level.
            if (0 > indent)
                Ret = obj.stCSReqAutoChallengeClimbTowerPWorld.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSReqAutoChallengeClimbTowerPWorld.visualize(ref destBuf, indent + 1, separator);
            // A failure here leaves the label already in destBuf, so on error the buffer can hold
            // a header with partial nested content or none.
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // Execution reaches this line only with Ret equal to TDR_NO_ERROR, so success is the
            // only value returned here.
            return Ret;
        }
        /// <summary>
        /// Has the same four steps as the helper above, applied to
        /// stCSNotifyAutoChallengeClimbTowerInfo. The null check, the label and the nested
        /// visualize target must all name this one field.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyAutoChallengeClimbTowerInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The check runs before printing, so a missing member never leaves a label with no
            // content under it.
            if (null == obj.stCSNotifyAutoChallengeClimbTowerInfo)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAutoChallengeClimbTowerInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // The label uses indent as given, and the member body goes one level deeper when
            // indent is zero or more.
            if (0 > indent)
                Ret = obj.stCSNotifyAutoChallengeClimbTowerInfo.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSNotifyAutoChallengeClimbTowerInfo.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Writes the stCSReqStopAutoChallengeClimbTower member. The error codes come straight from
        /// TdrError.ErrorType, so callers can compare them against that enum.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqStopAutoChallengeClimbTower(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqStopAutoChallengeClimbTower)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            // printVariable receives the caller's indent and separator and true as its last
            // argument, the same as in every sibling helper.
            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqStopAutoChallengeClimbTower]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSReqStopAutoChallengeClimbTower.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSReqStopAutoChallengeClimbTower.visualize(ref destBuf, indent + 1, separator);
            // The early return on failure skips all later steps, and any output added after this
            // line would keep that order.
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Handles stCSResStopAutoChallengeClimbTower. Because destBuf is a ref parameter, the
        /// nested visualize call writes into the same buffer that holds the label.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResStopAutoChallengeClimbTower(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResStopAutoChallengeClimbTower)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResStopAutoChallengeClimbTower]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // With indent 5 the label is written at 5 and the member at 6, while with indent -3
            // both use -3.
            if (0 > indent)
                Ret = obj.stCSResStopAutoChallengeClimbTower.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSResStopAutoChallengeClimbTower.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSReqFastAutoChallengeClimbTower. The separator is forwarded unchanged to
        /// both calls, so one character applies to the whole nested dump.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqFastAutoChallengeClimbTower(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqFastAutoChallengeClimbTower)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            // The label text equals the field name, so a dump can be searched by field name.
            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFastAutoChallengeClimbTower]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSReqFastAutoChallengeClimbTower.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSReqFastAutoChallengeClimbTower.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSReqGetSAutoChallengeClimbTowerAward. Its null-check field, label and
        /// visualize target are spelled identically, and a change to one must be made to all three.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetSAutoChallengeClimbTowerAward(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetSAutoChallengeClimbTowerAward)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetSAutoChallengeClimbTowerAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // The indent branch only chooses the value passed on, and both branches call the same
            // member's visualize.
            if (0 > indent)
                Ret = obj.stCSReqGetSAutoChallengeClimbTowerAward.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSReqGetSAutoChallengeClimbTowerAward.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSResGetAutoChallengeClimbTowerAward, with the same error flow: a null
        /// member, a failed label or a failed nested dump each return their own status immediately.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetAutoChallengeClimbTowerAward(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResGetAutoChallengeClimbTowerAward)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetAutoChallengeClimbTowerAward]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSResGetAutoChallengeClimbTowerAward.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSResGetAutoChallengeClimbTowerAward.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSReqClimbTowerPWorldInfo. It adds no output of its own beyond the label
        /// line, and all field content comes from the member's visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqClimbTowerPWorldInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqClimbTowerPWorldInfo)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqClimbTowerPWorldInfo]", true);
            // A failed label write returns before the member is visited, so the nested visualize
            // never runs on a failed header.
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSReqClimbTowerPWorldInfo.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSReqClimbTowerPWorldInfo.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSNotifyClimbTowerPWorldInfo. The body is reached only through obj, and no
        /// other CSMsgBody field is read.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyClimbTowerPWorldInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyClimbTowerPWorldInfo)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyClimbTowerPWorldInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // The nested call gets indent plus one here, for example 4 becomes 5, which places the
            // member's lines under the label.
            if (0 > indent)
                Ret = obj.stCSNotifyClimbTowerPWorldInfo.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSNotifyClimbTowerPWorldInfo.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSNotifyStarDreamLandRefreshMonster. Like each sibling, it is static and
        /// keeps no state between calls; the only shared data is destBuf.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyStarDreamLandRefreshMonster(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A null member yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL rather than TDR_NO_ERROR,
            // so an unset field is reported as an error instead of being skipped silently.
            if (null == obj.stCSNotifyStarDreamLandRefreshMonster)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyStarDreamLandRefreshMonster]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSNotifyStarDreamLandRefreshMonster.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSNotifyStarDreamLandRefreshMonster.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSNotifyPWorldKillMonsterProgress, following the check, label, nested-dump
        /// and return order used throughout.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyPWorldKillMonsterProgress(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyPWorldKillMonsterProgress)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPWorldKillMonsterProgress]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // An indent of zero counts as non-negative and moves to 1; only values below zero skip
            // the increment.
            if (0 > indent)
                Ret = obj.stCSNotifyPWorldKillMonsterProgress.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSNotifyPWorldKillMonsterProgress.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSReqFamousPWorldInfo. The return value carries the first failure met, or
        /// success.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqFamousPWorldInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqFamousPWorldInfo)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            // The label goes in before the member so the text reads as a bracketed header followed
            // by the member's fields.
            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamousPWorldInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSReqFamousPWorldInfo.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSReqFamousPWorldInfo.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSNotifyFamousPWorldInfo. The method does not reset or clear destBuf, so
        /// the text is added to whatever the buffer already holds.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyFamousPWorldInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyFamousPWorldInfo)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamousPWorldInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSNotifyFamousPWorldInfo.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSNotifyFamousPWorldInfo.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSReqBuyPWorldPower. Swapping the label and nested steps would put the
        /// member's fields before its header.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqBuyPWorldPower(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqBuyPWorldPower)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBuyPWorldPower]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // Negative indent passes through as is: for example -2 stays -2 for the nested call.
            if (0 > indent)
                Ret = obj.stCSReqBuyPWorldPower.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSReqBuyPWorldPower.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSReqSettleClientPWorldReq, mirroring the other members so that the output
        /// of any two members has the same layout.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqSettleClientPWorldReq(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Testing the member first keeps the later dereference in the nested call from hitting
            // a null reference.
            if (null == obj.stCSReqSettleClientPWorldReq)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSettleClientPWorldReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSReqSettleClientPWorldReq.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSReqSettleClientPWorldReq.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSResSettleClientPWorldRes. Its result is exactly the status of the last
        /// step that ran.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResSettleClientPWorldRes(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResSettleClientPWorldRes)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSettleClientPWorldRes]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // When indent is 1 the member is written at 2, one step under its label.
            if (0 > indent)
                Ret = obj.stCSResSettleClientPWorldRes.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSResSettleClientPWorldRes.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSReqSpeak. It returns a status code instead of throwing, so callers must
        /// check the result to detect a failed dump.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqSpeak(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqSpeak)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            // The trailing true in this call matches every other label call in this set.
            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSpeak]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSReqSpeak.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSReqSpeak.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSNotifySpeak, the same shape as stCSReqSpeak above but reading a different
        /// field of obj.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifySpeak(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifySpeak)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySpeak]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // The nested visualize receives the caller's separator, so its lines use the same
            // delimiter as the label.
            if (0 > indent)
                Ret = obj.stCSNotifySpeak.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSNotifySpeak.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stChatSvrRoleLoginReq. Only this field is examined, whatever other CSMsgBody
        /// members hold.
        /// </summary>
        private static TdrError.ErrorType visualize_stChatSvrRoleLoginReq(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stChatSvrRoleLoginReq)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            // The label literal must stay equal to this field's name for the output to identify
            // the member correctly.
            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stChatSvrRoleLoginReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stChatSvrRoleLoginReq.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stChatSvrRoleLoginReq.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stChatSvrRoleLogoutReq, with the same null, label and nested-status handling
        /// as its siblings.
        /// </summary>
        private static TdrError.ErrorType visualize_stChatSvrRoleLogoutReq(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stChatSvrRoleLogoutReq)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stChatSvrRoleLogoutReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // The indent rule is repeated inline here rather than shared, so a change to nesting
            // depth has to be made in each helper.
            if (0 > indent)
                Ret = obj.stChatSvrRoleLogoutReq.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stChatSvrRoleLogoutReq.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stChatSvrRoleLoginRes. A non-success status from printVariable or from the
        /// member's visualize is handed back unchanged.
        /// </summary>
        private static TdrError.ErrorType visualize_stChatSvrRoleLoginRes(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stChatSvrRoleLoginRes)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stChatSvrRoleLoginRes]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stChatSvrRoleLoginRes.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stChatSvrRoleLoginRes.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stChatSvrHeartBeatReq. The nested visualize is the only place that writes the
        /// member's own values.
        /// </summary>
        private static TdrError.ErrorType visualize_stChatSvrHeartBeatReq(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stChatSvrHeartBeatReq)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stChatSvrHeartBeatReq]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // indent 3 becomes 4 and indent -1 stays -1, the same rule as in every helper here.
            if (0 > indent)
                Ret = obj.stChatSvrHeartBeatReq.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stChatSvrHeartBeatReq.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stChatSvrHeartBeatRes, the counterpart of stChatSvrHeartBeatReq above, with
        /// identical step order.
        /// </summary>
        private static TdrError.ErrorType visualize_stChatSvrHeartBeatRes(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stChatSvrHeartBeatRes)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stChatSvrHeartBeatRes]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stChatSvrHeartBeatRes.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stChatSvrHeartBeatRes.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSResSpeak. Its null check guards only this member and does not test obj.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResSpeak(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResSpeak)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            // If this write fails, nothing of the member is printed and the printVariable status
            // is returned.
            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSpeak]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSResSpeak.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSResSpeak.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSNotifyVoipAuthKey. It prints whatever that member's visualize writes, and
        /// this helper adds no filtering of its own.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyVoipAuthKey(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyVoipAuthKey)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyVoipAuthKey]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // The branch keeps negative indents unchanged; for example -4 reaches the member's
            // visualize as -4.
            if (0 > indent)
                Ret = obj.stCSNotifyVoipAuthKey.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSNotifyVoipAuthKey.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSReqVoipSpeak, repeating the four steps so each member can be dumped on
        /// its own.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqVoipSpeak(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqVoipSpeak)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqVoipSpeak]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSReqVoipSpeak.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSReqVoipSpeak.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSNotifyVoipSpeak. Success requires both printVariable and the member's
        /// visualize to return TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyVoipSpeak(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyVoipSpeak)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyVoipSpeak]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSNotifyVoipSpeak.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSNotifyVoipSpeak.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSNotifyVoiceRoomInfo. The label is written at the caller's indent and the
        /// room data one level below it when indent is non-negative.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyVoiceRoomInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyVoiceRoomInfo)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyVoiceRoomInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSNotifyVoiceRoomInfo.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSNotifyVoiceRoomInfo.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSNotifyVoiceRoomMemberList. Any repeated entries inside the member are
        /// handled by its own visualize, not here.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyVoiceRoomMemberList(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyVoiceRoomMemberList)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            // The header is written once per call, before the member's own output.
            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyVoiceRoomMemberList]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSNotifyVoiceRoomMemberList.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSNotifyVoiceRoomMemberList.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSNotifyVoiceRoomAddMember. A null member returns the union error and
        /// writes no header.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyVoiceRoomAddMember(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyVoiceRoomAddMember)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyVoiceRoomAddMember]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSNotifyVoiceRoomAddMember.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSNotifyVoiceRoomAddMember.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSNotifyLeaveVoiceRoom, with the same shape and error codes as the other
        /// voice-room helpers around it.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyLeaveVoiceRoom(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyLeaveVoiceRoom)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyLeaveVoiceRoom]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // With indent 0 the member is written at 1, directly under its header.
            if (0 > indent)
                Ret = obj.stCSNotifyLeaveVoiceRoom.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSNotifyLeaveVoiceRoom.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSReqChangeVoiceRoom. The result comes only from the two calls below and
        /// the null check above them.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqChangeVoiceRoom(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqChangeVoiceRoom)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqChangeVoiceRoom]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            if (0 > indent)
                Ret = obj.stCSReqChangeVoiceRoom.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSReqChangeVoiceRoom.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            return Ret;
        }
        /// <summary>
        /// Helper for stCSReqCountryVoiceRoomOpenMic, following the same check, label, nested-dump
        /// and return order as all of the helpers above.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqCountryVoiceRoomOpenMic(CSMsgBody obj, ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqCountryVoiceRoomOpenMic)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCountryVoiceRoomOpenMic]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // The indent rule here matches the earlier helpers: non-negative values gain one and
            // negative values pass through unchanged.
            if (0 > indent)
                Ret = obj.stCSReqCountryVoiceRoomOpenMic.visualize(ref destBuf, indent, separator);
            else
                Ret = obj.stCSReqCountryVoiceRoomOpenMic.visualize(ref destBuf, indent + 1, separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != Ret) return Ret;

            // This line is reached only after both steps succeed, so it always returns
            // TDR_NO_ERROR.
            return Ret;
        }
    }
}
