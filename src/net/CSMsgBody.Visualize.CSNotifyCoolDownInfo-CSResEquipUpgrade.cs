/*
 * Writes a readable text dump of one selected member of a CSMsgBody into a TdrVisualBuf. Each
 * helper follows the same path: it checks that its member object exists, prints that member's name
 * in brackets as a label, then has the member visualize itself into the same buffer one indent
 * level deeper. The first code other than TDR_NO_ERROR stops the helper and is returned, so a
 * missing member or a failed write ends the dump at that point. The buffer is passed by ref from
 * label to member, so the label text always comes before the member's own fields.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Dumps obj.stCSNotifyCoolDownInfo. It returns the union null error with nothing written
		/// when the member is absent, the label's error if the label write fails, and otherwise
		/// whatever the member's own visualize returns.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyCoolDownInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The check runs before any write, so a missing member leaves destBuf as it was passed
			// in rather than holding a label with no fields under it.
			if (null == obj.stCSNotifyCoolDownInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCoolDownInfo]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			// A negative indent is passed down unchanged, while zero or more is raised by one. For
			// indent 2 the label is printed at 2 and the member's fields at 3, but for indent -1
			// both use -1.
			if (0 > indent) 
			{
				tdrRet = obj.stCSNotifyCoolDownInfo.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSNotifyCoolDownInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSNotifyItemDropInfo. It has the same three exits as the other helpers: a
		/// null member, a failed label write, or the member's own result.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyItemDropInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyItemDropInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyItemDropInfo]", true);
			// If the label write fails, the member's visualize is never called, so destBuf holds
			// no fields for this member.
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSNotifyItemDropInfo.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSNotifyItemDropInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqPickUpItem. The bracketed member name below is written first, and the
		/// member's own content follows it in the same buffer.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqPickUpItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqPickUpItem)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqPickUpItem]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			// Worked case: indent 0 puts the label at level 0 and the member's fields at level 1.
			// Any deeper structures get further levels through the member's own visualize.
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqPickUpItem.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSReqPickUpItem.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSNotifyBagItemChange. The method is static and takes the body as obj, so it
		/// reads the member through that parameter.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyBagItemChange(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Only this one member is tested. Other members of obj are neither checked nor printed
			// by this helper.
			if (null == obj.stCSNotifyBagItemChange)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBagItemChange]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSNotifyBagItemChange.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSNotifyBagItemChange.visualize(ref destBuf, indent + 1, separator);
			}
			// The code returned by the member's visualize, success or failure, is the value this
			// method passes back to its caller.
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSResPickUpItem in the same label-then-member order as the other helpers.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResPickUpItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResPickUpItem)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResPickUpItem]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			// Because the test is 0 > indent, an indent of exactly zero takes the else branch, so
			// the member is visualized at 1.
			if (0 > indent) 
			{
				tdrRet = obj.stCSResPickUpItem.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSResPickUpItem.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqLookOtherPlayer, returning the first error met or the member's
		/// visualize result.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqLookOtherPlayer(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqLookOtherPlayer)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The label uses the caller's own indent and separator, so it lines up with any
			// sibling output the caller writes at that level.
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqLookOtherPlayer]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqLookOtherPlayer.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSReqLookOtherPlayer.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSResLookOtherPlayer.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResLookOtherPlayer(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResLookOtherPlayer)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResLookOtherPlayer]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			// With indent 5 the label sits at 5 and the member dump at 6. With indent -3 both stay
			// at -3, because the negative branch never adds one.
			if (0 > indent) 
			{
				tdrRet = obj.stCSResLookOtherPlayer.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSResLookOtherPlayer.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqSortBag.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSortBag(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			// An unset member yields an error code instead of empty output, so a caller can tell
			// it apart from a member that printed successfully.
			if (null == obj.stCSReqSortBag)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSortBag]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqSortBag.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSReqSortBag.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqComposeEquip.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqComposeEquip(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqComposeEquip)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqComposeEquip]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqComposeEquip.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				// This addition runs only for indent of zero or more, so the child normally gets
				// at least 1. At int.MaxValue it would wrap to a negative value unless overflow
				// checking is enabled.
				tdrRet = obj.stCSReqComposeEquip.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSResComposeEquip. Output for the member appears only after its label has
		/// been written without error.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResComposeEquip(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResComposeEquip)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResComposeEquip]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			// The member's visualize is the only call that writes the member's fields. This helper
			// contributes just the bracketed label line.
			if (0 > indent) 
			{
				tdrRet = obj.stCSResComposeEquip.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSResComposeEquip.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqChatItemDetail, using the same null, label and indent rules as the
		/// other helpers.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqChatItemDetail(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqChatItemDetail)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqChatItemDetail]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqChatItemDetail.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSReqChatItemDetail.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSResChatItemDetail.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResChatItemDetail(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResChatItemDetail)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The label write must come first: the member's text is appended after it through the
			// same ref buffer, which fixes the order of the output.
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResChatItemDetail]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSResChatItemDetail.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSResChatItemDetail.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqSellItem. A null member returns before anything is written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSellItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqSellItem)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSellItem]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqSellItem.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSReqSellItem.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqEquipAddStar. Example: indent 1 prints the label at 1 and the member at
		/// 2.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqEquipAddStar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqEquipAddStar)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEquipAddStar]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqEquipAddStar.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSReqEquipAddStar.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSResEquipAddStar.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResEquipAddStar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The null test compares the reference only. A present member whose own fields are
			// empty still passes and gets its label.
			if (null == obj.stCSResEquipAddStar)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResEquipAddStar]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSResEquipAddStar.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSResEquipAddStar.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqEquipPreviewTips.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqEquipPreviewTips(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqEquipPreviewTips)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEquipPreviewTips]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqEquipPreviewTips.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSReqEquipPreviewTips.visualize(ref destBuf, indent + 1, separator);
			}
			// A failed member dump may leave partial member text after the label. This helper
			// returns the code and does not roll back the buffer.
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSResEquipPreviewTips in the same way as the other helpers.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResEquipPreviewTips(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResEquipPreviewTips)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResEquipPreviewTips]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSResEquipPreviewTips.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSResEquipPreviewTips.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSNotifyEquipSuiteInfo. The first non-success code from the null check, the
		/// label write or the member's visualize is returned.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyEquipSuiteInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyEquipSuiteInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyEquipSuiteInfo]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSNotifyEquipSuiteInfo.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSNotifyEquipSuiteInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqDismantleEquip.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqDismantleEquip(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqDismantleEquip)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDismantleEquip]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			// Worked case: indent -1 gives label and member both at -1, while indent 0 gives label
			// 0 and member 1.
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqDismantleEquip.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSReqDismantleEquip.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSResDismantleEquip.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResDismantleEquip(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResDismantleEquip)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResDismantleEquip]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSResDismantleEquip.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSResDismantleEquip.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqInlaidStone. The bracketed label always names this member, whatever the
		/// member contains.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqInlaidStone(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqInlaidStone)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqInlaidStone]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqInlaidStone.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSReqInlaidStone.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSResInlaidStone.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResInlaidStone(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Returning here keeps the member's visualize from being called on a null reference.
			if (null == obj.stCSResInlaidStone)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResInlaidStone]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSResInlaidStone.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSResInlaidStone.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqRemoveStone with the shared label-then-member sequence.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqRemoveStone(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqRemoveStone)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqRemoveStone]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqRemoveStone.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSReqRemoveStone.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSResRemoveStone.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResRemoveStone(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResRemoveStone)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResRemoveStone]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSResRemoveStone.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSResRemoveStone.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqComposeOneGoods. With indent 3 the label is at 3 and the member at 4.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqComposeOneGoods(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqComposeOneGoods)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqComposeOneGoods]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqComposeOneGoods.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSReqComposeOneGoods.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSResComposeOneGoods.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResComposeOneGoods(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResComposeOneGoods)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResComposeOneGoods]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSResComposeOneGoods.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSResComposeOneGoods.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqComposeAllGoods. The separator is passed through unchanged to both the
		/// label and the member.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqComposeAllGoods(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqComposeAllGoods)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqComposeAllGoods]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqComposeAllGoods.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSReqComposeAllGoods.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSResComposeAllGoods.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResComposeAllGoods(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResComposeAllGoods)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResComposeAllGoods]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSResComposeAllGoods.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSResComposeAllGoods.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqMoveStar, returning the union null error when the member is not set.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqMoveStar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqMoveStar)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqMoveStar]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqMoveStar.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSReqMoveStar.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSResMoveStar.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResMoveStar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResMoveStar)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResMoveStar]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSResMoveStar.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSResMoveStar.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSNotifyGiftItem, following the same error order as the other helpers: null
		/// member, then label, then member.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyGiftItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyGiftItem)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyGiftItem]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSNotifyGiftItem.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSNotifyGiftItem.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSNotifyRefreshItemTime.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyRefreshItemTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyRefreshItemTime)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyRefreshItemTime]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			// The indent only moves one level down here. Any further nesting inside the member is
			// handled by its own visualize, starting from the value passed.
			if (0 > indent) 
			{
				tdrRet = obj.stCSNotifyRefreshItemTime.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSNotifyRefreshItemTime.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSResLookOtherPlayerPartInfo.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResLookOtherPlayerPartInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResLookOtherPlayerPartInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResLookOtherPlayerPartInfo]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSResLookOtherPlayerPartInfo.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSResLookOtherPlayerPartInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqSelectGift.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSelectGift(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqSelectGift)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSelectGift]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqSelectGift.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSReqSelectGift.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSReqEquipUpgrade. A null member, a failed label, or the member's own result
		/// ends the call, in that order.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqEquipUpgrade(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqEquipUpgrade)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEquipUpgrade]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			if (0 > indent) 
			{
				tdrRet = obj.stCSReqEquipUpgrade.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSReqEquipUpgrade.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
		
		/// <summary>
		/// Dumps obj.stCSResEquipUpgrade. For indent 4 the label is printed at 4 and the member at
		/// 5, and a negative indent is kept as it is.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResEquipUpgrade(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdrRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResEquipUpgrade)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			tdrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResEquipUpgrade]", true);
			if( TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			// Both branches pass the same buffer and separator, so the only difference between
			// them is whether the indent is raised by one.
			if (0 > indent) 
			{
				tdrRet = obj.stCSResEquipUpgrade.visualize(ref destBuf, indent, separator);
			}
			else 
			{
				tdrRet = obj.stCSResEquipUpgrade.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != tdrRet) return tdrRet;
			return tdrRet;
		}
	}
}
