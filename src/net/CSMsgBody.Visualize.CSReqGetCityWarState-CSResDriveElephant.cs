/*
 * Renders single payload members of a CSMsgBody as readable text into a TdrVisualBuf, with one
 * private static method per member for the city-war, TouKao, QiangWang and elephant messages.
 * Every method takes the same three steps. It rejects a null member with
 * TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, writes a bracketed label naming the member through
 * TdrBufUtil.printVariable, and then hands off to the member's own visualize method, one indent
 * level deeper unless the indent is negative. The first non-success code from either call is
 * returned at once, so output stops at the first failure. The methods keep no state of their own;
 * the only thing they share is the destBuf passed by reference, so the order of the text depends
 * on the order in which callers invoke them.
 */
using System.Security.Cryptography;

namespace net
{
public partial class CSMsgBody {
	/// <summary>
	/// Prints the stCSReqGetCityWarState member: first a heading labelled with the member name at
	/// the caller's indent, then the member's own fields one level deeper. The method is static, so
	/// the body object comes in as obj. Only the member is checked for null, so obj itself must be
	/// non-null.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqGetCityWarState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        // The success value is a default only: the printVariable call below always replaces it
        // before it can be returned.
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        // The null check runs before anything is written, so an absent member leaves no heading
        // from this method in destBuf and the caller gets only the error code.
        if (null == obj.stCSReqGetCityWarState)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        // The heading is written before the child's output and at the incoming indent, so the
        // member's fields appear beneath it. The label text is the member name in square brackets.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetCityWarState]", true);
        // If the heading cannot be written, the child is not visualized at all, so this method
        // never leaves child fields in the buffer without their heading.
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // A negative indent is forwarded unchanged rather than incremented. For example, -1 stays
        // -1, while 0 becomes 1 and 2 becomes 3. Adding one to -1 would give 0, a non-negative
        // indent, so this branch keeps the child on the same negative setting as its heading.
        if (0 > indent)
        {
            ret = obj.stCSReqGetCityWarState.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSReqGetCityWarState.visualize(ref destBuf, indent + 1, separator);
        }

