/*
 * Writes single members of a CSMsgBody message into a TdrVisualBuf as indented, readable text,
 * with one private static helper per member. Every helper takes the same steps in the same order.
 * A null member returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. Otherwise the helper writes a
 * bracketed label naming the member through TdrBufUtil.printVariable, then hands the same buffer
 * to the member's own visualize method one level deeper. The buffer is passed by ref through each
 * step, so the label and the member's text pile up in the caller's buffer in that order. A
 * negative indent is passed on unchanged instead of being incremented, and the first non-zero
 * error code ends the helper.
 */
namespace net{
public partial class CSMsgBody {
	/// <summary>
	/// The helper takes the CSMsgBody that holds the member, not the member itself, so the null
	/// check and the label live here and the member type needs only its own visualize.
	/// </summary>
	private static TdrError.ErrorType visualize_stReqGetDuoShuCountryInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		// A null member returns before anything is written, so destBuf gains nothing from this
		// helper in that case.
		if (obj.stReqGetDuoShuCountryInfo == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		// The label is built from a string literal, not from the field, so renaming the member
		// leaves the printed label unchanged until this string is edited as well.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stReqGetDuoShuCountryInfo" +"]", true);
		// Any result other than zero counts as failure; C# allows the literal 0 to be compared
		// with the enum directly.
		if( ret != 0 ){
			return ret;
		}

		// Worked example: indent 2 prints the label at 2 and the member at 3, and indent 0 gives 0
		// then 1. Indent -1 gives -1 for both, so a negative indent never becomes zero or positive
		// in this step.
		if ( 0 > indent ){
		ret = obj.stReqGetDuoShuCountryInfo.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stReqGetDuoShuCountryInfo.visualize(ref destBuf, indent+1, separator);
		}

		// If the member's visualize fails, the label from the earlier step has already been
		// written, so destBuf holds a header with a partial or empty body.
		if( ret != 0 ){
			return ret;
		}

		// Reaching this line means ret came from the member's visualize and was zero.
		return ret ;
	}

