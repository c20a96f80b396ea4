/*
 * Renders one selected union member of CSMsgBody at a time into a TdrVisualBuf as indented,
 * human-readable text. Every helper here follows the same sequence: reject a null member with
 * TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, write a bracketed header naming the member through
 * TdrBufUtil.printVariable, then hand the same buffer to that member's own visualize method. The
 * header must be written before the body because both go into one buffer in call order. The nested
 * call gets one more level of indent unless the indent is negative, in which case it is passed on
 * unchanged. The first error code met stops the helper and is returned to the caller; destBuf,
 * passed by ref, is the only state the helpers share.
 */
namespace net
{
    public partial class CSMsgBody
	{
/// <summary>
/// Writes stCSReqKickForceLegion as a header line followed by the member's own fields. It returns
/// TDR_NO_ERROR only when both the header write and the nested visualize succeed; otherwise it
/// returns the first failure code.
/// </summary>
private static TdrError.ErrorType visualize_stCSReqKickForceLegion(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						// An unset member returns before anything is written, so destBuf gets no
						// header for it.
						if (obj.stCSReqKickForceLegion == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqKickForceLegion]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						// A negative indent is forwarded as is, and a non-negative one goes one
						// level deeper. For example, indent 2 puts the header at 2 and the
						// member's fields at 3.
						if (0 > indent)
						{
							result = obj.stCSReqKickForceLegion.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSReqKickForceLegion.visualize(ref destBuf, indent + 1, separator);
						}

						// Whether the nested call succeeded or failed, its code is what this
						// method returns.
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Handles stCSRspKickForceLegion the same way: null check, then a "[stCSRspKickForceLegion]"
/// header at the caller's indent, then the member's own visualize one level in.
/// </summary>
private static TdrError.ErrorType visualize_stCSRspKickForceLegion(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspKickForceLegion == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						// If the header cannot be written, the member itself is never visited and
						// the error goes straight back.
						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspKickForceLegion]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						// With indent -1, both the header and the body use -1. Without this
						// branch, -1 would reach the member as 0, a non-negative value that would
						// then be treated as a real depth.
						if (0 > indent)
						{
							result = obj.stCSRspKickForceLegion.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSRspKickForceLegion.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Emits stCSReqLeaveForce under the label "[stCSReqLeaveForce]". destBuf is passed by ref all the
/// way down, so the nested visualize appends to the same buffer the caller holds.
/// </summary>
private static TdrError.ErrorType visualize_stCSReqLeaveForce(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						// The null check comes first, so a missing member costs no output and no
						// nested call.
						if (obj.stCSReqLeaveForce == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqLeaveForce]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						// Indent 0 is not negative, so the member's fields go to indent 1 under a
						// header at 0.
						if (0 > indent)
						{
							result = obj.stCSReqLeaveForce.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSReqLeaveForce.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Writes stCSRspLeaveForce with the same three steps: null check, header, nested visualize. Each
/// step can end the method early with its own error code.
/// </summary>
private static TdrError.ErrorType visualize_stCSRspLeaveForce(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspLeaveForce == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspLeaveForce]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						// The sign test keeps flat output flat: any indent below zero is reused
						// unchanged for the member.
						if (0 > indent)
						{
							result = obj.stCSRspLeaveForce.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSRspLeaveForce.visualize(ref destBuf, indent + 1, separator);
						}

						// A failure inside the member's visualize can leave part of its text in
						// destBuf already, since the header was written first.
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Renders stCSReqLegionFundInfo. The method never alters obj; it only reads the member and writes
/// to destBuf.
/// </summary>
private static TdrError.ErrorType visualize_stCSReqLegionFundInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqLegionFundInfo == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						// The separator passed in is reused for both the header and the nested
						// call, so one character choice applies at every level.
						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqLegionFundInfo]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						// Indent 5 becomes 6 for the nested member, and indent -3 stays -3.
						if (0 > indent)
						{
							result = obj.stCSReqLegionFundInfo.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSReqLegionFundInfo.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Same pattern for stCSNotifyLegionFundInfo, labelled "[stCSNotifyLegionFundInfo]". A null member
/// yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
/// </summary>
private static TdrError.ErrorType visualize_stCSNotifyLegionFundInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyLegionFundInfo == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						// The bracketed label is the member's field name, which is how the
						// rendered text shows which union case was chosen.
						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyLegionFundInfo]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSNotifyLegionFundInfo.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSNotifyLegionFundInfo.visualize(ref destBuf, indent + 1, separator);
						}

						// Only the nested call's code can reach this point, because a header
						// failure already returned above.
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Visualizes stCSReqLegionFundFlow under its own bracketed header. Output order is header first,
/// then the member's fields.
/// </summary>
private static TdrError.ErrorType visualize_stCSReqLegionFundFlow(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqLegionFundFlow == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqLegionFundFlow]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						// One extra level per nesting keeps child fields visually under their
						// header. Passing indent 1 here, for instance, places them at 2.
						if (0 > indent)
						{
							result = obj.stCSReqLegionFundFlow.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSReqLegionFundFlow.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Writes stCSRspLegionFundFlow. As in every helper here, result starts as TDR_NO_ERROR and is
/// overwritten by each step in turn.
/// </summary>
private static TdrError.ErrorType visualize_stCSRspLegionFundFlow(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspLegionFundFlow == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						// A printVariable error is returned as received, with no retry or fallback
						// text.
						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspLegionFundFlow]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSRspLegionFundFlow.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSRspLegionFundFlow.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Renders stCSReqGetManorMedal with the header "[stCSReqGetManorMedal]" and the member's content
/// one level deeper.
/// </summary>
private static TdrError.ErrorType visualize_stCSReqGetManorMedal(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						// A null member is reported as an error rather than skipped, so the caller
						// learns the selected case had no data.
						if (obj.stCSReqGetManorMedal == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetManorMedal]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						// For a negative indent, the header and the member share the same value,
						// so no extra depth is added.
						if (0 > indent)
						{
							result = obj.stCSReqGetManorMedal.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSReqGetManorMedal.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Handles stCSNotifySgzEntry through the null check, header, and nested visualize sequence. The
/// first non-success code ends the method.
/// </summary>
private static TdrError.ErrorType visualize_stCSNotifySgzEntry(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifySgzEntry == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySgzEntry]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						// Indent 4 yields a header at 4 and fields at 5, while any value below 0
						// is kept as given.
						if (0 > indent)
						{
							result = obj.stCSNotifySgzEntry.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSNotifySgzEntry.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Visualizes stCSNotifySgzStatus into the shared buffer under "[stCSNotifySgzStatus]".
/// </summary>
private static TdrError.ErrorType visualize_stCSNotifySgzStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifySgzStatus == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						// The header is written with the caller's indent, not the incremented one,
						// so it sits at the same level as the caller's other entries.
						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySgzStatus]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSNotifySgzStatus.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSNotifySgzStatus.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Writes stCSReqQuerySgzBattleRegionInfo. The nested type's visualize is responsible for rendering
/// that member's own fields.
/// </summary>
private static TdrError.ErrorType visualize_stCSReqQuerySgzBattleRegionInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqQuerySgzBattleRegionInfo == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQuerySgzBattleRegionInfo]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						// The incremented indent exists only for the nested call; the indent
						// parameter itself is not modified.
						if (0 > indent)
						{
							result = obj.stCSReqQuerySgzBattleRegionInfo.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSReqQuerySgzBattleRegionInfo.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Same sequence for stCSResQuerySgzBattleRegionInfo, labelled with its field name in brackets.
/// </summary>
private static TdrError.ErrorType visualize_stCSResQuerySgzBattleRegionInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						// With no member set, the method produces
						// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and leaves destBuf unchanged.
						if (obj.stCSResQuerySgzBattleRegionInfo == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResQuerySgzBattleRegionInfo]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSResQuerySgzBattleRegionInfo.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSResQuerySgzBattleRegionInfo.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Renders stCSReqAuctionSgzCity: first a header line, then the member's own fields through its
/// visualize method.
/// </summary>
private static TdrError.ErrorType visualize_stCSReqAuctionSgzCity(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqAuctionSgzCity == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAuctionSgzCity]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						// Indent -1 stays -1 for the member, and indent 1 becomes 2.
						if (0 > indent)
						{
							result = obj.stCSReqAuctionSgzCity.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSReqAuctionSgzCity.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Visualizes stCSReqReadinessSgzCity. Any error from the header write or from the member itself is
/// returned unchanged.
/// </summary>
private static TdrError.ErrorType visualize_stCSReqReadinessSgzCity(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqReadinessSgzCity == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqReadinessSgzCity]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSReqReadinessSgzCity.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSReqReadinessSgzCity.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Handles stCSResReadinessSgzCity with the same null check, header, and nested call.
/// </summary>
private static TdrError.ErrorType visualize_stCSResReadinessSgzCity(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSResReadinessSgzCity == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						// The header text and the member's output share one buffer, so the
						// header's success is a precondition for visiting the member.
						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResReadinessSgzCity]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSResReadinessSgzCity.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSResReadinessSgzCity.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Renders stCSCSReqSgzReadinessInfo, whose field name is used verbatim as the bracketed label.
/// </summary>
private static TdrError.ErrorType visualize_stCSCSReqSgzReadinessInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSCSReqSgzReadinessInfo == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSCSReqSgzReadinessInfo]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						// The nested member receives the same separator and, when the indent is
						// not negative, one more level of indent.
						if (0 > indent)
						{
							result = obj.stCSCSReqSgzReadinessInfo.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSCSReqSgzReadinessInfo.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Writes stCSCSResSgzReadinessInfo under "[stCSCSResSgzReadinessInfo]". A null member gives
/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
/// </summary>
private static TdrError.ErrorType visualize_stCSCSResSgzReadinessInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSCSResSgzReadinessInfo == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSCSResSgzReadinessInfo]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSCSResSgzReadinessInfo.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSCSResSgzReadinessInfo.visualize(ref destBuf, indent + 1, separator);
						}

						// The method's return value is whatever the member's visualize reported.
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Visualizes stCSNotifySgzBuildingInfo: header at the current indent, then the member's fields at
/// indent plus one.
/// </summary>
private static TdrError.ErrorType visualize_stCSNotifySgzBuildingInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifySgzBuildingInfo == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySgzBuildingInfo]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSNotifySgzBuildingInfo.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSNotifySgzBuildingInfo.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Handles stCSReqSgzBuildingUpgrade. The buffer by ref is the only output, and the return code is
/// the only status.
/// </summary>
private static TdrError.ErrorType visualize_stCSReqSgzBuildingUpgrade(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqSgzBuildingUpgrade == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSgzBuildingUpgrade]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						// With indent 0, the header sits at 0 and the member at 1; with a negative
						// indent, both use the same value.
						if (0 > indent)
						{
							result = obj.stCSReqSgzBuildingUpgrade.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSReqSgzBuildingUpgrade.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Same sequence for stCSResSgzBuildingUpgrade. Nothing is written when the member is null.
/// </summary>
private static TdrError.ErrorType visualize_stCSResSgzBuildingUpgrade(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSResSgzBuildingUpgrade == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSgzBuildingUpgrade]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSResSgzBuildingUpgrade.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSResSgzBuildingUpgrade.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Renders stCSReqLeaveSgzBuildingPWorld under its bracketed field name, then delegates to the
/// member.
/// </summary>
private static TdrError.ErrorType visualize_stCSReqLeaveSgzBuildingPWorld(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqLeaveSgzBuildingPWorld == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						// A header failure returns before the member is touched.
						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqLeaveSgzBuildingPWorld]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSReqLeaveSgzBuildingPWorld.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSReqLeaveSgzBuildingPWorld.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Writes stCSResEnterSgzBuildingPWorld. This helper checks only its own member, so a null member
/// here fails even if other union members are set.
/// </summary>
private static TdrError.ErrorType visualize_stCSResEnterSgzBuildingPWorld(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSResEnterSgzBuildingPWorld == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResEnterSgzBuildingPWorld]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSResEnterSgzBuildingPWorld.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSResEnterSgzBuildingPWorld.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Visualizes stCSReqRecruitMingJiang with the header "[stCSReqRecruitMingJiang]" followed by the
/// member's fields.
/// </summary>
private static TdrError.ErrorType visualize_stCSReqRecruitMingJiang(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqRecruitMingJiang == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqRecruitMingJiang]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						// The branch only chooses the indent for the nested call; both paths call
						// the same visualize method.
						if (0 > indent)
						{
							result = obj.stCSReqRecruitMingJiang.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSReqRecruitMingJiang.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Handles stCSResRecruitMingJiang. The first failing step, whether the null check, the header, or
/// the nested visualize, decides the returned code.
/// </summary>
private static TdrError.ErrorType visualize_stCSResRecruitMingJiang(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSResRecruitMingJiang == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResRecruitMingJiang]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSResRecruitMingJiang.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSResRecruitMingJiang.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Renders stCSNotifySgzCityStatus into destBuf one indent level below its header, or at the same
/// level when the indent is negative.
/// </summary>
private static TdrError.ErrorType visualize_stCSNotifySgzCityStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifySgzCityStatus == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySgzCityStatus]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSNotifySgzCityStatus.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSNotifySgzCityStatus.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Same pattern for stCSReqQuerySgzCityStatus, labelled with its field name.
/// </summary>
private static TdrError.ErrorType visualize_stCSReqQuerySgzCityStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqQuerySgzCityStatus == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqQuerySgzCityStatus]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSReqQuerySgzCityStatus.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSReqQuerySgzCityStatus.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Writes stCSNotifyClearSgzCityStatus. A null member ends the method with
/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and no output.
/// </summary>
private static TdrError.ErrorType visualize_stCSNotifyClearSgzCityStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyClearSgzCityStatus == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyClearSgzCityStatus]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSNotifyClearSgzCityStatus.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSNotifyClearSgzCityStatus.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Visualizes stCSReqEnterSgzCity: the header comes first, then the member's own visualize with the
/// shared buffer and separator.
/// </summary>
private static TdrError.ErrorType visualize_stCSReqEnterSgzCity(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqEnterSgzCity == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEnterSgzCity]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSReqEnterSgzCity.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSReqEnterSgzCity.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Handles stCSResEnterSgzCityBattle. Indent 2 yields a header at 2 and fields at 3.
/// </summary>
private static TdrError.ErrorType visualize_stCSResEnterSgzCityBattle(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSResEnterSgzCityBattle == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResEnterSgzCityBattle]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSResEnterSgzCityBattle.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSResEnterSgzCityBattle.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Renders stCSReqSgzGetSQC under "[stCSReqSgzGetSQC]". An error from any step is returned
/// unchanged.
/// </summary>
private static TdrError.ErrorType visualize_stCSReqSgzGetSQC(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqSgzGetSQC == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSgzGetSQC]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSReqSgzGetSQC.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSReqSgzGetSQC.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Same sequence for stCSResSgzGetSQC: null check, then header, then nested visualize one level in.
/// </summary>
private static TdrError.ErrorType visualize_stCSResSgzGetSQC(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSResSgzGetSQC == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSgzGetSQC]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSResSgzGetSQC.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSResSgzGetSQC.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Writes stCSReqSgzUnsetSQC. No header appears for it if the member is null.
/// </summary>
private static TdrError.ErrorType visualize_stCSReqSgzUnsetSQC(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqSgzUnsetSQC == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSgzUnsetSQC]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						// A negative indent is reused as is, and a non-negative one is increased
						// by one for the member.
						if (0 > indent)
						{
							result = obj.stCSReqSgzUnsetSQC.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSReqSgzUnsetSQC.visualize(ref destBuf, indent + 1, separator);
						}

						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
/// <summary>
/// Visualizes stCSResSgzUnsetSQC the same way as the helpers above. It reports TDR_NO_ERROR only
/// when the header and the member's own rendering both succeed.
/// </summary>
private static TdrError.ErrorType visualize_stCSResSgzUnsetSQC(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
					{

						TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSResSgzUnsetSQC == null)
						{
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSgzUnsetSQC]", true);
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						if (0 > indent)
						{
							result = obj.stCSResSgzUnsetSQC.visualize(ref destBuf, indent, separator);
						}
						else
						{
							result = obj.stCSResSgzUnsetSQC.visualize(ref destBuf, indent + 1, separator);
						}

						// The member's visualize result, success or error, becomes this method's
						// return value.
						if (result != TdrError.ErrorType.TDR_NO_ERROR)
						{
							return result;
						}
						return result;
					}
    }
}
