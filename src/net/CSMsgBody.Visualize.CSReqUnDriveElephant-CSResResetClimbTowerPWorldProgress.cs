/*
 * Writes a readable text dump of one chosen member of a CSMsgBody into a TdrVisualBuf, with one
 * private static helper per member, each named after the member it prints. Each helper follows the
 * same path: it refuses a null member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, prints the
 * member's bracketed name through TdrBufUtil.printVariable at the given indent, then hands the
 * same buffer to the member's own visualize method one level deeper. The buffer is passed by ref
 * through both calls, so the label and then the member's content go into it in that order. The
 * first non-success code stops the helper and is returned unchanged. A negative indent is passed
 * down as it is rather than increased.
 */
namespace net
{
public partial class CSMsgBody{
	/// <summary>
	/// Prints stCSReqUnDriveElephant as a labeled block. Returns TDR_NO_ERROR only when both the
	/// label and the member's own visualize call succeed; otherwise it returns the first failing
	/// code.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqUnDriveElephant(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        // Starts at success, and each later call overwrites it, so the value returned always comes
        // from the last call that ran.
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		// The null test comes before any printing. A missing member therefore leaves the buffer
		// untouched, and the caller gets TDR_ERR_UNION_SELECTE_FIELD_IS_NULL instead of a
		// half-written entry.
		if (obj.stCSReqUnDriveElephant == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        // The label is a fixed string that matches the member name. It is not built from the
        // field, so renaming the member leaves this text as it is unless it is edited too.
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUnDriveElephant]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        // A negative indent is forwarded unchanged so that it stays negative for the nested call;
        // adding one to -1 would give 0 and move the member onto the non-negative path. With
        // indent 2, the member is visualized at 3, one level under its label.
        if (0 > indent) {
			errcode = obj.stCSReqUnDriveElephant.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSReqUnDriveElephant.visualize(ref destBuf, indent + 1, separator);
        }

