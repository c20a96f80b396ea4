
/*
 * Renders a set of CSMsgBody members as indented text into a TdrVisualBuf, with one static helper
 * for each member. Each helper takes the message object as a parameter. If its member is null, it
 * returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. Otherwise it writes a bracketed label through
 * TdrBufUtil.printVariable and then calls the member's own visualize method with the same buffer.
 * The buffer is passed by ref to both calls, so the label and the member's fields go into one
 * output, label first. A nonzero code from either call ends the helper at once and is returned
 * unchanged.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Writes the stCSNotifyAnswerEnd member as a labelled block: first the label at the
		/// caller's indent, then the member's own fields nested under it in destBuf.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNotifyAnswerEnd(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			// This is only a start value: the code below overwrites it or returns before it is
			// read.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A null member has nothing to render, so the helper returns the dedicated error code
			// before touching destBuf and leaves the buffer as the caller passed it.
			if (obj.stCSNotifyAnswerEnd == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// The label is the member name in square brackets, printed at the caller's indent so
			// the fields written next can sit one level deeper.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyAnswerEnd]", true);
			// The error enum is compared through its int value, and any nonzero code stops the
			// helper before the child is written.
			if((int)ret != 0) {
				return ret;
			}
			
			
			// Worked case: indent 2 prints the label at 2 and passes 3 to the child. Indent -1 is
			// passed as -1, because adding one would turn it into 0, a non-negative level.
			if(0 > indent) {
				ret = obj.stCSNotifyAnswerEnd.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSNotifyAnswerEnd.visualize(ref destBuf, indent + 1,separator);
			}
			// Both outcomes of this check return the child's code, so the caller gets exactly what
			// the member's visualize reported.
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Follows the same three steps for stCSReqJoinAnswer: null check, bracketed label, then
		/// the member's fields one level deeper when indent is non-negative.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqJoinAnswer(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The check comes before printing, so a missing member leaves no label in destBuf
			// without a body under it.
			if (obj.stCSReqJoinAnswer == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSReqJoinAnswer]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			// A negative indent is forwarded untouched, so the value stays negative instead of
			// counting up toward zero.
			if(0 > indent) {
				ret = obj.stCSReqJoinAnswer.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSReqJoinAnswer.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSReqExitAnswer. The result is the first nonzero code from printVariable or
		/// from the member's visualize; otherwise it is whatever the member's visualize returned.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqExitAnswer(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqExitAnswer == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// destBuf goes by ref into both calls, so whatever the label call does to it is what
			// the member's visualize receives.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSReqExitAnswer]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSReqExitAnswer.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSReqExitAnswer.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSNotifyAnswerInfo under its bracketed label, using the same null, label and
		/// indent rules as the other helpers.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNotifyAnswerInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL is the only code this helper produces itself.
			// Every other failure comes from the two calls below.
			if (obj.stCSNotifyAnswerInfo == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyAnswerInfo]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSNotifyAnswerInfo.visualize(ref destBuf, indent,separator);
			}
			else {
				// For indent 0 the member is rendered at 1, one step under its label.
				ret = obj.stCSNotifyAnswerInfo.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSNotifyMMQuestionInfo. The order of steps matters: if the label and the
		/// visualize call were swapped, the fields would come before the name that introduces them.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNotifyMMQuestionInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyMMQuestionInfo == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// Every helper here passes true as the last argument in the same way, so all labels
			// are printed alike.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyMMQuestionInfo]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSNotifyMMQuestionInfo.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSNotifyMMQuestionInfo.visualize(ref destBuf, indent + 1,separator);
			}
			// This helper does no cleanup on failure, so text already written stays in destBuf.
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSReqUpdateDengMiInfo as a bracketed label followed by the member's own
		/// visualize output.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqUpdateDengMiInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Returns early on null. Without this check, the calls to the member's visualize below
			// would run on a null reference.
			if (obj.stCSReqUpdateDengMiInfo == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSReqUpdateDengMiInfo]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			// The branch only changes the indent passed down: non-negative values grow by one,
			// negative values pass through as they are.
			if(0 > indent) {
				ret = obj.stCSReqUpdateDengMiInfo.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSReqUpdateDengMiInfo.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSNotifyDengMiInfo. A label failure returns that code, and the member's
		/// visualize is then never called.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNotifyDengMiInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyDengMiInfo == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// The bracketed name lets a reader of the output tell which member the following
			// fields belong to.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyDengMiInfo]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSNotifyDengMiInfo.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSNotifyDengMiInfo.visualize(ref destBuf, indent + 1,separator);
			}
			// When this point is reached, the label has already been written, so a failure here
			// leaves a label with a partial body.
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSNotifyDengMiEnd under the label "[stCSNotifyDengMiEnd]", with the same early
		/// exits as its neighbours.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNotifyDengMiEnd(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The null case is reported as an error rather than skipped, so the caller cannot
			// mistake it for an empty success.
			if (obj.stCSNotifyDengMiEnd == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyDengMiEnd]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			// Example: with indent 4 the label sits at 4 and the member's fields at 5. With indent
			// -3 both use -3.
			if(0 > indent) {
				ret = obj.stCSNotifyDengMiEnd.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSNotifyDengMiEnd.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSReqDengMiTimeState. The indent and separator are the only settings it passes
		/// on, and the separator goes unchanged to both calls.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqDengMiTimeState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqDengMiTimeState == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// Printed at the unmodified indent; only the nested call gets the incremented value.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSReqDengMiTimeState]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			// The comparison 0 > indent sends zero to the else branch, so a top-level call at 0
			// still nests its fields at 1.
			if(0 > indent) {
				ret = obj.stCSReqDengMiTimeState.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSReqDengMiTimeState.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSResDengMiTimeState in the same label-then-body order used by every helper
		/// here.
		/// </summary>
		static TdrError.ErrorType visualize_stCSResDengMiTimeState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The check reads only the reference; it does not look inside the member's contents.
			if (obj.stCSResDengMiTimeState == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSResDengMiTimeState]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			// Keeping a negative indent unchanged means repeated nesting never carries it across
			// zero.
			if(0 > indent) {
				ret = obj.stCSResDengMiTimeState.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSResDengMiTimeState.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSReqCurrentLevelSealInfo. A zero result means both the label and the member's
		/// visualize succeeded.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqCurrentLevelSealInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqCurrentLevelSealInfo == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// A failure in this call is returned as is, and nothing further is written for this
			// member.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSReqCurrentLevelSealInfo]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSReqCurrentLevelSealInfo.visualize(ref destBuf, indent,separator);
			}
			else {
				// Adding one here is the only place this helper deepens the nesting. The member's
				// visualize handles any deeper levels itself.
				ret = obj.stCSReqCurrentLevelSealInfo.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSNotifyCurrentLevelSealInfo with the shared sequence: null guard, label, then
		/// the member's visualize.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNotifyCurrentLevelSealInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Returns before destBuf is used, so a null member costs no output.
			if (obj.stCSNotifyCurrentLevelSealInfo == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyCurrentLevelSealInfo]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSNotifyCurrentLevelSealInfo.visualize(ref destBuf, indent,separator);
			}
			else {
				// Indent 1 becomes 2 for the nested fields, keeping them one step to the right of
				// "[stCSNotifyCurrentLevelSealInfo]".
				ret = obj.stCSNotifyCurrentLevelSealInfo.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSNotifyFirstLevelSealBatton. The label text is the member name exactly as it
		/// is spelled in the code.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNotifyFirstLevelSealBatton(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyFirstLevelSealBatton == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// The label string must match the member rendered below, or the output would name the
			// wrong field.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyFirstLevelSealBatton]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSNotifyFirstLevelSealBatton.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSNotifyFirstLevelSealBatton.visualize(ref destBuf, indent + 1,separator);
			}
			// Either way ret now holds the member's result, so the early return and the final
			// return give the same value.
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSNotifyNotAddExpByLevelSeal under its bracketed label, nesting the member one
		/// level down for non-negative indents.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNotifyNotAddExpByLevelSeal(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A missing member is treated as an error, not as an empty block.
			if (obj.stCSNotifyNotAddExpByLevelSeal == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyNotAddExpByLevelSeal]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			// The negative branch passes indent unchanged, so -1 stays -1 for the nested fields.
			if(0 > indent) {
				ret = obj.stCSNotifyNotAddExpByLevelSeal.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSNotifyNotAddExpByLevelSeal.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSNotifyAnnounceSealBreakBatton, stopping at the first nonzero code from
		/// either step.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNotifyAnnounceSealBreakBatton(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyAnnounceSealBreakBatton == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// The header comes first so the member's fields follow it in the buffer.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyAnnounceSealBreakBatton]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSNotifyAnnounceSealBreakBatton.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSNotifyAnnounceSealBreakBatton.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSReqTianmingInfo. The member's own visualize decides how its fields look;
		/// this helper only adds the label and the indent step.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqTianmingInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// If the reference is null, the helper returns here, so the member's visualize is
			// never called on null.
			if (obj.stCSReqTianmingInfo == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSReqTianmingInfo]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			// A caller that passes a negative indent gets the same negative value at every nested
			// level.
			if(0 > indent) {
				ret = obj.stCSReqTianmingInfo.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSReqTianmingInfo.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSResTianmingInfo through the shared null check, label and nested-visualize
		/// sequence.
		/// </summary>
		static TdrError.ErrorType visualize_stCSResTianmingInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResTianmingInfo == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// A nonzero code from the label call is returned immediately, so an error here means
			// the member itself was never rendered.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSResTianmingInfo]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSResTianmingInfo.visualize(ref destBuf, indent,separator);
			}
			else {
				// Indent 3 here becomes 4 for the member, so its fields line up under the label
				// printed at 3.
				ret = obj.stCSResTianmingInfo.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSReqUpgadeTianming. The member name is used as it stands, both for the null
		/// check and in the label text.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqUpgadeTianming(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqUpgadeTianming == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// The label must succeed before any member fields are written.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSReqUpgadeTianming]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSReqUpgadeTianming.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSReqUpgadeTianming.visualize(ref destBuf, indent + 1,separator);
			}
			// Returns the member's failure code unchanged so the caller can tell which error
			// occurred.
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSResUpgadeTianming and returns the member's visualize result when the label
		/// succeeds.
		/// </summary>
		static TdrError.ErrorType visualize_stCSResUpgadeTianming(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Same null rule as every helper here: no label is printed and the union-field error
			// code is returned.
			if (obj.stCSResUpgadeTianming == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSResUpgadeTianming]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSResUpgadeTianming.visualize(ref destBuf, indent,separator);
			}
			else {
				// Non-negative indents grow by one step under the label; the negative branch above
				// keeps the caller's value.
				ret = obj.stCSResUpgadeTianming.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSNotifyAddTianmingExp in label-then-fields order with early exit on errors.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNotifyAddTianmingExp(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyAddTianmingExp == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// The printVariable result is kept in ret so the same variable can carry either call's
			// code to the return.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyAddTianmingExp]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			// Zero is not negative, so indent 0 goes to the else branch and the member is rendered
			// at 1.
			if(0 > indent) {
				ret = obj.stCSNotifyAddTianmingExp.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSNotifyAddTianmingExp.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSNotifyStatuaryRoleDataInfo. The helper reads the member only to check it for
		/// null and to call its visualize.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNotifyStatuaryRoleDataInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyStatuaryRoleDataInfo == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// The label uses the member name in brackets, matching the field checked just above.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyStatuaryRoleDataInfo]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSNotifyStatuaryRoleDataInfo.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSNotifyStatuaryRoleDataInfo.visualize(ref destBuf, indent + 1,separator);
			}
			// A failure from the nested fields is passed straight back, with no retry.
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSReqStatuaryCanBai using the shared guard, label and nested-call steps.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqStatuaryCanBai(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Returning before the label means a null member adds nothing to destBuf.
			if (obj.stCSReqStatuaryCanBai == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSReqStatuaryCanBai]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			// Example: indent -2 reaches the member as -2; indent 0 reaches it as 1.
			if(0 > indent) {
				ret = obj.stCSReqStatuaryCanBai.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSReqStatuaryCanBai.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSResStatuaryCanBai. Its result is either the error from the first failing
		/// step or the member's visualize code.
		/// </summary>
		static TdrError.ErrorType visualize_stCSResStatuaryCanBai(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResStatuaryCanBai == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// The label goes out at the caller's indent, one level above the member's contents.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSResStatuaryCanBai]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSResStatuaryCanBai.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSResStatuaryCanBai.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSReqStatuaryWish under a bracketed label, with fields one level deeper for
		/// non-negative indents.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqStatuaryWish(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The only input check is on the member itself; indent and separator are passed on as
			// given.
			if (obj.stCSReqStatuaryWish == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSReqStatuaryWish]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSReqStatuaryWish.visualize(ref destBuf, indent,separator);
			}
			else {
				// The increment is applied to the argument only; the local indent keeps its value.
				ret = obj.stCSReqStatuaryWish.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSResStatuaryWish and reports the first nonzero code from its two calls.
		/// </summary>
		static TdrError.ErrorType visualize_stCSResStatuaryWish(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSResStatuaryWish == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// Printing the label first lets the output show which member failed if the nested
			// visualize call fails after it.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSResStatuaryWish]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSResStatuaryWish.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSResStatuaryWish.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSNoitfyStatuaryWishConsumeMoney; the member name is spelled as in the code,
		/// both in the label and in the field access.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNoitfyStatuaryWishConsumeMoney(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNoitfyStatuaryWishConsumeMoney == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// The label text and the field checked above must stay in step if the member is
			// renamed.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNoitfyStatuaryWishConsumeMoney]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSNoitfyStatuaryWishConsumeMoney.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSNoitfyStatuaryWishConsumeMoney.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSNoitfyStatuaryCanBaiNum using the same early-exit sequence as every other
		/// helper here.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNoitfyStatuaryCanBaiNum(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A null reference yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and no output.
			if (obj.stCSNoitfyStatuaryCanBaiNum == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNoitfyStatuaryCanBaiNum]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			// The negative branch keeps the caller's indent; only the non-negative branch adds
			// one.
			if(0 > indent) {
				ret = obj.stCSNoitfyStatuaryCanBaiNum.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSNoitfyStatuaryCanBaiNum.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSReqWCKingStatuaryData: a label line, then the member's fields passed to its
		/// own visualize.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqWCKingStatuaryData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqWCKingStatuaryData == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// Stops on any nonzero code so the member's visualize is not called after a failed
			// label.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSReqWCKingStatuaryData]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSReqWCKingStatuaryData.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSReqWCKingStatuaryData.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSResWCKingStatuaryData; success means both calls returned zero.
		/// </summary>
		static TdrError.ErrorType visualize_stCSResWCKingStatuaryData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The null check must come before any use of the member, including the label, so that
			// the output and the error agree.
			if (obj.stCSResWCKingStatuaryData == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSResWCKingStatuaryData]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSResWCKingStatuaryData.visualize(ref destBuf, indent,separator);
			}
			else {
				// For indent 5 the member's fields are written at 6.
				ret = obj.stCSResWCKingStatuaryData.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSNotifyWCKingStatuaryDrop with the same guard, label and nested-visualize
		/// steps as the other helpers.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNotifyWCKingStatuaryDrop(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSNotifyWCKingStatuaryDrop == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// Written at the unchanged indent; the nested call below gets the deeper level.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNotifyWCKingStatuaryDrop]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSNotifyWCKingStatuaryDrop.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSNotifyWCKingStatuaryDrop.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSNoitfyStatuaryImportantItem, returning the first nonzero code or the
		/// member's own result.
		/// </summary>
		static TdrError.ErrorType visualize_stCSNoitfyStatuaryImportantItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Null is reported with the shared union-field error, not by throwing.
			if (obj.stCSNoitfyStatuaryImportantItem == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSNoitfyStatuaryImportantItem]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSNoitfyStatuaryImportantItem.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSNoitfyStatuaryImportantItem.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSReqDoPlayerLike as a bracketed label followed by the member's nested fields.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqDoPlayerLike(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqDoPlayerLike == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			// If this call fails, nothing for the member body is written.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSReqDoPlayerLike]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSReqDoPlayerLike.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSReqDoPlayerLike.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSReqBettingInfo. The separator goes unchanged to both the label and the
		/// member's fields.
		/// </summary>
		static TdrError.ErrorType visualize_stCSReqBettingInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (obj.stCSReqBettingInfo == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSReqBettingInfo]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			// With indent -1 the member receives -1; with indent 2 it receives 3.
			if(0 > indent) {
				ret = obj.stCSReqBettingInfo.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSReqBettingInfo.visualize(ref destBuf, indent + 1,separator);
			}
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
		
		/// <summary>
		/// Renders stCSResBettingInfo, following the same null, label and indent rules as the
		/// helpers above.
		/// </summary>
		static TdrError.ErrorType visualize_stCSResBettingInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Returns the union-field error before any output if the member is missing.
			if (obj.stCSResBettingInfo == null )
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[stCSResBettingInfo]", true);
			if((int)ret != 0) {
				return ret;
			}
			
			
			if(0 > indent) {
				ret = obj.stCSResBettingInfo.visualize(ref destBuf, indent,separator);
			}
			else {
				ret = obj.stCSResBettingInfo.visualize(ref destBuf, indent + 1,separator);
			}
			// Either branch returns ret, so this helper's result is exactly the member's visualize
			// result.
			if((int)ret != 0) {
				return ret;
			}
				
			return ret;
		}
	}
}