        // Whatever status the child's visualize call reports is handed back to the caller
        // unchanged, success or not.
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Same three steps for stCSResGetCityWarState. A null member yields the null-member error with
    /// nothing written. Otherwise the heading is printed and then the member's contents, indented
    /// one level deeper when the indent is non-negative.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResGetCityWarState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResGetCityWarState)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetCityWarState]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // Worked case: with indent 4 the heading is written at 4 and the member's fields at 5;
        // with indent -2 both use -2.
        if (0 > indent)
        {
            ret = obj.stCSResGetCityWarState.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSResGetCityWarState.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSReqBidCityWar. The bracketed label literal repeats the member name, so
    /// renaming the member means changing both the field access and this string if the output is to
    /// keep matching the field.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqBidCityWar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqBidCityWar)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBidCityWar]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // As everywhere in this file, only non-negative indents are deepened; a negative value
        // passes straight through.
        if (0 > indent)
        {
            ret = obj.stCSReqBidCityWar.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSReqBidCityWar.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSReqCityWarInfo with the shared pattern: null check, heading, then nested
    /// contents. A failure at any step is returned immediately and the later steps are skipped.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqCityWarInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqCityWarInfo)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCityWarInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // The branch decides only the indent handed to the child; the heading above was already
        // written with the caller's indent in both cases.
        if (0 > indent)
        {
            ret = obj.stCSReqCityWarInfo.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSReqCityWarInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSResCityWarInfo. The only thing obj is used for is reaching this one member,
    /// so no other part of the body influences the output.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResCityWarInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResCityWarInfo)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCityWarInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // Indent 0 is treated as non-negative, so a top-level call at 0 places the child's fields
        // at 1 below a heading at 0.
        if (0 > indent)
        {
            ret = obj.stCSResCityWarInfo.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSResCityWarInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSNotifyCWPointInfo. The result is TDR_NO_ERROR only when the member is present
    /// and both the heading and the member's visualize call succeed.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyCWPointInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSNotifyCWPointInfo)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCWPointInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // Negative indents are forwarded as they are, so the child receives exactly what the
        // caller passed.
        if (0 > indent)
        {
            ret = obj.stCSNotifyCWPointInfo.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSNotifyCWPointInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSNotifyBossChange: the null-member code when the field is absent, otherwise a
    /// labelled heading followed by the member's own rendering.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyBossChange(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSNotifyBossChange)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBossChange]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // When indent is non-negative the child gets indent + 1, so each level of nesting adds
        // exactly one step of indentation.
        if (0 > indent)
        {
            ret = obj.stCSNotifyBossChange.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSNotifyBossChange.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSNotifyCityWarEnd. The member's own visualize method decides how its fields
    /// are laid out; this method contributes only the heading and the indent.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyCityWarEnd(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSNotifyCityWarEnd)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCityWarEnd]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // For example, a caller at indent 1 gets the heading at 1 and the end-notification fields
        // at 2.
        if (0 > indent)
        {
            ret = obj.stCSNotifyCityWarEnd.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSNotifyCityWarEnd.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSReqAllCityWarCmd. A printVariable failure is returned before the member is
    /// visited, so the child never adds text after a failed heading.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqAllCityWarCmd(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqAllCityWarCmd)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAllCityWarCmd]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSReqAllCityWarCmd.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSReqAllCityWarCmd.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSReqPlayerCityWarCmd with the shared null-check, heading and nested-contents
    /// sequence.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqPlayerCityWarCmd(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqPlayerCityWarCmd)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqPlayerCityWarCmd]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // A negative indent is kept for the child, so the heading and the contents share the same
        // negative value.
        if (0 > indent)
        {
            ret = obj.stCSReqPlayerCityWarCmd.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSReqPlayerCityWarCmd.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSNotifyCityWarCmd. Any error from the member's visualize call is passed back
    /// as it is, with no mapping to another code.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyCityWarCmd(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSNotifyCityWarCmd)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCityWarCmd]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSNotifyCityWarCmd.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSNotifyCityWarCmd.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSReqCWMemberList. An absent member is reported with the same null-member code
    /// used by every method here, so callers cannot tell from the code alone which member was
    /// missing.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqCWMemberList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqCWMemberList)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCWMemberList]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSReqCWMemberList.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSReqCWMemberList.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes CSResCWMemberList, whose field and label have no st prefix. The method name, the
    /// field access and the bracketed label all use that exact spelling, so a change to one has to
    /// be carried to the others.
    /// </summary>
    private static TdrError.ErrorType visualize_CSResCWMemberList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.CSResCWMemberList)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[CSResCWMemberList]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // Indent handling matches the rest of the file: negative values pass through and others
        // are raised by one.
        if (0 > indent)
        {
            ret = obj.CSResCWMemberList.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.CSResCWMemberList.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSNotifyDoorLeftTime: a null check, a labelled heading at the given indent,
    /// then the member's fields below it.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyDoorLeftTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSNotifyDoorLeftTime)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDoorLeftTime]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // With indent 3 the heading is at 3 and the member's fields at 4; with -1 both are at -1.
        if (0 > indent)
        {
            ret = obj.stCSNotifyDoorLeftTime.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSNotifyDoorLeftTime.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSForecastCityWar. The heading is written only after the member is known to be
    /// present, so no heading from this method is ever left without contents because of a null
    /// member.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSForecastCityWar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSForecastCityWar)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSForecastCityWar]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSForecastCityWar.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSForecastCityWar.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSEndForecastCityWar using the shared pattern. The first failing step decides
    /// the returned code.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSEndForecastCityWar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSEndForecastCityWar)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSEndForecastCityWar]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSEndForecastCityWar.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSEndForecastCityWar.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSReqCityWarTouKao: returns the null-member code when the field is empty,
    /// otherwise writes its heading and then its nested rendering.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqCityWarTouKao(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqCityWarTouKao)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCityWarTouKao]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSReqCityWarTouKao.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSReqCityWarTouKao.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSReqCityWarTouKaoList. How many entries the member holds is left to its own
    /// visualize method; this method adds only one heading and one indent level.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqCityWarTouKaoList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqCityWarTouKaoList)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCityWarTouKaoList]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSReqCityWarTouKaoList.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSReqCityWarTouKaoList.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSResCityWarTouKaoList with the same steps and the same early return on any
    /// error.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResCityWarTouKaoList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResCityWarTouKaoList)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCityWarTouKaoList]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // The child receives the caller's indent when it is negative and one more than it
        // otherwise.
        if (0 > indent)
        {
            ret = obj.stCSResCityWarTouKaoList.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSResCityWarTouKaoList.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSReqCityWarPermitTouKao. Because destBuf is passed by reference, both the
    /// heading and the child write into the caller's buffer in that order.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqCityWarPermitTouKao(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqCityWarPermitTouKao)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCityWarPermitTouKao]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSReqCityWarPermitTouKao.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSReqCityWarPermitTouKao.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSReqGiveUpCity: a null member ends the call with the null-member code,
    /// otherwise the heading is followed by the member's fields.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqGiveUpCity(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqGiveUpCity)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGiveUpCity]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSReqGiveUpCity.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSReqGiveUpCity.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSResCityWarTouKao. The order of steps matters: heading first, then contents,
    /// so the label always comes before the text it introduces.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResCityWarTouKao(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResCityWarTouKao)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCityWarTouKao]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSResCityWarTouKao.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSResCityWarTouKao.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSResAllCityWarCmd with the shared null check, heading and nested contents.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResAllCityWarCmd(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResAllCityWarCmd)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResAllCityWarCmd]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // For a caller at indent 2 the command contents are rendered at 3, one level inside the
        // heading.
        if (0 > indent)
        {
            ret = obj.stCSResAllCityWarCmd.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSResAllCityWarCmd.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSResPlayerCityWarCmd. A success result means both the heading and the member's
    /// rendering were written.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResPlayerCityWarCmd(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResPlayerCityWarCmd)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResPlayerCityWarCmd]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSResPlayerCityWarCmd.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSResPlayerCityWarCmd.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSApplyForecastCityWar. The label literal must match the member name for the
    /// output to name the right field.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSApplyForecastCityWar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSApplyForecastCityWar)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSApplyForecastCityWar]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSApplyForecastCityWar.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSApplyForecastCityWar.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSReqCheckBidCityWar: null-member code when absent, otherwise heading then
    /// contents, stopping at the first error.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqCheckBidCityWar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqCheckBidCityWar)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCheckBidCityWar]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSReqCheckBidCityWar.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSReqCheckBidCityWar.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSResCheckBidCityWar with the same steps as the request variant above, reading
    /// the response member instead.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResCheckBidCityWar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResCheckBidCityWar)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCheckBidCityWar]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSResCheckBidCityWar.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSResCheckBidCityWar.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSNotifyCityWarIntro. Only the heading depends on printVariable; everything
    /// under it comes from the member's own visualize call.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyCityWarIntro(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSNotifyCityWarIntro)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCityWarIntro]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSNotifyCityWarIntro.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSNotifyCityWarIntro.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSReqTransferCityWarBid with the shared pattern and the same error codes.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqTransferCityWarBid(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqTransferCityWarBid)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqTransferCityWarBid]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSReqTransferCityWarBid.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSReqTransferCityWarBid.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSReqQiangWangInfo: a null check, then a heading labelled with that name, then
    /// the member's contents one level deeper for non-negative indents.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqQiangWangInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqQiangWangInfo)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQiangWangInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSReqQiangWangInfo.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSReqQiangWangInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSResQiangWangInfo. An error from the heading step is returned before the
    /// member is touched.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResQiangWangInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResQiangWangInfo)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResQiangWangInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSResQiangWangInfo.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSResQiangWangInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSReqElephantInfo with the same null-check, heading and nested-contents
    /// sequence.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqElephantInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqElephantInfo)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqElephantInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSReqElephantInfo.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSReqElephantInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSNotifyElephantInfo. Like every method here, it writes at most one heading
    /// line of its own before delegating.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyElephantInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSNotifyElephantInfo)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyElephantInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        if (0 > indent)
        {
            ret = obj.stCSNotifyElephantInfo.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSNotifyElephantInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSReqDriveElephant: returns the null-member code when the field is absent,
    /// otherwise prints the heading and the member's fields.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqDriveElephant(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqDriveElephant)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDriveElephant]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // Negative indents stay unchanged for the child; indent 0 gives the child 1.
        if (0 > indent)
        {
            ret = obj.stCSReqDriveElephant.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSReqDriveElephant.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
    /// <summary>
    /// Visualizes stCSResDriveElephant, the response counterpart of the method above, following the
    /// same three steps and returning the first failure.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResDriveElephant(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResDriveElephant)
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResDriveElephant]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        // With indent 5 the heading is at 5 and the response fields at 6; a negative indent is
        // shared by both.
        if (0 > indent)
        {
            ret = obj.stCSResDriveElephant.visualize(ref destBuf, indent, separator);
        }
        else
        {
            ret = obj.stCSResDriveElephant.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }
}

}
