/*
 * Static helpers on CSMsgBody that each write one member object as text into a TdrVisualBuf. Every
 * helper follows the same three steps. It checks that its member is not null, then prints a
 * bracketed label with TdrBufUtil.printVariable at the caller's indent, then calls the member's
 * own visualize one indent level deeper. They only read the member from obj and write to destBuf,
 * which is passed by ref so the callees' changes reach the caller. The first non-success TdrError
 * code stops the helper and is returned.
 */
namespace net {
public partial class CSMsgBody
{
	#region UNION SELECTE FUNCTION
	/// <summary>
	/// Writes stCSReqBatchUseItem as a labelled block: a "[stCSReqBatchUseItem]" label, then the
	/// member's fields. It returns the first error met, or otherwise the member's visualize result.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqBatchUseItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// A null member stops the method before anything is printed. It returns the union-select
		// null-field error, so a caller can tell an absent member apart from a print failure.
		if (obj.stCSReqBatchUseItem == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	// The label is printed at the caller's indent so that it sits one level above the member's
  	 	// fields. The same separator goes to both calls, so the label and the body share it.
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBatchUseItem]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		// Non-negative indents grow by one: indent 0 puts the label at 0 and the fields at 1.
		// Negative indents pass through unchanged, because adding 1 to -1 would give 0 and flip
		// the sign the callee sees.
		if (indent < 0){
			ret = obj.stCSReqBatchUseItem.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSReqBatchUseItem.visualize(ref destBuf, indent + 1, separator);
		}
		// When the nested visualize fails, printVariable has already been called for the label, so
		// the error comes back after the label step has run.
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSResBatchUseItem with the same steps. With indent 3, the label is printed at 3
	/// and the member's fields at 4.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResBatchUseItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// Returning here means this method has made no call on destBuf, because printVariable has
		// not run yet.
		if (obj.stCSResBatchUseItem == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBatchUseItem]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		// With indent -2, the member is visualized at -2 rather than -1, so the caller's negative
		// value is kept exactly.
		if (indent < 0){
			ret = obj.stCSResBatchUseItem.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSResBatchUseItem.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSNotifyItemAddHP. The label is printed before the member's visualize call so that
	/// the member's output follows it. Swapping the two calls would put the label after the fields.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSNotifyItemAddHP(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyItemAddHP == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	// The label text is a fixed literal copied from the field name. Renaming the field does
  	 	// not change the printed label unless this string is edited as well.
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyItemAddHP]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSNotifyItemAddHP.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSNotifyItemAddHP.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSReqFuseStone. With indent 1, the label is printed at 1 and the fields at 2.
	/// destBuf is passed by ref, so any reassignment made by printVariable or by the nested
	/// visualize is seen by the caller.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqFuseStone(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqFuseStone == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	// A non-success code from the label print ends the method before the member is visualized,
  	 	// so no fields follow a failed label.
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFuseStone]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSReqFuseStone.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSReqFuseStone.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSResFuseStone. There are three exits: the null-field error, a label print error,
	/// or whatever the member's visualize returns.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResFuseStone(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResFuseStone == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFuseStone]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		// Indent -1 stays -1 here; only indents of 0 or more are deepened.
		if (indent < 0){
			ret = obj.stCSResFuseStone.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSResFuseStone.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSReqSelectGiftInfo as a bracketed label followed by the member's own fields one
	/// level in.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqSelectGiftInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqSelectGiftInfo == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSelectGiftInfo]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		// At indent int.MaxValue, adding 1 wraps to int.MinValue in C#'s default unchecked
		// context, so the member would be handed a negative indent.
		if (indent < 0){
			ret = obj.stCSReqSelectGiftInfo.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSReqSelectGiftInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSResSelectGiftInfo. The method is static and reads everything through obj, so obj
	/// itself must be non-null; a null obj makes the field access throw NullReferenceException
	/// before any TdrError code is produced.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResSelectGiftInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResSelectGiftInfo == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	// The label is printed only after the null check has passed, so it never appears for an
  	 	// absent member.
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSelectGiftInfo]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSResSelectGiftInfo.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSResSelectGiftInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSReqEquipRefineRefresh. With indent 4, the label is printed at 4 and the member's
	/// fields at 5.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqEquipRefineRefresh(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqEquipRefineRefresh == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEquipRefineRefresh]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSReqEquipRefineRefresh.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSReqEquipRefineRefresh.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSResEquipRefineRefresh by the same label-then-body order. A null member returns
	/// the null-field error without printing.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResEquipRefineRefresh(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResEquipRefineRefresh == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResEquipRefineRefresh]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		// Keeping a negative indent as it is means every nesting level below it also receives the
		// same negative value, rather than counting up toward zero.
		if (indent < 0){
			ret = obj.stCSResEquipRefineRefresh.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSResEquipRefineRefresh.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSReqRefreshMingJiang. The only data read from obj is this one field, and obj is
	/// not modified.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqRefreshMingJiang(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqRefreshMingJiang == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	// printVariable receives the caller's indent and separator unchanged; only the nested call
  	 	// below may add one to the indent.
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqRefreshMingJiang]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSReqRefreshMingJiang.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSReqRefreshMingJiang.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSResRefreshMingJiang. With indent 0, the label is printed at 0 and the fields at
	/// 1; with indent -5, both calls use -5.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResRefreshMingJiang(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResRefreshMingJiang == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResRefreshMingJiang]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSResRefreshMingJiang.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSResRefreshMingJiang.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSReqSaveMingJiang as a label line followed by the member's output, passing on any
	/// error code unchanged.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqSaveMingJiang(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqSaveMingJiang == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSaveMingJiang]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		// The member's visualize decides how its own fields and any deeper members are laid out;
		// this method only chooses the starting indent.
		if (indent < 0){
			ret = obj.stCSReqSaveMingJiang.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSReqSaveMingJiang.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSResSaveMingJiang. Success requires both a non-null member and success from
	/// printVariable and the member's visualize.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResSaveMingJiang(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResSaveMingJiang == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSaveMingJiang]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSResSaveMingJiang.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSResSaveMingJiang.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSReqGetMingJiang. With indent 6, the label is printed at 6 and the member at 7.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqGetMingJiang(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGetMingJiang == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetMingJiang]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSReqGetMingJiang.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSReqGetMingJiang.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSNotifyMingJiangSuite the same way: a null check, then the
	/// "[stCSNotifyMingJiangSuite]" label, then the nested visualize.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSNotifyMingJiangSuite(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// The null check is what gives this method its distinct error code; without it, the member
		// access below would throw NullReferenceException instead.
		if (obj.stCSNotifyMingJiangSuite == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyMingJiangSuite]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSNotifyMingJiangSuite.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSNotifyMingJiangSuite.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSReqExchangeXueWen as a labelled block, returning the first failing TdrError
	/// code.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqExchangeXueWen(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqExchangeXueWen == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqExchangeXueWen]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSReqExchangeXueWen.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSReqExchangeXueWen.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSResExchangeXueWen. With indent 2, the label is printed at 2 and the fields at 3.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResExchangeXueWen(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResExchangeXueWen == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResExchangeXueWen]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSResExchangeXueWen.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSResExchangeXueWen.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSReqBreedXueWen. Nothing is written for a null member, and the error code tells
	/// the caller why.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqBreedXueWen(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqBreedXueWen == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBreedXueWen]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSReqBreedXueWen.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSReqBreedXueWen.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSResBreedXueWen with the same steps as the other helpers: a null check, the
	/// label, then the nested visualize one level deeper.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResBreedXueWen(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResBreedXueWen == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBreedXueWen]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSResBreedXueWen.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSResBreedXueWen.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSNotifyBreedXueWenAttr. The label comes out at the caller's indent and the body
	/// one deeper, unless the indent is negative.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSNotifyBreedXueWenAttr(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyBreedXueWenAttr == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBreedXueWenAttr]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSNotifyBreedXueWenAttr.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSNotifyBreedXueWenAttr.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSResLookOtherPlayerNewPartInfo. With indent 1, the label is printed at 1 and the
	/// member's fields at 2.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResLookOtherPlayerNewPartInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResLookOtherPlayerNewPartInfo == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResLookOtherPlayerNewPartInfo]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSResLookOtherPlayerNewPartInfo.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSResLookOtherPlayerNewPartInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSReqActiveStrengthenSuite as a bracketed label followed by the member's own
	/// output.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqActiveStrengthenSuite(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqActiveStrengthenSuite == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqActiveStrengthenSuite]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSReqActiveStrengthenSuite.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSReqActiveStrengthenSuite.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSResActiveStrengthenSuite. An error from printVariable is returned before the
	/// member is touched.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResActiveStrengthenSuite(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResActiveStrengthenSuite == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResActiveStrengthenSuite]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSResActiveStrengthenSuite.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSResActiveStrengthenSuite.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSNotifyActiveStrengthenSuite. With indent -1, the label and the body both use -1.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSNotifyActiveStrengthenSuite(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyActiveStrengthenSuite == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyActiveStrengthenSuite]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSNotifyActiveStrengthenSuite.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSNotifyActiveStrengthenSuite.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSReqOpenBankSlot by printing "[stCSReqOpenBankSlot]" and then delegating to the
	/// member's visualize.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqOpenBankSlot(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqOpenBankSlot == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOpenBankSlot]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSReqOpenBankSlot.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSReqOpenBankSlot.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSResOpenBankSlot. A null member yields the null-field error and no output from
	/// this method.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResOpenBankSlot(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResOpenBankSlot == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResOpenBankSlot]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSResOpenBankSlot.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSResOpenBankSlot.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSNotifyOpenBankSlot. With indent 3, the label is printed at 3 and the fields at
	/// 4.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSNotifyOpenBankSlot(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSNotifyOpenBankSlot == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyOpenBankSlot]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSNotifyOpenBankSlot.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSNotifyOpenBankSlot.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSReqMoveItemOfBank as a labelled block, stopping at the first non-success code.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqMoveItemOfBank(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqMoveItemOfBank == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqMoveItemOfBank]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSReqMoveItemOfBank.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSReqMoveItemOfBank.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSResMoveItemOfBank. Its result is the member's visualize result whenever the null
	/// check and the label print both succeed.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResMoveItemOfBank(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResMoveItemOfBank == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResMoveItemOfBank]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSResMoveItemOfBank.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSResMoveItemOfBank.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSReqActiveStrengthenPrice with the same null check, label and nested visualize as
	/// the other helpers.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqActiveStrengthenPrice(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqActiveStrengthenPrice == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqActiveStrengthenPrice]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSReqActiveStrengthenPrice.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSReqActiveStrengthenPrice.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSResActiveStrengthenPrice. With indent 0, the label is printed at 0 and the
	/// fields at 1.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResActiveStrengthenPrice(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResActiveStrengthenPrice == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResActiveStrengthenPrice]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSResActiveStrengthenPrice.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSResActiveStrengthenPrice.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSResLookOtherPlayerNew. Its label literal differs from the one in the PartInfo
	/// helper above, so the two members are printed under different labels.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResLookOtherPlayerNew(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResLookOtherPlayerNew == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResLookOtherPlayerNew]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSResLookOtherPlayerNew.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSResLookOtherPlayerNew.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSReqChangeGender as a label line followed by the member's fields one level
	/// deeper.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqChangeGender(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqChangeGender == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqChangeGender]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSReqChangeGender.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSReqChangeGender.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSResChangeGender. A null member, a failed label print and a failed nested call
	/// each return their own code.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSResChangeGender(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResChangeGender == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResChangeGender]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		if (indent < 0){
			ret = obj.stCSResChangeGender.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSResChangeGender.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	
	/// <summary>
	/// Renders stCSReqDismantleGoods. With indent 2, the label is printed at 2 and the fields at 3;
	/// a negative indent is passed through unchanged.
	/// </summary>
	private static TdrError.ErrorType visualize_stCSReqDismantleGoods(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) 
 	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqDismantleGoods == null) {
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		
  	 	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDismantleGoods]", true);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		
		// The nested visualize gets the same destBuf by ref, so its output follows the label in
		// that same buffer.
		if (indent < 0){
			ret = obj.stCSReqDismantleGoods.visualize(ref destBuf, indent, separator);
		} else {
 	 		ret = obj.stCSReqDismantleGoods.visualize(ref destBuf, indent + 1, separator);
		}
		if (ret != TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
	 
		return ret;
 	}
	#endregion

}
}
