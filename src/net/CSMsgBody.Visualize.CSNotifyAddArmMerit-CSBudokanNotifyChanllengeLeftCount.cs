/*
 * Writes a readable, indented text dump of one member of the CSMsgBody union into a TdrVisualBuf,
 * with one private static helper per member, each following the same steps. A helper first checks
 * its member and returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL without writing anything if that
 * member is null. Otherwise it prints a bracketed label line through TdrBufUtil.printVariable and
 * passes the same buffer to the member's own visualize method, one indent level deeper unless the
 * indent is negative. The first code other than TDR_NO_ERROR stops the helper and is returned, and
 * a label already written before a failing nested call is not undone here. The helpers share no
 * state; the only thing passing between their steps is the buffer, which is passed by ref.
 */
using UnityEngine;

namespace net
{
	public partial class CSMsgBody
	{	
		/// <summary>
		/// Dumps stCSNotifyAddArmMerit as a label line at the caller's indent, followed by the
		/// member's own fields at the next level. It returns TDR_NO_ERROR only when the member is
		/// set and both writes succeed.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyAddArmMerit(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    // Starts as success and is overwritten by each write, so the value returned is the result of
    // the last write that ran.
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    // The null check comes before any write, so an absent member adds nothing to the buffer. It
    // also means visualize is never called on a null reference, which would throw
    // NullReferenceException instead of yielding an error code.
    if(null == obj.stCSNotifyAddArmMerit) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    // The label is a fixed literal, not taken from the field, so renaming the member leaves the
    // printed text unchanged unless this string is edited too.
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAddArmMerit]", true);
    // A failed label write returns at once, so the member's content is never written without its
    // label above it.
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    // A negative indent is forwarded unchanged and any other value grows by one. Indent 0 gives
    // the nested call 1 and indent 2 gives 3, while indent -1 stays -1 rather than becoming 0 and
    // losing its sign.
    if (0 > indent) {
        iRet = obj.stCSNotifyAddArmMerit.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSNotifyAddArmMerit.visualize(ref destBuf, indent + 1, separator);
    }
    // The nested call's code is what the caller receives, whether it reports success or failure;
    // the label already written is not removed on failure.
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes the stCSReqAutoAddAttr member in the same two steps. The separator character goes
		/// unchanged to both printVariable and the nested visualize, so the whole block uses one
		/// separator.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqAutoAddAttr(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    // Returning the union null-field code here lets the caller tell an unset member apart from a
    // failed write to the buffer.
    if(null == obj.stCSReqAutoAddAttr) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAutoAddAttr]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSReqAutoAddAttr.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSReqAutoAddAttr.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSReqAutoAddAttrInfo. A null member yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL
		/// with nothing written; otherwise it writes a label line, then the member's content one
		/// level in, stopping at the first failing write.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqAutoAddAttrInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSReqAutoAddAttrInfo) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAutoAddAttrInfo]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    // With indent 1, the label is printed at level 1 and the member's fields at level 2.
    if (0 > indent) {
        iRet = obj.stCSReqAutoAddAttrInfo.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSReqAutoAddAttrInfo.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSRspAutoAddAttrInfo. destBuf is passed by ref through both calls, so the
		/// nested visualize writes to whatever buffer the label write left in the caller's
		/// variable.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspAutoAddAttrInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSRspAutoAddAttrInfo) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspAutoAddAttrInfo]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSRspAutoAddAttrInfo.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSRspAutoAddAttrInfo.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSNotifyAddNanmanArmMerit under its bracketed label; the nested visualize runs
		/// only after the label write reports TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyAddNanmanArmMerit(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSNotifyAddNanmanArmMerit) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAddNanmanArmMerit]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    // A negative indent is passed through as is; for example, -1 reaches the nested call as -1,
    // not 0.
    if (0 > indent) {
        iRet = obj.stCSNotifyAddNanmanArmMerit.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSNotifyAddNanmanArmMerit.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSNotifyNewMail. The result is TDR_NO_ERROR only if three things hold, checked
		/// in this order: the member is set, the label write succeeds, and the member's own
		/// visualize succeeds.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyNewMail(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSNotifyNewMail) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyNewMail]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSNotifyNewMail.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSNotifyNewMail.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSReqGetMailList with the label at indent and its content at indent + 1, for
		/// any indent of zero or more.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetMailList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSReqGetMailList) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetMailList]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSReqGetMailList.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSReqGetMailList.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSResGetMailList. Any error code from printVariable or from the member's
		/// visualize is returned unchanged, not mapped to another value.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetMailList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSResGetMailList) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetMailList]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSResGetMailList.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSResGetMailList.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSReqGetNewMail. This helper assigns nothing on obj; apart from the return
		/// code, its only output goes through destBuf.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetNewMail(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSReqGetNewMail) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetNewMail]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSReqGetNewMail.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSReqGetNewMail.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSResGetNewMail. obj itself is dereferenced before any check on it, so callers
		/// must pass a non-null message.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetNewMail(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSResGetNewMail) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetNewMail]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSResGetNewMail.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSResGetNewMail.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSReqDelMail as a label line followed by the member's content. It returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written when the member is null.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqDelMail(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSReqDelMail) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDelMail]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSReqDelMail.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSReqDelMail.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSResDelMail. The indent rule maps 0 to 1 and 3 to 4 for the nested call, while
		/// any negative value goes through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResDelMail(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSResDelMail) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResDelMail]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSResDelMail.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSResDelMail.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSReqDelMailList and hands back the nested call's code whether it reports
		/// success or failure.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqDelMailList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSReqDelMailList) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDelMailList]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSReqDelMailList.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSReqDelMailList.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSResDelMailList. A failed label write returns before the member is visited, so
		/// the buffer then holds at most whatever that failed write left.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResDelMailList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSResDelMailList) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResDelMailList]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSResDelMailList.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSResDelMailList.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSReqGetAppendix. The true argument is the same in the label call of every
		/// helper here, so all label lines are formatted alike.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetAppendix(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSReqGetAppendix) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetAppendix]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSReqGetAppendix.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSReqGetAppendix.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSResGetAppendix in three steps: member null check, label line, then the
		/// member's own visualize, one level deeper for any non-negative indent.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetAppendix(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSResGetAppendix) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetAppendix]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSResGetAppendix.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSResGetAppendix.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSReqGetAppendixList. The first failing step decides the return code, and later
		/// steps are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetAppendixList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSReqGetAppendixList) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetAppendixList]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSReqGetAppendixList.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSReqGetAppendixList.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSResGetAppendixList. With indent 0, the label goes at level 0 and the member's
		/// fields at level 1.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetAppendixList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSResGetAppendixList) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetAppendixList]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSResGetAppendixList.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSResGetAppendixList.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSNotifyDelOldMail. The null check must stay ahead of printVariable so that no
		/// label is printed for a member that is not set.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyDelOldMail(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSNotifyDelOldMail) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDelOldMail]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSNotifyDelOldMail.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSNotifyDelOldMail.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSReqReadMail. The label and content go into the one destBuf shared with the
		/// caller, so this block follows whatever the caller wrote before it.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqReadMail(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSReqReadMail) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqReadMail]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSReqReadMail.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSReqReadMail.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSResReadMail. The member's own visualize decides how its fields are laid out;
		/// this helper adds only the label and the indent step.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResReadMail(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSResReadMail) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResReadMail]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSResReadMail.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSResReadMail.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSNotifyMailNum. It returns whichever failure comes first (the null-field code,
		/// the label write's code or the nested call's code), and TDR_NO_ERROR otherwise.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyMailNum(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSNotifyMailNum) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyMailNum]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSNotifyMailNum.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSNotifyMailNum.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSReqGetRankDesc. A negative indent keeps the nested call at the same negative
		/// value, so indent -2 stays -2.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetRankDesc(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSReqGetRankDesc) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetRankDesc]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSReqGetRankDesc.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSReqGetRankDesc.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSResGetRankDesc with the same null check, label and indent step as every other
		/// helper in this partial class.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetRankDesc(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSResGetRankDesc) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetRankDesc]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSResGetRankDesc.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSResGetRankDesc.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSReqGetRankData; the member's content follows the label only after the label
		/// write succeeds.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetRankData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSReqGetRankData) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetRankData]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSReqGetRankData.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSReqGetRankData.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSResGetRankData. An unset member ends the helper at once with
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, before the buffer is touched.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetRankData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSResGetRankData) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetRankData]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSResGetRankData.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSResGetRankData.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSReqGetSelfRank. Indent 5 puts the label at level 5 and the member's fields at
		/// level 6.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetSelfRank(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSReqGetSelfRank) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetSelfRank]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSReqGetSelfRank.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSReqGetSelfRank.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSResGetSelfRank. The separator passed in is reused for the nested call, so the
		/// label and the fields share it.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetSelfRank(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSResGetSelfRank) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetSelfRank]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSResGetSelfRank.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSResGetSelfRank.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSReqGetSelfRankData, forwarding the member's visualize result as the helper's
		/// own result.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetSelfRankData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSReqGetSelfRankData) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetSelfRankData]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSReqGetSelfRankData.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSReqGetSelfRankData.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSResGetSelfRankData. If the label cannot be written, the member's visualize is
		/// never called.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetSelfRankData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSResGetSelfRankData) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetSelfRankData]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSResGetSelfRankData.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSResGetSelfRankData.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSBudokanReqRefreshMatchTarget under a label spelled exactly as the member
		/// name.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSBudokanReqRefreshMatchTarget(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSBudokanReqRefreshMatchTarget) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSBudokanReqRefreshMatchTarget]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSBudokanReqRefreshMatchTarget.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSBudokanReqRefreshMatchTarget.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSBudokanNotifyMatchTargetInfo. It can return something other than TDR_NO_ERROR
		/// in three ways: a null member, a failed label write or a failed nested call.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSBudokanNotifyMatchTargetInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSBudokanNotifyMatchTargetInfo) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSBudokanNotifyMatchTargetInfo]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSBudokanNotifyMatchTargetInfo.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSBudokanNotifyMatchTargetInfo.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSBudokanReqChallegeTarget. The label literal and the member name share the
		/// same spelling, so a text search on either finds both.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSBudokanReqChallegeTarget(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSBudokanReqChallegeTarget) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSBudokanReqChallegeTarget]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSBudokanReqChallegeTarget.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSBudokanReqChallegeTarget.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSBudokanReqBuyChallengeCount. For any indent of 0 or more, the nested block
		/// sits one level below its label.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSBudokanReqBuyChallengeCount(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSBudokanReqBuyChallengeCount) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSBudokanReqBuyChallengeCount]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    if (0 > indent) {
        iRet = obj.stCSBudokanReqBuyChallengeCount.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSBudokanReqBuyChallengeCount.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}


		/// <summary>
		/// Writes stCSBudokanNotifyChanllengeLeftCount, the last helper in this file, with the same
		/// null check, label line and indent step as the rest.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSBudokanNotifyChanllengeLeftCount(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(null == obj.stCSBudokanNotifyChanllengeLeftCount) {
        return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSBudokanNotifyChanllengeLeftCount]", true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    // As in the other helpers, -1 stays -1 and 0 becomes 1 for the nested call.
    if (0 > indent) {
        iRet = obj.stCSBudokanNotifyChanllengeLeftCount.visualize(ref destBuf, indent, separator);
    } else {
        iRet = obj.stCSBudokanNotifyChanllengeLeftCount.visualize(ref destBuf, indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    return iRet;
}
	}
}
