/*
 * Writes a readable text dump of whichever member of the CSMsgBody union is selected, using one
 * private static method per member. Each method runs the same sequence. It rejects a null member
 * with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, writes a bracketed label through
 * TdrBufUtil.printVariable, then hands the same destBuf to the member's own visualize one indent
 * level deeper. Any error code ends the method at once, so the first failure is what the caller
 * sees. Apart from destBuf, which is passed by reference through the chain, the methods share no
 * state. The label must be written before the nested call so the member's fields appear beneath
 * it.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Renders obj.stCSReqCountryVoiceRoomCloseMic as a labelled, nested block. It returns
        /// TDR_NO_ERROR only when both the label write and the member's own visualize succeed; any
        /// other value is the first failure met.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqCountryVoiceRoomCloseMic(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            // A null member means nothing is stored for this selection. The method stops before
            // writing anything to destBuf and returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, rather
            // than letting the later visualize call throw a NullReferenceException.
            if (obj.stCSReqCountryVoiceRoomCloseMic == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label is written at the caller's own indent, one level above the member's
            // fields. The final true argument is passed unchanged to TdrBufUtil.printVariable,
            // which decides its effect.
            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCountryVoiceRoomCloseMic]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            // A negative indent is forwarded unchanged instead of being incremented. With indent
            // 2, the label goes at 2 and the fields at 3. With indent -1, both stay at -1, whereas
            // adding one would give 0 and lay the fields out differently from the label.
            if (0 > indent)
            {
                result = obj.stCSReqCountryVoiceRoomCloseMic.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSReqCountryVoiceRoomCloseMic.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Uses the same label-then-body sequence for stCSReqUpdateCommExp. destBuf is passed by
        /// ref to both calls, so the nested visualize continues from whatever state printVariable
        /// left in it, including any reassignment of the reference.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqUpdateCommExp(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            // The check comes before any output, so a missing member leaves destBuf exactly as the
            // caller passed it.
            if (obj.stCSReqUpdateCommExp == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUpdateCommExp]", true);
            // If the label write fails, the method returns immediately and the member's visualize
            // is never called on a buffer that has already reported an error.
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSReqUpdateCommExp.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSReqUpdateCommExp.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSResUpdateCommExp under its own bracketed label. The nested call's result is
        /// returned unchanged, so an error raised deep inside the member's fields reaches the
        /// caller without being translated.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResUpdateCommExp(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResUpdateCommExp == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResUpdateCommExp]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            // The test is strictly 0 > indent, so indent 0 takes the incrementing branch. The
            // label prints at level 0 and the fields at level 1.
            if (0 > indent)
            {
                result = obj.stCSResUpdateCommExp.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSResUpdateCommExp.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSReqResetCommExp. Only this one field of obj is read; any other union member
        /// that happens to be non-null is ignored here.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqResetCommExp(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqResetCommExp == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The bracketed name is a fixed string literal that matches the field name. Renaming
            // the field leaves the dumped label unchanged unless this literal is edited too.
            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqResetCommExp]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSReqResetCommExp.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSReqResetCommExp.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSResResetCommExp. Being static, the method takes the message as obj and touches
        /// no static fields, so its output depends only on obj, indent and separator.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResResetCommExp(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            // The null check is the method's only validation of obj's contents. obj itself is not
            // checked, so a null obj fails here with a NullReferenceException rather than with an
            // error code.
            if (obj.stCSResResetCommExp == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResResetCommExp]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSResResetCommExp.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSResResetCommExp.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSReqSummonVoiceRoom. The method can return a code from three places: the null
        /// check, the label write, and the member's own visualize. Later steps run only when
        /// earlier ones succeeded.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqSummonVoiceRoom(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqSummonVoiceRoom == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSummonVoiceRoom]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            // The same separator is given to both the label and the nested call, so the header and
            // the member's fields use one consistent delimiter.
            if (0 > indent)
            {
                result = obj.stCSReqSummonVoiceRoom.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSReqSummonVoiceRoom.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSReqGetSummonVoiceRoomCD using the shared check, label and nest steps.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetSummonVoiceRoomCD(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetSummonVoiceRoomCD == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetSummonVoiceRoomCD]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            // The increment is plain int addition. In an unchecked context an indent of
            // int.MaxValue would wrap to int.MinValue and switch the nested output into the
            // negative-indent behaviour.
            if (0 > indent)
            {
                result = obj.stCSReqGetSummonVoiceRoomCD.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSReqGetSummonVoiceRoomCD.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSResGetSummonVoiceRoomCD. The method adds only the label and one level of
        /// depth; the layout of the member's fields is decided entirely by that member's own
        /// visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetSummonVoiceRoomCD(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetSummonVoiceRoomCD == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label goes out before the null-safe nested call, so a failure inside the member
            // still leaves the label in destBuf ahead of whatever partial output the member
            // produced.
            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetSummonVoiceRoomCD]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSResGetSummonVoiceRoomCD.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSResGetSummonVoiceRoomCD.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSReqChangeVoiceRoomModel. When this member is null, the caller gets the
        /// union-null code even though the label is never printed, so an empty dump and a failed
        /// dump can be told apart by the return value.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqChangeVoiceRoomModel(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqChangeVoiceRoomModel == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqChangeVoiceRoomModel]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            // Each nesting level repeats this branch. Starting from indent 0, a member that itself
            // contains a union dumped this way would place its inner label at 1 and the inner
            // fields at 2.
            if (0 > indent)
            {
                result = obj.stCSReqChangeVoiceRoomModel.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSReqChangeVoiceRoomModel.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSNotifyVoiceRoomMicStatus with the same three steps. Reordering them, for
        /// example calling visualize before printVariable, would print the fields above their
        /// label.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyVoiceRoomMicStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyVoiceRoomMicStatus == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // printVariable receives destBuf by ref, so it may advance or replace the buffer. The
            // nested visualize below must therefore be handed the same ref, not a copy taken
            // earlier.
            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyVoiceRoomMicStatus]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSNotifyVoiceRoomMicStatus.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSNotifyVoiceRoomMicStatus.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSReqGetVoiceRoomModel. A success code from this method says that every write
        /// for this member succeeded, not merely the first one.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetVoiceRoomModel(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetVoiceRoomModel == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetVoiceRoomModel]", true);
            // Returning here skips the nested call entirely, so a failed label write yields that
            // code and nothing is written for the member's fields.
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSReqGetVoiceRoomModel.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSReqGetVoiceRoomModel.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSResGetVoiceRoomModel under a bracketed label at the caller's indent.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetVoiceRoomModel(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetVoiceRoomModel == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetVoiceRoomModel]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            // Both branches assign result; the difference is only whether the member is told to go
            // one level deeper or to keep a negative indent as given.
            if (0 > indent)
            {
                result = obj.stCSResGetVoiceRoomModel.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSResGetVoiceRoomModel.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSReqTalkToBeauty. The method does not modify obj or the member; it only reads
        /// them and writes to destBuf.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqTalkToBeauty(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqTalkToBeauty == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The bracketed form of the label sets this union member apart in the dump from the
            // plain field names that the member's own visualize prints beneath it.
            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqTalkToBeauty]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSReqTalkToBeauty.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSReqTalkToBeauty.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSResTalkToBeauty using the shared null check, label and nested visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResTalkToBeauty(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResTalkToBeauty == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResTalkToBeauty]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            // With indent 5, the label sits at 5 and the member's fields at 6. The depth grows by
            // exactly one per union level, never more.
            if (0 > indent)
            {
                result = obj.stCSResTalkToBeauty.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSResTalkToBeauty.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSNotifyServerAntiData. The member's contents are passed to its own visualize
        /// without inspection, so this method neither filters nor reformats any of its fields.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyServerAntiData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyServerAntiData == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // As with every member here, the label is the field name in square brackets, which
            // lets a reader of the dump see which union member was selected.
            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyServerAntiData]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSNotifyServerAntiData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSNotifyServerAntiData.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSNotifyClientAntiData. On any non-success code, destBuf may already hold the
        /// label or part of the member's output, since nothing written earlier is undone.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyClientAntiData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyClientAntiData == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyClientAntiData]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            // The branch keeps a negative indent negative at every depth, so a dump started with a
            // negative indent keeps that behaviour all the way down.
            if (0 > indent)
            {
                result = obj.stCSNotifyClientAntiData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSNotifyClientAntiData.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSNotifyBeautySvrAccess under its bracketed label, one level above its fields.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBeautySvrAccess(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            // The union-null code is returned instead of a generic error, so a caller can tell a
            // missing member apart from a buffer failure.
            if (obj.stCSNotifyBeautySvrAccess == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBeautySvrAccess]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSNotifyBeautySvrAccess.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSNotifyBeautySvrAccess.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSNotifyBeautyTalk. The indent argument is not changed in place; indent + 1 is
        /// computed only for the nested call, so the caller's level is untouched.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBeautyTalk(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyBeautyTalk == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBeautyTalk]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSNotifyBeautyTalk.visualize(ref destBuf, indent, separator);
            }
            else
            {
                // Only this call raises the level. printVariable above used the unmodified indent.
                result = obj.stCSNotifyBeautyTalk.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSNotifyCommExp with the same sequence as the other members.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyCommExp(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyCommExp == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The label write's result replaces the initial TDR_NO_ERROR, so from here on result
            // always holds the latest step's outcome.
            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCommExp]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSNotifyCommExp.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSNotifyCommExp.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSReqSearchQQMusic. The label is written first, then the member's fields one
        /// indent level deeper.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqSearchQQMusic(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqSearchQQMusic == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSearchQQMusic]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            // The negative indent is passed through unchanged here as well, keeping the label and
            // the fields on the same setting.
            if (0 > indent)
            {
                result = obj.stCSReqSearchQQMusic.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSReqSearchQQMusic.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSResSearchQQMusic. A non-null member whose own visualize fails still leaves its
        /// label in destBuf, and its error code is returned as is.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResSearchQQMusic(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResSearchQQMusic == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSearchQQMusic]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSResSearchQQMusic.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSResSearchQQMusic.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSReqGetQQMusicUrl. Only the reference check is made here; the member's field
        /// values are left to its own visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetQQMusicUrl(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetQQMusicUrl == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // The final true argument is the same for every member in this file, so all labels are
            // written in one uniform way by printVariable.
            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetQQMusicUrl]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSReqGetQQMusicUrl.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSReqGetQQMusicUrl.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSResGetQQMusicUrl, returning the first error met or TDR_NO_ERROR when the whole
        /// member was written.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetQQMusicUrl(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetQQMusicUrl == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetQQMusicUrl]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSResGetQQMusicUrl.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSResGetQQMusicUrl.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSReqGetTitleList. An empty but non-null member still gets its label, since only
        /// null is rejected.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetTitleList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetTitleList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetTitleList]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            // Starting from indent 1, the label is at 1 and the member's own fields at 2.
            if (0 > indent)
            {
                result = obj.stCSReqGetTitleList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSReqGetTitleList.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSResGetTitleList. Any list inside the member is walked by its own visualize;
        /// this method adds just one level above it.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetTitleList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetTitleList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetTitleList]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSResGetTitleList.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSResGetTitleList.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSReqActivateTitle using the label-then-nest order that all members here follow.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqActivateTitle(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqActivateTitle == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // Writing the label at the unmodified indent lines it up with sibling labels at the
            // same depth in an enclosing dump.
            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqActivateTitle]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSReqActivateTitle.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSReqActivateTitle.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSResActivateTitle. The early returns mean at most one error code is ever
        /// produced per call.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResActivateTitle(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResActivateTitle == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResActivateTitle]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSResActivateTitle.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSResActivateTitle.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSReqReadNewTitle. Reading the field twice, once for the null test and once for
        /// visualize, relies on obj not being changed between the two reads.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqReadNewTitle(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqReadNewTitle == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqReadNewTitle]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSReqReadNewTitle.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSReqReadNewTitle.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSNotifyNewTitle with the shared null check, label and nested visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyNewTitle(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyNewTitle == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyNewTitle]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            // Indent 3 gives the label at 3 and the fields at 4. Indent -2 gives both at -2.
            if (0 > indent)
            {
                result = obj.stCSNotifyNewTitle.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSNotifyNewTitle.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSReqGetTitleTotalPower. Only the field name appears in the label; nothing about
        /// the message type is added at this level.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetTitleTotalPower(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetTitleTotalPower == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetTitleTotalPower]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSReqGetTitleTotalPower.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSReqGetTitleTotalPower.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSRspGetTitleTotalPower. Its label uses the Rsp spelling exactly as the field
        /// does, since the literal mirrors the field name.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRspGetTitleTotalPower(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSRspGetTitleTotalPower == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            // A dump search for this member must use the bracketed Rsp form shown here, not the
            // Res form used by most other responses in this file.
            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetTitleTotalPower]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSRspGetTitleTotalPower.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSRspGetTitleTotalPower.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSRequestAcceptTask. The separator is passed through untouched, so any character
        /// the caller chooses reaches the member's fields.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRequestAcceptTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSRequestAcceptTask == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRequestAcceptTask]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSRequestAcceptTask.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSRequestAcceptTask.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSResponseAcceptTask under its bracketed label and returns the first failure, if
        /// any.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResponseAcceptTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResponseAcceptTask == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResponseAcceptTask]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSResponseAcceptTask.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSResponseAcceptTask.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSRequestCommitTask with the same null check, label and one-level nesting as
        /// every other member here.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSRequestCommitTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSRequestCommitTask == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRequestCommitTask]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            if (0 > indent)
            {
                result = obj.stCSRequestCommitTask.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSRequestCommitTask.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }

        /// <summary>
        /// Dumps stCSResponseCommitTask. As with the other members, a null member returns the
        /// union-null code and a successful run returns TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResponseCommitTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResponseCommitTask == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }

            result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResponseCommitTask]", true);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            // The choice of indent is made here rather than in the member's visualize, so that
            // visualize receives the level it should print at and does not adjust it itself.
            if (0 > indent)
            {
                result = obj.stCSResponseCommitTask.visualize(ref destBuf, indent, separator);
            }
            else
            {
                result = obj.stCSResponseCommitTask.visualize(ref destBuf, indent + 1, separator);
            }
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;

        }
    }
}
