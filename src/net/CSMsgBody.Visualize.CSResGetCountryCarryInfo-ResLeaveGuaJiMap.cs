/*
 * Renders one member of a CSMsgBody as indented text into a TdrVisualBuf, with one private static
 * helper per member. Each helper checks that its member is non-null, writes the member's name in
 * brackets through TdrBufUtil.printVariable, then calls the member's own visualize one indent
 * level deeper. The first failing step ends the helper, and its TdrError.ErrorType is returned.
 * The helpers share no state beyond the buffer passed by ref, and each is independent of the
 * others. A negative indent is passed on unchanged rather than raised by one.
 */
namespace net
{
    public partial class CSMsgBody
	{

        /// <summary>
        /// Writes stCSResGetCountryCarryInfo of obj into destBuf as a labelled block. Returns
        /// TDR_NO_ERROR only when the label write and the member's own visualize both succeed; any
        /// other code comes from the first step that failed. obj itself must be non-null, because
        /// its member is read without a check on obj.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetCountryCarryInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // Every path below either returns early with a fixed code or sets ret from the label
            // write before reading it.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A null member yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before any call is made, so
            // destBuf is left as the caller passed it.
            if (obj.stCSResGetCountryCarryInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            // The bracketed name goes out at the caller's own indent and before the member's
            // fields, so it heads the member's output.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetCountryCarryInfo]", true);
            // On a failed label write the member is never visualized, and the label's error code
            // goes straight back to the caller.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // A negative indent is kept as is for the nested call; only zero or positive indents
            // grow by one. Example: indent 2 writes the label with 2 and the member with 3, while
            // indent -1 uses -1 for both.
            if (0 > indent)
            {
                ret = obj.stCSResGetCountryCarryInfo.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSResGetCountryCarryInfo.visualize(ref destBuf,  indent + 1, separator);
            }
            // Whether this check returns or execution falls through, ret holds the nested
            // visualize's code, so that code is the method's result.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Same three steps for stCSReqApplySilverCar: null check, bracketed label, nested
        /// visualize. With indent 0 the label is written with 0 and the member's fields with 1.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqApplySilverCar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqApplySilverCar == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqApplySilverCar]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSReqApplySilverCar.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSReqApplySilverCar.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Renders stCSResApplySilverCar. There is no exception handling, so anything thrown by
        /// printVariable or the member's visualize reaches the caller instead of becoming an error
        /// code.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResApplySilverCar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResApplySilverCar == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResApplySilverCar]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSResApplySilverCar.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSResApplySilverCar.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Handles stCSReqChangeSilverCar. The null check reads only this member, so whether other
        /// members of obj are null does not affect this method's result.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqChangeSilverCar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqChangeSilverCar == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqChangeSilverCar]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // Indent 5 becomes 6 for the nested call, while indent -3 stays -3, so a negative
            // value is never moved toward zero here.
            if (0 > indent)
            {
                ret = obj.stCSReqChangeSilverCar.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSReqChangeSilverCar.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Labels and visualizes stCSResChangeSilverCar. The separator char goes unchanged to both
        /// the label write and the nested visualize, so both use the same separator value.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResChangeSilverCar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResChangeSilverCar == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResChangeSilverCar]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSResChangeSilverCar.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSResChangeSilverCar.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Works on stCSReqTransToSilverCarOrgin. The label text is a literal, so renaming the
        /// member also needs the string here changed to keep the output matching the field name.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqTransToSilverCarOrgin(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqTransToSilverCarOrgin == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqTransToSilverCarOrgin]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSReqTransToSilverCarOrgin.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSReqTransToSilverCarOrgin.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Visualizes stCSResTransToSilverCarOrgin. It returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL
        /// for a null member, the label write's code if that fails, and otherwise the member's own
        /// visualize result.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResTransToSilverCarOrgin(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResTransToSilverCarOrgin == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResTransToSilverCarOrgin]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSResTransToSilverCarOrgin.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSResTransToSilverCarOrgin.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Writes stCSNotifyCountryCarryNextBeginTime. destBuf is passed by ref through both calls,
        /// so any change either call makes to the caller's buffer variable is seen by the caller
        /// after return.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyCountryCarryNextBeginTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyCountryCarryNextBeginTime == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCountryCarryNextBeginTime]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSNotifyCountryCarryNextBeginTime.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyCountryCarryNextBeginTime.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Visualizes stCSNotifyCanChangeSilverCar. For non-negative indents the member receives
        /// indent + 1, so each pass through a helper like this adds one level: a call with 0 hands
        /// 1 to the member.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyCanChangeSilverCar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyCanChangeSilverCar == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCanChangeSilverCar]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSNotifyCanChangeSilverCar.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyCanChangeSilverCar.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Handles stCSNotifySilverCarApplyNumToday. This method assigns nothing on obj; it only
        /// reads the member and passes it the buffer.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifySilverCarApplyNumToday(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifySilverCarApplyNumToday == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySilverCarApplyNumToday]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSNotifySilverCarApplyNumToday.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSNotifySilverCarApplyNumToday.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Labels and visualizes stCSNotifySilverCarInfo. The test is written as 0 &gt; indent, so
        /// an indent of exactly 0 takes the else branch and is raised to 1.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifySilverCarInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifySilverCarInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySilverCarInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSNotifySilverCarInfo.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSNotifySilverCarInfo.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Visualizes stCSReqInsureSilverCar. The early null return happens before printVariable,
        /// so a missing member produces no bracketed label at all.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqInsureSilverCar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqInsureSilverCar == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqInsureSilverCar]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSReqInsureSilverCar.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSReqInsureSilverCar.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Handles stCSResInsureSilverCar in the same order: check, label, contents. Swapping the
        /// label and contents steps would put the name after the member's fields.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResInsureSilverCar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResInsureSilverCar == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResInsureSilverCar]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSResInsureSilverCar.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSResInsureSilverCar.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Writes stCSReqSilverCarInfo. indent + 1 uses default int arithmetic, so int.MaxValue
        /// wraps to int.MinValue in an unchecked context.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqSilverCarInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqSilverCarInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSilverCarInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSReqSilverCarInfo.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSReqSilverCarInfo.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Visualizes stCSNotifySilverCarReward. The method is static and receives obj explicitly,
        /// so everything it uses comes from obj and its arguments.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifySilverCarReward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifySilverCarReward == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySilverCarReward]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSNotifySilverCarReward.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSNotifySilverCarReward.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Handles stCSReqGetKingBiaoJuTime. Example with indent 1: the label is written with 1 and
        /// the member visualized with 2. If printVariable returns an error, the member step is
        /// skipped and that error becomes the result.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetKingBiaoJuTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetKingBiaoJuTime == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetKingBiaoJuTime]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSReqGetKingBiaoJuTime.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSReqGetKingBiaoJuTime.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Labels and visualizes stCSResGetKingBiaoJuTime. A TDR_NO_ERROR result means both steps
        /// succeeded; this method has no partial-success code of its own.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetKingBiaoJuTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetKingBiaoJuTime == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetKingBiaoJuTime]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSResGetKingBiaoJuTime.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSResGetKingBiaoJuTime.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Visualizes stCSReqSetKingBiaoJuTime. The only code this method creates itself is the
        /// null-member code; every other failure code comes from printVariable or the member's
        /// visualize.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqSetKingBiaoJuTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqSetKingBiaoJuTime == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSetKingBiaoJuTime]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSReqSetKingBiaoJuTime.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSReqSetKingBiaoJuTime.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Handles stCSResSetKingBiaoJuTime. Negative indents reach the member unchanged, so a
        /// caller passing -1 gets the label and the member's contents written with the same indent
        /// value.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResSetKingBiaoJuTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResSetKingBiaoJuTime == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSetKingBiaoJuTime]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSResSetKingBiaoJuTime.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSResSetKingBiaoJuTime.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Writes stCSReqGetBiaoJuInfo. All writing to destBuf goes through printVariable and the
        /// member's visualize; nothing else is appended here.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetBiaoJuInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetBiaoJuInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetBiaoJuInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSReqGetBiaoJuInfo.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSReqGetBiaoJuInfo.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Visualizes stCSResGetBiaoJuInfo. Nothing here checks or resets what destBuf already
        /// holds before the label is written.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetBiaoJuInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetBiaoJuInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetBiaoJuInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSResGetBiaoJuInfo.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSResGetBiaoJuInfo.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Handles stCSReqOpenFamilyBiaoJu. The separator is forwarded untouched, so the caller,
        /// not this method, decides how the member's values are delimited.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqOpenFamilyBiaoJu(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqOpenFamilyBiaoJu == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOpenFamilyBiaoJu]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSReqOpenFamilyBiaoJu.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSReqOpenFamilyBiaoJu.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Labels and visualizes stCSResOpenFamilyBiaoJu. Indent 4 writes the label with 4 and the
        /// member with 5, while indent -2 uses -2 for both.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResOpenFamilyBiaoJu(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResOpenFamilyBiaoJu == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResOpenFamilyBiaoJu]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSResOpenFamilyBiaoJu.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSResOpenFamilyBiaoJu.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Visualizes stCSNotifyBiaoshiInfo. The member's type must offer visualize(ref
        /// TdrVisualBuf, int, char) returning TdrError.ErrorType, since both calls here depend on
        /// that signature.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBiaoshiInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyBiaoshiInfo == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBiaoshiInfo]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSNotifyBiaoshiInfo.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyBiaoshiInfo.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Handles stCSReqUseBiaoshiSkill. A null member gives TDR_ERR_UNION_SELECTE_FIELD_IS_NULL,
        /// which lets the caller tell that case apart from a write failure, whose code comes from
        /// the called routine.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqUseBiaoshiSkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqUseBiaoshiSkill == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUseBiaoshiSkill]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSReqUseBiaoshiSkill.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSReqUseBiaoshiSkill.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Writes stCSResUseBiaoshiSkill. ret holds one code at a time and each step overwrites it,
        /// so an error is returned as soon as it appears rather than collected.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResUseBiaoshiSkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResUseBiaoshiSkill == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResUseBiaoshiSkill]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSResUseBiaoshiSkill.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSResUseBiaoshiSkill.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Visualizes stCSNotifyNowCarryBiaoJuOpen under its bracketed label. A new member handled
        /// like this needs the same steps, with its name changed in the null check, the label
        /// string and both visualize calls.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyNowCarryBiaoJuOpen(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyNowCarryBiaoJuOpen == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyNowCarryBiaoJuOpen]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSNotifyNowCarryBiaoJuOpen.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyNowCarryBiaoJuOpen.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Handles stCSNotifyBiaoshiSilverCarHurted. Both branches of the indent test call the same
        /// visualize and differ only in the indent passed, so an edit to one branch needs the same
        /// edit in the other.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSNotifyBiaoshiSilverCarHurted(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyBiaoshiSilverCarHurted == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBiaoshiSilverCarHurted]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSNotifyBiaoshiSilverCarHurted.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSNotifyBiaoshiSilverCarHurted.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Labels and visualizes stCSReqGetGuaJiMultiExpTime. With indent 0 and no errors, the
        /// label is written with 0, the member's output with 1, and the method returns
        /// TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSReqGetGuaJiMultiExpTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetGuaJiMultiExpTime == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetGuaJiMultiExpTime]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSReqGetGuaJiMultiExpTime.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSReqGetGuaJiMultiExpTime.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Visualizes stCSResGetGuaJiMultiExpTime. The null test runs on each call, so the result
        /// reflects the member as it is at call time.
        /// </summary>
        private static TdrError.ErrorType visualize_stCSResGetGuaJiMultiExpTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetGuaJiMultiExpTime == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetGuaJiMultiExpTime]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stCSResGetGuaJiMultiExpTime.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stCSResGetGuaJiMultiExpTime.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Handles stNotifyMultiExpRemainTime. As in every helper here, the label string is the
        /// member name in brackets.
        /// </summary>
        private static TdrError.ErrorType visualize_stNotifyMultiExpRemainTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stNotifyMultiExpRemainTime == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNotifyMultiExpRemainTime]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stNotifyMultiExpRemainTime.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stNotifyMultiExpRemainTime.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Writes stReqEnterGuaJiMap. If its visualize fails partway, the label write has already
        /// been made, so destBuf may hold a header with incomplete contents after an error return.
        /// </summary>
        private static TdrError.ErrorType visualize_stReqEnterGuaJiMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqEnterGuaJiMap == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stReqEnterGuaJiMap]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stReqEnterGuaJiMap.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stReqEnterGuaJiMap.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Handles stReqLeaveGuaJiMap. indent is a value parameter, so adding one for the member
        /// does not change the caller's variable.
        /// </summary>
        private static TdrError.ErrorType visualize_stReqLeaveGuaJiMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stReqLeaveGuaJiMap == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stReqLeaveGuaJiMap]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > indent)
            {
                ret = obj.stReqLeaveGuaJiMap.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stReqLeaveGuaJiMap.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }

        /// <summary>
        /// Labels and visualizes stResLeaveGuaJiMap by the same rules: a null member gives the
        /// null-field code, a failed label write stops early, and otherwise the member's visualize
        /// result is returned.
        /// </summary>
        private static TdrError.ErrorType visualize_stResLeaveGuaJiMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stResLeaveGuaJiMap == null)
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stResLeaveGuaJiMap]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // Indent 7 reaches the member as 8, while indent -5 reaches it as -5.
            if (0 > indent)
            {
                ret = obj.stResLeaveGuaJiMap.visualize(ref destBuf,  indent, separator);
            }
            else
            {
                ret = obj.stResLeaveGuaJiMap.visualize(ref destBuf,  indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;


            return ret;
        }
    }
}
