/*
 * Renders members of a CSMsgBody as indented text in a TdrVisualBuf, with one private static
 * helper per member, from stCSResChgRoleName through stCSResCmpTime. Every helper takes the same
 * path. It rejects a null member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before writing anything.
 * It then writes a bracketed label through TdrBufUtil.printVariable at the caller's indent, and
 * hands the same buffer to the member's own visualize method one level deeper. The buffer is the
 * only shared state and is threaded through by ref, so the label and the member's text land in
 * that order. The first error code from either step is returned at once, and TDR_NO_ERROR only
 * when both steps succeed.
 */
namespace net 
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Writes stCSResChgRoleName as a labelled block. obj itself must be non-null, since only
		/// the member is tested and obj is dereferenced straight away.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResChgRoleName(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			// ret starts as success, but every path either returns a constant early or overwrites
			// ret before reading it, so this initial value is never what the method returns.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// The null test comes before any output, so a missing member leaves destBuf as this
			// method found it and the caller sees only the error code.
			if (obj.stCSResChgRoleName == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			// The label is a literal copy of the member name in square brackets. It does not
			// follow a rename of the member and has to be edited by hand.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResChgRoleName]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// A negative indent is forwarded unchanged; otherwise it grows by one. Example: indent
			// 2 prints the label at 2 and the member at 3. Indent -1 stays -1 for both, whereas
			// adding one would give 0 and make nested calls take the non-negative branch.
			if (0 > indent)
				ret = obj.stCSResChgRoleName.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSResChgRoleName.visualize(ref destBuf, indent + 1, separator);
			// A child failure is returned as is. The label written above is not taken back, so
			// destBuf may hold a header with an incomplete body.
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			// Reached only when both writes succeeded, so this constant equals the current value
			// of ret.
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Same three steps for stCSNotifyActorProp: null check, label, nested visualize, with the
		/// first failing step deciding the result.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyActorProp(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyActorProp == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			// destBuf is passed by ref, so whatever printVariable does to it, including replacing
			// it, is seen by the visualize call that follows.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyActorProp]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Only one level is added here. Any deeper nesting inside stCSNotifyActorProp is left
			// to its own visualize, which receives the already raised indent.
			if (0 > indent)
				ret = obj.stCSNotifyActorProp.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSNotifyActorProp.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		private static TdrError.ErrorType visualize_stCSNotifyHeroDie(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL rather than skipping quietly, so a
			// caller asking for stCSNotifyHeroDie with the member unset gets an error, not empty
			// output.
			if (obj.stCSNotifyHeroDie == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyHeroDie]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// With indent 0 the label is printed at 0 and stCSNotifyHeroDie at 1. The test is
			// strictly less than zero, so 0 counts as an ordinary indent.
			if (0 > indent)
				ret = obj.stCSNotifyHeroDie.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSNotifyHeroDie.visualize(ref destBuf, indent + 1, separator);
			// Any code other than TDR_NO_ERROR counts as failure here, not only particular error
			// values.
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		private static TdrError.ErrorType visualize_stCSReqHeroRevive(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqHeroRevive == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			// The indent and separator given to this helper are used unchanged for the label, so
			// the label lines up with whatever the caller prints at the same level.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqHeroRevive]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// The separator is forwarded untouched in both branches; only indent is adjusted.
			if (0 > indent)
				ret = obj.stCSReqHeroRevive.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSReqHeroRevive.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSResHeroRevive. The member is only read and passed to its own visualize,
		/// never assigned.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResHeroRevive(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResHeroRevive == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			// If printVariable fails, the member's visualize is never called, so no partial body
			// follows a failed label.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResHeroRevive]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Example: indent 5 gives label at 5 and stCSResHeroRevive at 6; indent -3 gives -3
			// for both.
			if (0 > indent)
				ret = obj.stCSResHeroRevive.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSResHeroRevive.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		private static TdrError.ErrorType visualize_stCSNotifyHeroRevive(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Checked on every call, since the member may be null on any given instance, and a
			// null stCSNotifyHeroRevive would otherwise throw on its visualize call below.
			if (obj.stCSNotifyHeroRevive == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyHeroRevive]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.stCSNotifyHeroRevive.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSNotifyHeroRevive.visualize(ref destBuf, indent + 1, separator);
			// Propagating here keeps the success return below reachable only after the nested
			// write completed.
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSReqHeroCancelTransform with the same label-then-body order used throughout
		/// these helpers.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqHeroCancelTransform(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqHeroCancelTransform == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqHeroCancelTransform]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Both branches call the same method; they differ only in the indent argument, so
			// output shape, not content, depends on the sign.
			if (0 > indent)
				ret = obj.stCSReqHeroCancelTransform.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSReqHeroCancelTransform.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Member CSShowReviveInfo has no st prefix, and its label below matches that name exactly
		/// as it stands.
		/// </summary>
		private static TdrError.ErrorType visualize_CSShowReviveInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.CSShowReviveInfo == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			// The brackets are part of the literal, so the printed label reads
			// "[CSShowReviveInfo]".
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[CSShowReviveInfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.CSShowReviveInfo.visualize(ref destBuf, indent, separator);
			else
				ret = obj.CSShowReviveInfo.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		private static TdrError.ErrorType visualize_stCSReqDirectLogin(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A null stCSReqDirectLogin yields an error before the label, so a caller cannot tell
			// from destBuf alone that this member was requested.
			if (obj.stCSReqDirectLogin == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDirectLogin]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Indent -1 would give 0 if raised; keeping it at -1 preserves the negative value for
			// every level below stCSReqDirectLogin.
			if (0 > indent)
				ret = obj.stCSReqDirectLogin.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSReqDirectLogin.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		private static TdrError.ErrorType visualize_stCSRspDirectLogin(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Checks stCSRspDirectLogin, the member paired by name with stCSReqDirectLogin above;
			// each is checked and printed only by its own helper.
			if (obj.stCSRspDirectLogin == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspDirectLogin]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.stCSRspDirectLogin.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSRspDirectLogin.visualize(ref destBuf, indent + 1, separator);
			// The nested result is returned unaltered, so the caller receives whatever code
			// stCSRspDirectLogin.visualize produced.
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSReqGetRandomName. Output goes only into destBuf, and the return value is the
		/// sole signal of success.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetRandomName(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetRandomName == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetRandomName]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Raising indent by one is what makes the member's lines appear under the label rather
			// than beside it when indent is non-negative.
			if (0 > indent)
				ret = obj.stCSReqGetRandomName.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSReqGetRandomName.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		private static TdrError.ErrorType visualize_stCSResGetRandomName(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetRandomName == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			// printVariable's result is checked before the body is written, keeping header and
			// body in order and stopping at the first failure.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetRandomName]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.stCSResGetRandomName.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSResGetRandomName.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSNotifyFunctionCtrlInfo in the same way as its siblings: one label, one
		/// nested call, two error checks.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFunctionCtrlInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFunctionCtrlInfo == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFunctionCtrlInfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Indent 1 gives the label at 1 and stCSNotifyFunctionCtrlInfo at 2.
			if (0 > indent)
				ret = obj.stCSNotifyFunctionCtrlInfo.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSNotifyFunctionCtrlInfo.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		private static TdrError.ErrorType visualize_stCSReqChangeMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// obj.stCSReqChangeMap is read twice, here and in the visualize call, with nothing in
			// between that assigns it.
			if (obj.stCSReqChangeMap == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqChangeMap]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.stCSReqChangeMap.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSReqChangeMap.visualize(ref destBuf, indent + 1, separator);
			// Errors from stCSReqChangeMap.visualize stop this helper at once; no further writes
			// follow.
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		private static TdrError.ErrorType visualize_stCSNotifyChangeMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A null stCSNotifyChangeMap is the only input this helper rejects itself; all other
			// failures come from the two calls it makes.
			if (obj.stCSNotifyChangeMap == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyChangeMap]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Indent -2 stays -2 for both the label and stCSNotifyChangeMap; indent 0 gives 0 and
			// 1.
			if (0 > indent)
				ret = obj.stCSNotifyChangeMap.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSNotifyChangeMap.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSReqFinChangeMap; the helper keeps no state between calls, so repeated calls
		/// append a fresh label and body each time.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFinChangeMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqFinChangeMap == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFinChangeMap]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// The body is written after the label in the same buffer, so reordering these calls
			// would print the member before its heading.
			if (0 > indent)
				ret = obj.stCSReqFinChangeMap.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSReqFinChangeMap.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSResFinChangeMap with the usual null check, label and nested write.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResFinChangeMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResFinChangeMap == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFinChangeMap]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.stCSResFinChangeMap.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSResFinChangeMap.visualize(ref destBuf, indent + 1, separator);
			// As elsewhere, a failure here can leave "[stCSResFinChangeMap]" in destBuf with
			// little or no body after it.
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSNotifyHeroEnterMap. Only the member, never obj, is tested for null.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyHeroEnterMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyHeroEnterMap == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyHeroEnterMap]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Example: indent 3 prints label at 3 and stCSNotifyHeroEnterMap at 4.
			if (0 > indent)
				ret = obj.stCSNotifyHeroEnterMap.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSNotifyHeroEnterMap.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSNotifyActorLeaveMap; its label literal below must match the member name to
		/// keep the output readable.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyActorLeaveMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyActorLeaveMap == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyActorLeaveMap]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.stCSNotifyActorLeaveMap.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSNotifyActorLeaveMap.visualize(ref destBuf, indent + 1, separator);
			// Passing the child's code through unchanged means callers can distinguish a
			// null-member error here from errors raised deeper down.
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		private static TdrError.ErrorType visualize_stCSReqMapIcon(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Rejecting a null stCSReqMapIcon up front also keeps the visualize call below from
			// being made on a null reference.
			if (obj.stCSReqMapIcon == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqMapIcon]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Negative indents are never raised, so a call chain started with a negative indent
			// keeps it at every depth.
			if (0 > indent)
				ret = obj.stCSReqMapIcon.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSReqMapIcon.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSNotifyMapIcon in the shared pattern: check, label, nested visualize.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyMapIcon(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyMapIcon == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			// The final argument is the same true value in every helper here, so every label is
			// printed with identical settings.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyMapIcon]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.stCSNotifyMapIcon.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSNotifyMapIcon.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSNotifyAssistEnterMap; like each helper here, it writes at most one label and
		/// one nested body per call.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyAssistEnterMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyAssistEnterMap == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAssistEnterMap]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Indent 4 prints the label at 4 and stCSNotifyAssistEnterMap at 5.
			if (0 > indent)
				ret = obj.stCSNotifyAssistEnterMap.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSNotifyAssistEnterMap.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSNotifyAssistLeaveMap, with the same result codes as the helpers above it.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyAssistLeaveMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyAssistLeaveMap == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyAssistLeaveMap]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.stCSNotifyAssistLeaveMap.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSNotifyAssistLeaveMap.visualize(ref destBuf, indent + 1, separator);
			// Only the nested visualize failure is checked here; the label check above has already
			// returned on its own failure.
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSReqTransfer. No value from obj other than this member is read.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqTransfer(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqTransfer == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			// The label is written before the member's content so the text for stCSReqTransfer
			// starts with its name.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqTransfer]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.stCSReqTransfer.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSReqTransfer.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSResTransfer; a null member gives TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with
		/// nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResTransfer(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResTransfer == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResTransfer]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Indent -1 stays -1 for stCSResTransfer; indent 0 becomes 1 for it.
			if (0 > indent)
				ret = obj.stCSResTransfer.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSResTransfer.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSReqDriverTrans in the same three steps.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqDriverTrans(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqDriverTrans == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDriverTrans]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.stCSReqDriverTrans.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSReqDriverTrans.visualize(ref destBuf, indent + 1, separator);
			// Returning early keeps a failed stCSReqDriverTrans write from being reported as
			// success by the line after.
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSResDriverTrans; the null check, label and nested call run in that order and
		/// stop at the first error.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResDriverTrans(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResDriverTrans == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResDriverTrans]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.stCSResDriverTrans.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSResDriverTrans.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSReqEnterPublicMap; destBuf must be usable by printVariable, since this
		/// helper writes to it without checking it.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqEnterPublicMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqEnterPublicMap == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEnterPublicMap]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Indent 2 prints stCSReqEnterPublicMap at 3, one below its label.
			if (0 > indent)
				ret = obj.stCSReqEnterPublicMap.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSReqEnterPublicMap.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSResChangeMap, a member distinct from stCSReqChangeMap and
		/// stCSNotifyChangeMap, each with its own helper and label.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResChangeMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResChangeMap == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResChangeMap]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// The indent passed on decides only where stCSResChangeMap's lines start; the label's
			// position is fixed by the caller's indent.
			if (0 > indent)
				ret = obj.stCSResChangeMap.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSResChangeMap.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSReqHuiCheng, with the name used as it stands in both the null check and the
		/// label.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqHuiCheng(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqHuiCheng == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqHuiCheng]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.stCSReqHuiCheng.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSReqHuiCheng.visualize(ref destBuf, indent + 1, separator);
			// A failure inside stCSReqHuiCheng.visualize is reported to the caller unchanged.
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSNotifyDumpManEnterMap; success requires both the label and the nested text
		/// to be written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyDumpManEnterMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyDumpManEnterMap == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDumpManEnterMap]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.stCSNotifyDumpManEnterMap.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSNotifyDumpManEnterMap.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSNotifyDumpManLeaveMap, following the same order and error rules as the
		/// enter-map helper above it.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyDumpManLeaveMap(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyDumpManLeaveMap == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDumpManLeaveMap]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.stCSNotifyDumpManLeaveMap.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSNotifyDumpManLeaveMap.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSReqHeroMove; a null member stops the helper before any text is added.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqHeroMove(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqHeroMove == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqHeroMove]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Indent 0 prints the label at 0 and stCSReqHeroMove at 1.
			if (0 > indent)
				ret = obj.stCSReqHeroMove.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSReqHeroMove.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSNotifyHeroMove with the shared check, label and nested write.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyHeroMove(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyHeroMove == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyHeroMove]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			if (0 > indent)
				ret = obj.stCSNotifyHeroMove.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSNotifyHeroMove.visualize(ref destBuf, indent + 1, separator);
			// Stops on the first non-success code from stCSNotifyHeroMove.visualize.
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSReqCmpTime; its result depends only on the member, destBuf, indent and
		/// separator.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCmpTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqCmpTime == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCmpTime]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// A negative indent is passed to stCSReqCmpTime unchanged, so it is never raised.
			if (0 > indent)
				ret = obj.stCSReqCmpTime.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSReqCmpTime.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}

		/// <summary>
		/// Handles stCSResCmpTime, the last member rendered by this group of helpers.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResCmpTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
		{
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResCmpTime == null)
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCmpTime]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Indent 1 gives label at 1 and stCSResCmpTime at 2; indent -1 gives -1 for both.
			if (0 > indent)
				ret = obj.stCSResCmpTime.visualize(ref destBuf, indent, separator);
			else
				ret = obj.stCSResCmpTime.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;
			// Success is returned only after the label and stCSResCmpTime's body were both written
			// without error.
			return (TdrError.ErrorType.TDR_NO_ERROR);
		}
	}
}