        // The member's result is returned either way, so a failure inside the nested visualize
        // reaches the caller as its own code.
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Same sequence for stCSResUnDriveElephant: null check, label, then the member's visualize on
    /// the same buffer.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResUnDriveElephant(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResUnDriveElephant == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        // Passing destBuf by ref to printVariable lets any change it makes to the buffer variable
        // carry over to the visualize call below and back to the caller.
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResUnDriveElephant]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSResUnDriveElephant.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSResUnDriveElephant.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Dumps stCSNotifyElephantDriveInfo. The label is written before the member's fields, so a
    /// reader of the buffer sees the bracketed name first and the indented content after it.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyElephantDriveInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyElephantDriveInfo == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        // If this label cannot be written, the helper stops here and the member's own visualize is
        // never called, so the buffer never gets this member's fields without their heading.
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyElephantDriveInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSNotifyElephantDriveInfo.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSNotifyElephantDriveInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Handles stCSReqApplyElephant with the shared pattern. The obj parameter is the whole message
    /// body, and only this one member of it is read.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqApplyElephant(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqApplyElephant == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqApplyElephant]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        // Example: indent -1 is passed as -1, while indent 0 becomes 1.
        if (0 > indent) {
			errcode = obj.stCSReqApplyElephant.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSReqApplyElephant.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Visualizes stCSResApplyElephant. The helper is static and takes the body as a parameter, so
    /// all helpers here share one signature and read no state beyond obj and their arguments.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResApplyElephant(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		// Only this member is checked; other members of obj may be null or set without changing
		// this result.
		if (obj.stCSResApplyElephant == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResApplyElephant]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSResApplyElephant.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSResApplyElephant.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Prints stCSReqGetBetElephantInfo under its label, then its content one indent level deeper
    /// when the indent is zero or more.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqGetBetElephantInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGetBetElephantInfo == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetBetElephantInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSReqGetBetElephantInfo.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSReqGetBetElephantInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Writes stCSResGetBetElephantInfo under its label. As with the others, nothing reaches the
    /// buffer when the member is null.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResGetBetElephantInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResGetBetElephantInfo == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetBetElephantInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        // The sign test is 0 > indent, so zero counts as non-negative and is raised to 1 for the
        // nested call.
        if (0 > indent) {
			errcode = obj.stCSResGetBetElephantInfo.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSResGetBetElephantInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Dumps stCSReqBetElephant. The returned code is the helper's only failure signal, since it
    /// has no throw statement of its own.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqBetElephant(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqBetElephant == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBetElephant]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSReqBetElephant.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSReqBetElephant.visualize(ref destBuf, indent + 1, separator);
        }

        // If the label printed but the nested visualize failed, the label stays in the buffer,
        // because nothing here removes text already written.
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Prints stCSResBetElephant. Callers should compare the result with TDR_NO_ERROR, because a
    /// null member and a buffer failure both come back as ordinary return values.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResBetElephant(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResBetElephant == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBetElephant]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSResBetElephant.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSResBetElephant.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Emits the label [stCSReqGetEggAwardInfo] and then the member, one indent level deeper when
    /// the indent is zero or more.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqGetEggAwardInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGetEggAwardInfo == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetEggAwardInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        // Indent 4 gives the member 5; indent -3 stays -3.
        if (0 > indent) {
			errcode = obj.stCSReqGetEggAwardInfo.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSReqGetEggAwardInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Prints stCSRspGetEggAwardInfo. This member and its label use Rsp where several neighbouring
    /// members use Res, and the string must keep matching the field's actual name.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSRspGetEggAwardInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSRspGetEggAwardInfo == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetEggAwardInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSRspGetEggAwardInfo.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSRspGetEggAwardInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Visualizes stCSReqOpenEgg with the shared sequence. The separator character is passed
    /// unchanged to both printVariable and the nested visualize, so the label and the member's
    /// fields get the same separator.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqOpenEgg(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqOpenEgg == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOpenEgg]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSReqOpenEgg.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSReqOpenEgg.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Dumps stCSRspOpenEgg with the same null check, label and nested call as the Req counterpart
    /// above.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSRspOpenEgg(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSRspOpenEgg == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspOpenEgg]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        // Only one of these two calls runs; they differ solely in the indent passed down.
        if (0 > indent) {
			errcode = obj.stCSRspOpenEgg.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSRspOpenEgg.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Writes stCSReqOpenPWorld. On success the buffer gains the bracketed name followed by
    /// whatever the member's visualize produces.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqOpenPWorld(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqOpenPWorld == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOpenPWorld]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSReqOpenPWorld.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSReqOpenPWorld.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Prints stCSResOpenPWorld under its own label at the caller's indent.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResOpenPWorld(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResOpenPWorld == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        // printVariable receives the caller's indent unchanged, so the label sits at the level the
        // caller asked for while the content goes one deeper.
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResOpenPWorld]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSResOpenPWorld.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSResOpenPWorld.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Dumps stCSNotifyPWorldOpen. Returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL when the member is
    /// unset, before any text is written.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyPWorldOpen(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyPWorldOpen == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPWorldOpen]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSNotifyPWorldOpen.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSNotifyPWorldOpen.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Visualizes stCSReqEnterPWorld. The helper itself writes only the label and leaves everything
    /// inside the member to the member's visualize.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqEnterPWorld(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqEnterPWorld == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEnterPWorld]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSReqEnterPWorld.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSReqEnterPWorld.visualize(ref destBuf, indent + 1, separator);
        }

        // A non-success code from the member ends the helper with that same code.
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Prints stCSReqLeavePWorld with the common null check, label and nested call.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqLeavePWorld(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqLeavePWorld == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqLeavePWorld]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        // A negative value is forwarded as it is, so the member receives the same negative indent
        // the caller passed here.
        if (0 > indent) {
			errcode = obj.stCSReqLeavePWorld.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSReqLeavePWorld.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Writes stCSNotifyPWorldLeftSec under its label. The helper assigns nothing in obj; it only
    /// reads the member and passes it the buffer.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyPWorldLeftSec(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyPWorldLeftSec == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPWorldLeftSec]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSNotifyPWorldLeftSec.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSNotifyPWorldLeftSec.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Dumps stCSReqSaodangPWorldLevel. A null member yields the union-selection error and adds
    /// nothing to the buffer.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqSaodangPWorldLevel(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqSaodangPWorldLevel == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSaodangPWorldLevel]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        // Indent 0 is non-negative, so the member is visualized at indent 1.
        if (0 > indent) {
			errcode = obj.stCSReqSaodangPWorldLevel.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSReqSaodangPWorldLevel.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Prints stCSResSaodangPWorldLevel in the same two steps, label first and member second,
    /// stopping at the first failure.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResSaodangPWorldLevel(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResSaodangPWorldLevel == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSaodangPWorldLevel]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSResSaodangPWorldLevel.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSResSaodangPWorldLevel.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Visualizes stCSNotifyPWorldConversationTrrigerID. The label string repeats the member name
    /// letter for letter, spelling included.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyPWorldConversationTrrigerID(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyPWorldConversationTrrigerID == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        // Renaming this field means editing this label as well, since nothing ties the two
        // together.
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPWorldConversationTrrigerID]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSNotifyPWorldConversationTrrigerID.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSNotifyPWorldConversationTrrigerID.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Dumps stCSNotifyPWorldEventInfo. The only failure the helper creates itself is the
    /// null-member code; all others come from printVariable or the nested visualize.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyPWorldEventInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyPWorldEventInfo == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPWorldEventInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSNotifyPWorldEventInfo.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSNotifyPWorldEventInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Prints stCSNotifyPWorldIndicatePos with its label at the caller's indent.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyPWorldIndicatePos(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyPWorldIndicatePos == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPWorldIndicatePos]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        // With indent 1 the member prints at 2; with indent -1 it prints at -1.
        if (0 > indent) {
			errcode = obj.stCSNotifyPWorldIndicatePos.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSNotifyPWorldIndicatePos.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Writes stCSNotifyPWorldStatisticsInfo, passing destBuf by ref first to printVariable and
    /// then to the member's visualize.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyPWorldStatisticsInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyPWorldStatisticsInfo == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPWorldStatisticsInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSNotifyPWorldStatisticsInfo.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSNotifyPWorldStatisticsInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Visualizes stCSReqChooseFamousPWorld with the shared guard, label and nested call.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqChooseFamousPWorld(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqChooseFamousPWorld == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        // A failing label write returns here with printVariable's code and leaves the member
        // unvisited.
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqChooseFamousPWorld]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSReqChooseFamousPWorld.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSReqChooseFamousPWorld.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Dumps stCSResChooseFamousPWorld. The caller must pass a body whose member is set, or it gets
    /// the null-member error back.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResChooseFamousPWorld(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResChooseFamousPWorld == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResChooseFamousPWorld]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSResChooseFamousPWorld.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSResChooseFamousPWorld.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Prints stCSNotifyPWorldPowerInfo. As in the other helpers, the result is the first
    /// non-success code or TDR_NO_ERROR.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyPWorldPowerInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyPWorldPowerInfo == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPWorldPowerInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        // The branch depends only on the sign of indent, never on the member's content.
        if (0 > indent) {
			errcode = obj.stCSNotifyPWorldPowerInfo.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSNotifyPWorldPowerInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Writes stCSReqStoryPWorldInfo under its label, using the same steps and failure order as its
    /// neighbours.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqStoryPWorldInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqStoryPWorldInfo == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqStoryPWorldInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSReqStoryPWorldInfo.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSReqStoryPWorldInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Visualizes stCSResStoryPWorldINfo. The capital N in the member name is also in the label, so
    /// the dump shows the field's exact spelling.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResStoryPWorldINfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResStoryPWorldINfo == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResStoryPWorldINfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSResStoryPWorldINfo.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSResStoryPWorldINfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Dumps stCSReqPWorldCntInfo, returning the null-member error before writing anything if the
    /// field is unset.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqPWorldCntInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqPWorldCntInfo == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqPWorldCntInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSReqPWorldCntInfo.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSReqPWorldCntInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Prints stCSNotifyPWorldCntInfo. Its label and that of the request counterpart above differ
    /// only in the Req or Notify part of the name.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSNotifyPWorldCntInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyPWorldCntInfo == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPWorldCntInfo]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSNotifyPWorldCntInfo.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSNotifyPWorldCntInfo.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Visualizes stCSReqResetClimbTowerPWorldProgress with the same sequence of null check, label
    /// and nested call.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSReqResetClimbTowerPWorldProgress(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqResetClimbTowerPWorldProgress == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqResetClimbTowerPWorldProgress]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSReqResetClimbTowerPWorldProgress.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSReqResetClimbTowerPWorldProgress.visualize(ref destBuf, indent + 1, separator);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
    /// <summary>
    /// Prints stCSResResetClimbTowerPWorldProgress. Like every helper here, it leaves the indent
    /// unchanged for the label and raises it by one for the member only when the indent is not
    /// negative.
    /// </summary>
    private static TdrError.ErrorType visualize_stCSResResetClimbTowerPWorldProgress(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
    {
        var errcode = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResResetClimbTowerPWorldProgress == null)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        errcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResResetClimbTowerPWorldProgress]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) 	
        {
            return errcode;
        }

        if (0 > indent) {
			errcode = obj.stCSResResetClimbTowerPWorldProgress.visualize(ref destBuf, indent, separator);
        } else {
			errcode = obj.stCSResResetClimbTowerPWorldProgress.visualize(ref destBuf, indent + 1, separator);
        }

        // The member's code, success or failure, is what the caller receives.
        if (TdrError.ErrorType.TDR_NO_ERROR != errcode) {
            return errcode;
        }
        return errcode;
    }
}
}
