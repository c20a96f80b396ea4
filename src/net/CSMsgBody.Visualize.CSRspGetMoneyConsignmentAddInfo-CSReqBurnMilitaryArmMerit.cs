/*
 * Writes a text dump of one CSMsgBody member into a TdrVisualBuf, with one method for each member
 * in a run from stCSRspGetMoneyConsignmentAddInfo to stCSReqBurnMilitaryArmMerit. Every method
 * takes the same three steps. It refuses a null member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL,
 * prints the member's name in square brackets through TdrBufUtil.printVariable, and then hands the
 * buffer to the member's own visualize at one deeper indent. destBuf goes by ref through both
 * calls, so the label and the nested dump go to the same buffer the caller supplied. The methods
 * share no state beyond obj and that buffer. Each returns the first non-success code it meets, or
 * else the nested visualize's result.
 */
using UnityEngine;

namespace net
{
	public partial class CSMsgBody
	{

		/// <summary>
		/// Dumps stCSRspGetMoneyConsignmentAddInfo as a bracketed label followed by the member's
		/// own nested dump. obj must be non-null: its field is read with no check on obj itself, so
		/// a null obj would throw NullReferenceException.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspGetMoneyConsignmentAddInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A null member returns before anything is written, so destBuf is left as the caller
			// passed it and no label appears for this member.
			if (null == obj.stCSRspGetMoneyConsignmentAddInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The label is a fixed literal, the field name in square brackets, printed at the
			// caller's indent. Renaming the field does not change this text, so the two must be
			// kept in step by hand.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetMoneyConsignmentAddInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// 0 > indent is true only for negative values. Indent 0 goes to the child as 1 and
			// indent 3 as 4, while -1 goes through as -1, so a negative indent is never stepped
			// toward zero.
			if (0 > indent)
			{
				ret = obj.stCSRspGetMoneyConsignmentAddInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSRspGetMoneyConsignmentAddInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqAddConsignmentMoney. The separator is handed unchanged to both
		/// printVariable and the nested visualize, so the label and the member's fields use one
		/// separator.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqAddConsignmentMoney(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqAddConsignmentMoney)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// printVariable runs before the nested call, which puts the label ahead of the
			// member's fields in destBuf. Swapping the two steps would print the fields first and
			// the label after them.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAddConsignmentMoney]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Worked case: a caller at indent 1 gets the label at 1 and the member's fields at 2.
			if (0 > indent)
			{
				ret = obj.stCSReqAddConsignmentMoney.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqAddConsignmentMoney.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSRspAddConsignmentMoney. On full success the value returned is the nested
		/// visualize's result, which can only be TDR_NO_ERROR there, since any other value leaves
		/// through the failure check instead.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspAddConsignmentMoney(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSRspAddConsignmentMoney)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// destBuf is passed by ref to both calls, so any buffer the helper assigns to it is
			// the one the nested visualize receives and the one the caller sees afterward.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspAddConsignmentMoney]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSRspAddConsignmentMoney.visualize(ref destBuf, indent, separator);
			}
			else
			{
				// With indent at int.MaxValue, indent + 1 wraps to int.MinValue in C#'s default
				// unchecked context, so the child would be handed a negative indent.
				ret = obj.stCSRspAddConsignmentMoney.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqFilterMoneyConsignment. It reads only that one field of obj, so whatever
		/// else is set in obj has no effect on this output.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFilterMoneyConsignment(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// The null test comes first so that no label is printed for an absent member, and so
			// that the visualize call below is never made on a null reference.
			if (null == obj.stCSReqFilterMoneyConsignment)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFilterMoneyConsignment]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqFilterMoneyConsignment.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqFilterMoneyConsignment.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSRspFilterMoneyConsignment. Its own null check reports
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. Any other non-success code was produced by
		/// printVariable or by the member's visualize and is passed up unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspFilterMoneyConsignment(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSRspFilterMoneyConsignment)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspFilterMoneyConsignment]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSRspFilterMoneyConsignment.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSRspFilterMoneyConsignment.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqBuyMoneyConsignment. The only value handed back is the status code; the
		/// text itself lives in destBuf.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBuyMoneyConsignment(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqBuyMoneyConsignment)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBuyMoneyConsignment]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Indent 0 counts as non-negative: 0 > 0 is false, so the child is called with 1, not
			// 0.
			if (0 > indent)
			{
				ret = obj.stCSReqBuyMoneyConsignment.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqBuyMoneyConsignment.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSRspBuyMoneyConsignment. Both branches of the indent test call the same
		/// visualize method and differ only in the indent passed, so the member's output format is
		/// set by its own type.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspBuyMoneyConsignment(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSRspBuyMoneyConsignment)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspBuyMoneyConsignment]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSRspBuyMoneyConsignment.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSRspBuyMoneyConsignment.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqRoleConsignmentMoney. The label string and the field read must name the
		/// same member; if one is changed without the other, the output shows one name above
		/// another member's fields.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqRoleConsignmentMoney(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqRoleConsignmentMoney)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqRoleConsignmentMoney]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqRoleConsignmentMoney.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqRoleConsignmentMoney.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSRspRoleConsignmentMoney. The label is printed with a trailing argument of true
		/// in every method of this set, so changing it here alone would make this member's label
		/// differ from its neighbours.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspRoleConsignmentMoney(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSRspRoleConsignmentMoney)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspRoleConsignmentMoney]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSRspRoleConsignmentMoney.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSRspRoleConsignmentMoney.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqCancelConsignmentMoney. With indent -2 the label is printed at -2 and the
		/// member is dumped at -2 as well, since the negative branch adds nothing.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCancelConsignmentMoney(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqCancelConsignmentMoney)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCancelConsignmentMoney]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqCancelConsignmentMoney.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqCancelConsignmentMoney.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSRspCancelConsignmentMoney. Nesting depth is tracked only through the indent
		/// argument; the method keeps no counter or field of its own.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspCancelConsignmentMoney(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSRspCancelConsignmentMoney)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspCancelConsignmentMoney]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSRspCancelConsignmentMoney.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSRspCancelConsignmentMoney.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSRspInstantBuyItem. The member is checked for null before any work, so an unset
		/// member leads to no formatting and returns at once.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspInstantBuyItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSRspInstantBuyItem)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspInstantBuyItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSRspInstantBuyItem.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSRspInstantBuyItem.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqMallItemTabInfo. To add a member to this set, copy this shape and change
		/// the field in all four places it is named: the null test, the label and both visualize
		/// calls.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqMallItemTabInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqMallItemTabInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqMallItemTabInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqMallItemTabInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqMallItemTabInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSRspMallItemTabInfo. Called at indent 2, it prints its label at depth 2 and
		/// asks the member to dump itself at depth 3.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspMallItemTabInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSRspMallItemTabInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspMallItemTabInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSRspMallItemTabInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSRspMallItemTabInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqGetVirDressList. Being private static, it can be reached only from code
		/// inside CSMsgBody.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetVirDressList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqGetVirDressList)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetVirDressList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqGetVirDressList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGetVirDressList.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSResGetVirDressList. A non-success return from the nested call comes after the
		/// label step has already run, so destBuf may already hold this label.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetVirDressList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResGetVirDressList)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetVirDressList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResGetVirDressList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResGetVirDressList.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqGetDressItemList. The only branch is on the sign of indent, so for any
		/// indent from 0 upward the child gets exactly one more; for example, 5 becomes 6.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetDressItemList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqGetDressItemList)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetDressItemList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqGetDressItemList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGetDressItemList.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSResGetDressItemList. The separator is not inspected here, so any char the
		/// caller picks reaches both helpers as given.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetDressItemList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResGetDressItemList)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetDressItemList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResGetDressItemList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResGetDressItemList.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqBuyDressItem. The status from the nested visualize is stored in ret and
		/// checked, and on success that same value is returned.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBuyDressItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqBuyDressItem)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBuyDressItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqBuyDressItem.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqBuyDressItem.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSResBuyDressItem. Two calls with the same obj and indent make the same two
		/// helper calls in the same order, since the method keeps nothing between calls.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResBuyDressItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResBuyDressItem)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBuyDressItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResBuyDressItem.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResBuyDressItem.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSNotifyCanLvlupDressItem with the same null check, label and nested dump order
		/// as the request and response members above it.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyCanLvlupDressItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSNotifyCanLvlupDressItem)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCanLvlupDressItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSNotifyCanLvlupDressItem.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSNotifyCanLvlupDressItem.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqIxdefenUpDressItem in the same way. Any error stops the dump at the step that
		/// failed.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqIxdefenUpDressItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqIxdefenUpDressItem)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqIxdefenUpDressItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Indent 4 sends 5 to the child, while indent -3 sends -3.
			if (0 > indent)
			{
				ret = obj.stCSReqIxdefenUpDressItem.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqIxdefenUpDressItem.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSResIxdefenUpDressItem in the same way. A negative indent stays negative at every
		/// depth below.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResIxdefenUpDressItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResIxdefenUpDressItem)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResIxdefenUpDressItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The sign test is on the caller's indent, not on anything printVariable returns, so
			// the label step cannot change which branch runs.
			if (0 > indent)
			{
				ret = obj.stCSResIxdefenUpDressItem.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResIxdefenUpDressItem.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqDressWardrobeAttr. Its label is the only place this method writes the
		/// member's name into destBuf, and the nested fields follow it.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqDressWardrobeAttr(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqDressWardrobeAttr)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDressWardrobeAttr]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqDressWardrobeAttr.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqDressWardrobeAttr.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSResDressWardrobeAttr. A null member and a member whose visualize fails both
		/// give a non-success code, but only the second may have added the label to destBuf.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResDressWardrobeAttr(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResDressWardrobeAttr)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResDressWardrobeAttr]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResDressWardrobeAttr.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResDressWardrobeAttr.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqUsedDressItemList. The method neither clears nor creates destBuf, so the
		/// caller must set it up before the first call.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqUsedDressItemList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqUsedDressItemList)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUsedDressItemList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqUsedDressItemList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqUsedDressItemList.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSResUsedDressItemList. The layout at each level is left to printVariable and
		/// the member's visualize; this method only chooses the indent each one receives.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResUsedDressItemList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResUsedDressItemList)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResUsedDressItemList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResUsedDressItemList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResUsedDressItemList.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqMilitaryLevelUp. At indent 0 the label is at 0 and the member's fields at
		/// 1.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqMilitaryLevelUp(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqMilitaryLevelUp)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqMilitaryLevelUp]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqMilitaryLevelUp.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqMilitaryLevelUp.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSResMilitaryLevelUp. Any status other than TDR_NO_ERROR, whatever its value, is
		/// treated as failure and returned at once.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResMilitaryLevelUp(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResMilitaryLevelUp)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResMilitaryLevelUp]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResMilitaryLevelUp.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResMilitaryLevelUp.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqGetMilitaryAward. The guard 0 &gt; indent is the same test as indent &lt;
		/// 0, written with the constant first.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetMilitaryAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqGetMilitaryAward)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetMilitaryAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqGetMilitaryAward.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGetMilitaryAward.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSResGetMilitaryAward. The label is written by the shared TdrBufUtil helper and
		/// the fields by the member's own visualize, so their formats come from two different
		/// places.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetMilitaryAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResGetMilitaryAward)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetMilitaryAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResGetMilitaryAward.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResGetMilitaryAward.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqGetMilitaryAwardStatus. It has no loop, so each call writes at most one
		/// label and one nested dump.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetMilitaryAwardStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqGetMilitaryAwardStatus)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetMilitaryAwardStatus]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqGetMilitaryAwardStatus.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqGetMilitaryAwardStatus.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSResGetMilitaryAwardStatus. A TDR_NO_ERROR return means both the label and the
		/// member's own dump ran without reporting an error.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetMilitaryAwardStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResGetMilitaryAwardStatus)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetMilitaryAwardStatus]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSResGetMilitaryAwardStatus.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSResGetMilitaryAwardStatus.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Dumps stCSReqBurnMilitaryArmMerit, the last member handled here, with the same null
		/// check, label and nested dump steps as every method above it.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBurnMilitaryArmMerit(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqBurnMilitaryArmMerit)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBurnMilitaryArmMerit]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = obj.stCSReqBurnMilitaryArmMerit.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = obj.stCSReqBurnMilitaryArmMerit.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}
	}
}