	/// <summary>
	/// For stResGetDuoShuCountryInfo the label goes out first, so in the buffer the member's text
	/// always follows its bracketed name.
	/// </summary>
	private static TdrError.ErrorType visualize_stResGetDuoShuCountryInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stResGetDuoShuCountryInfo == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stResGetDuoShuCountryInfo" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stResGetDuoShuCountryInfo.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stResGetDuoShuCountryInfo.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// If obj itself is null, reading obj.stReqGetSpaInfo throws a NullReferenceException before
	/// any error code can be returned; only a null member gets the error value.
	/// </summary>
	private static TdrError.ErrorType visualize_stReqGetSpaInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stReqGetSpaInfo == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stReqGetSpaInfo" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stReqGetSpaInfo.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stReqGetSpaInfo.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	private static TdrError.ErrorType visualize_stReqLeaveSpa(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		// Returning before printVariable means a missing stReqLeaveSpa leaves no stray label in
		// destBuf.
		if (obj.stReqLeaveSpa == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		// separator goes unchanged to the label here and to the member below, so one separator
		// character covers the whole output for stReqLeaveSpa.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stReqLeaveSpa" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stReqLeaveSpa.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stReqLeaveSpa.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// The label literal repeats the member name stCSReqGetActitivyPointInfo exactly as declared,
	/// so the printed label matches the field.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqGetActitivyPointInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGetActitivyPointInfo == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSReqGetActitivyPointInfo" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		// C# arithmetic is unchecked by default, so an indent of int.MaxValue plus one wraps to
		// int.MinValue, which the member would then receive as a negative indent.
		if ( 0 > indent ){
		ret = obj.stCSReqGetActitivyPointInfo.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSReqGetActitivyPointInfo.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	private static TdrError.ErrorType visualize_stCSResGetActivityPointInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		// Only a null stCSResGetActivityPointInfo triggers this error; a member that is non-null
		// but holds nothing still gets its label and is visualized.
		if (obj.stCSResGetActivityPointInfo == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSResGetActivityPointInfo" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSResGetActivityPointInfo.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSResGetActivityPointInfo.visualize(ref destBuf, indent+1, separator);
		}

		// This early return and the final return hand back the same ret, so a failing visualize
		// and a successful one leave the method by the same value.
		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// No try or catch surrounds these steps, so an exception thrown inside
	/// stCSReqGetActivityPointGift.visualize reaches the caller directly, with the label already
	/// written.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqGetActivityPointGift(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGetActivityPointGift == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSReqGetActivityPointGift" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSReqGetActivityPointGift.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSReqGetActivityPointGift.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// Formatting the fields inside stCSResGetActivityPointGift is left entirely to its visualize;
	/// this helper adds only the label and the extra level of indentation.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResGetActivityPointGift(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResGetActivityPointGift == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSResGetActivityPointGift" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		// Worked example: indent 5 puts the stCSResGetActivityPointGift label at 5 and its
		// contents at 6.
		if ( 0 > indent ){
		ret = obj.stCSResGetActivityPointGift.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSResGetActivityPointGift.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// Because this helper and its siblings are private static, only code inside CSMsgBody, across
	/// all its partial parts, can call them, passing the owning message in explicitly.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSNotifyDuoShuData(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyDuoShuData == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		// Every helper here passes the same true argument, so all labels are printed the same way.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSNotifyDuoShuData" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSNotifyDuoShuData.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSNotifyDuoShuData.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	private static TdrError.ErrorType visualize_stCSNotifyDuoShuOver(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyDuoShuOver == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSNotifyDuoShuOver" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		// A negative indent is passed on as it is, so -3 stays -3 for stCSNotifyDuoShuOver instead
		// of being moved toward zero.
		if ( 0 > indent ){
		ret = obj.stCSNotifyDuoShuOver.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSNotifyDuoShuOver.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// For stCSReqGetAllActkillInfo the return value is the only signal of the outcome; nothing is
	/// thrown for a null member or a printVariable failure.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqGetAllActkillInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGetAllActkillInfo == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSReqGetAllActkillInfo" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSReqGetAllActkillInfo.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSReqGetAllActkillInfo.visualize(ref destBuf, indent+1, separator);
		}

		// A failure inside stCSReqGetAllActkillInfo.visualize is returned unchanged, so callers
		// see the member's own error code, not a wrapped one.
		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// The member's visualize receives destBuf by ref, so anything it writes to the buffer after
	/// the stCSResGetAllActkillInfo label is visible to the caller afterwards.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResGetAllActkillInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResGetAllActkillInfo == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSResGetAllActkillInfo" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSResGetAllActkillInfo.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSResGetAllActkillInfo.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// If printVariable reports an error for stCSReqFinishOneActkill, visualize is never called, so
	/// the member's text cannot appear without its label.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqFinishOneActkill(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqFinishOneActkill == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSReqFinishOneActkill" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSReqFinishOneActkill.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSReqFinishOneActkill.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// stCSResFinishOneActkill uses the same label-then-body order; swapping the two calls would
	/// print the member's text above its bracketed name.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResFinishOneActkill(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResFinishOneActkill == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSResFinishOneActkill" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSResFinishOneActkill.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSResFinishOneActkill.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// Of obj, only stCSNotifyTjbdStart is read here; the message's other members play no part in
	/// this helper's output.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSNotifyTjbdStart(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyTjbdStart == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSNotifyTjbdStart" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		// Indent 0 is not negative, so it takes the else branch and stCSNotifyTjbdStart is
		// visualized at 1.
		if ( 0 > indent ){
		ret = obj.stCSNotifyTjbdStart.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSNotifyTjbdStart.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	private static TdrError.ErrorType visualize_stCSNotifyTjbdStop(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyTjbdStop == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		// The label is the bare member name in square brackets, [stCSNotifyTjbdStop], with nothing
		// taken from the member's contents.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSNotifyTjbdStop" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSNotifyTjbdStop.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSNotifyTjbdStop.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// Every helper in this file returns the same error code for a null member, so the code alone
	/// does not say which member, here stCSReqOpenTjbdExchangeTag, was missing.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqOpenTjbdExchangeTag(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqOpenTjbdExchangeTag == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSReqOpenTjbdExchangeTag" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSReqOpenTjbdExchangeTag.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSReqOpenTjbdExchangeTag.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// stCSResOpenTjbdExchangeTag is visualized into the same destBuf that holds its label; no
	/// second buffer is created or merged.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResOpenTjbdExchangeTag(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResOpenTjbdExchangeTag == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSResOpenTjbdExchangeTag" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSResOpenTjbdExchangeTag.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSResOpenTjbdExchangeTag.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// Each helper repeats its own steps instead of sharing code, so editing this one for
	/// stCSReqTjbdExchangeItem leaves its siblings as they are.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqTjbdExchangeItem(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqTjbdExchangeItem == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSReqTjbdExchangeItem" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSReqTjbdExchangeItem.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSReqTjbdExchangeItem.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// For stCSResTjbdExchangeItem a printVariable failure returns at once, leaving the buffer as
	/// printVariable left it.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResTjbdExchangeItem(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResTjbdExchangeItem == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSResTjbdExchangeItem" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSResTjbdExchangeItem.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSResTjbdExchangeItem.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// stCSReqGetLimitFlowerActInfo receives the label's indent plus one when the indent is zero or
	/// more, and the same value when it is below zero.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqGetLimitFlowerActInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGetLimitFlowerActInfo == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSReqGetLimitFlowerActInfo" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSReqGetLimitFlowerActInfo.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSReqGetLimitFlowerActInfo.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// With indent 10, [stCSResGetLimitFlowerActInfo] is printed at 10 and the member at 11; with
	/// -2, both use -2.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResGetLimitFlowerActInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResGetLimitFlowerActInfo == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSResGetLimitFlowerActInfo" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSResGetLimitFlowerActInfo.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSResGetLimitFlowerActInfo.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// The null check guards the member access below; without it the visualize call would throw a
	/// NullReferenceException for a missing stNotifyMultiAwardActInfo.
	/// </summary>
	private static TdrError.ErrorType visualize_stNotifyMultiAwardActInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stNotifyMultiAwardActInfo == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stNotifyMultiAwardActInfo" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stNotifyMultiAwardActInfo.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stNotifyMultiAwardActInfo.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// The label for stReqGetMultiAwardActItem names the member field, not the member's type.
	/// </summary>
	private static TdrError.ErrorType visualize_stReqGetMultiAwardActItem(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stReqGetMultiAwardActItem == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stReqGetMultiAwardActItem" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stReqGetMultiAwardActItem.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stReqGetMultiAwardActItem.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// A non-zero ret from visualize on stResGetMultiAwardActItem ends the method at the check; a
	/// zero ret falls through to the same value at the end.
	/// </summary>
	private static TdrError.ErrorType visualize_stResGetMultiAwardActItem(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stResGetMultiAwardActItem == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stResGetMultiAwardActItem" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stResGetMultiAwardActItem.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stResGetMultiAwardActItem.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// For stCSReqGetLuckyLadyActInfo, success means both the label and the member's visualize
	/// returned zero; if either fails, that call's own code is reported.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqGetLuckyLadyActInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGetLuckyLadyActInfo == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSReqGetLuckyLadyActInfo" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSReqGetLuckyLadyActInfo.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSReqGetLuckyLadyActInfo.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// The label for stCSResGetLuckyLadyActInfo is written at the caller's indent, so it lines up
	/// with sibling labels printed at the same level.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResGetLuckyLadyActInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResGetLuckyLadyActInfo == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSResGetLuckyLadyActInfo" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSResGetLuckyLadyActInfo.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSResGetLuckyLadyActInfo.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// This helper itself only reads stCSReqLuckyLadyRollTheDice and writes into destBuf.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqLuckyLadyRollTheDice(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqLuckyLadyRollTheDice == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSReqLuckyLadyRollTheDice" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSReqLuckyLadyRollTheDice.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSReqLuckyLadyRollTheDice.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// For stCSResLuckyLadyRollTheDice, destBuf holds the output and the return value carries only
	/// the error code.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResLuckyLadyRollTheDice(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResLuckyLadyRollTheDice == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSResLuckyLadyRollTheDice" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSResLuckyLadyRollTheDice.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSResLuckyLadyRollTheDice.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// For stCSReqLuckyLadyResumeMaxNum the indent branch decides only the depth passed on; the
	/// label line always uses indent unchanged.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqLuckyLadyResumeMaxNum(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqLuckyLadyResumeMaxNum == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSReqLuckyLadyResumeMaxNum" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSReqLuckyLadyResumeMaxNum.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSReqLuckyLadyResumeMaxNum.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// Any non-zero code from printVariable for stCSResLuckyLadyResumeMaxNum skips the member
	/// entirely and is returned as it is.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResLuckyLadyResumeMaxNum(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResLuckyLadyResumeMaxNum == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSResLuckyLadyResumeMaxNum" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSResLuckyLadyResumeMaxNum.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSResLuckyLadyResumeMaxNum.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// stCSReqGetSpringGiftActInfo follows the same indent rule, so negative values reach the
	/// member unchanged.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqGetSpringGiftActInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGetSpringGiftActInfo == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSReqGetSpringGiftActInfo" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSReqGetSpringGiftActInfo.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSReqGetSpringGiftActInfo.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// For stCSResGetSpringGiftActInfo the label and the member share one separator and one buffer,
	/// so their output reads as a single block.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResGetSpringGiftActInfo(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResGetSpringGiftActInfo == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSResGetSpringGiftActInfo" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSResGetSpringGiftActInfo.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSResGetSpringGiftActInfo.visualize(ref destBuf, indent+1, separator);
		}

		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

	/// <summary>
	/// stCSReqSpringGiftBet keeps the same order: a null member returns the union error, the label
	/// comes next, then the member one level deeper when indent is not negative.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqSpringGiftBet(CSMsgBody obj,ref TdrVisualBuf destBuf,int indent,char separator)
	{
	   TdrError.ErrorType ret= TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqSpringGiftBet == null)
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[" + "stCSReqSpringGiftBet" +"]", true);
		if( ret != 0 ){
			return ret;
		}

		if ( 0 > indent ){
		ret = obj.stCSReqSpringGiftBet.visualize(ref destBuf, indent, separator);
		} else {
		ret = obj.stCSReqSpringGiftBet.visualize(ref destBuf, indent+1, separator);
		}

		// An error from stCSReqSpringGiftBet.visualize is passed back untouched, with the label
		// already in destBuf.
		if( ret != 0 ){
			return ret;
		}

		return ret ;
	}

}
}
