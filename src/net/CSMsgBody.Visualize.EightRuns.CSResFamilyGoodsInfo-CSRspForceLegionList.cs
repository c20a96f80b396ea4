namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Writes the stCSResFamilyGoodsInfo member as a bracketed header followed by that member's
		/// own fields. Every method below repeats this shape for one member. obj itself must not be
		/// null, because only the member is checked before it is dereferenced.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResFamilyGoodsInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			// A null member returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before anything is
			// printed, so this case never leaves a header without a body in the buffer.
			if (obj.stCSResFamilyGoodsInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// The header has to go out before the nested call so the member's fields appear under
			// it. It uses the same indent and separator as the caller's own lines.
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFamilyGoodsInfo]", true);
			// Any printing error stops here and is handed back unchanged, so no nested fields are
			// written after a failed header.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Nested fields go one level deeper only for a non-negative indent: 0 becomes 1 and 2
			// becomes 3, while a negative value such as -1 is forwarded as -1. The nested call's
			// result is the method's result.
			return obj.stCSResFamilyGoodsInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSNotifyPlantRoundTaskProgress under its bracketed header; a null member
		/// returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyPlantRoundTaskProgress(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyPlantRoundTaskProgress == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPlantRoundTaskProgress]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyPlantRoundTaskProgress.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqUnbindFamilyWXGroup is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqUnbindFamilyWXGroup(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqUnbindFamilyWXGroup == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUnbindFamilyWXGroup]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqUnbindFamilyWXGroup.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqDegradeFamilyBuild fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqDegradeFamilyBuild(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqDegradeFamilyBuild == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDegradeFamilyBuild]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqDegradeFamilyBuild.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqSearchFamilyStarEquip sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSearchFamilyStarEquip(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqSearchFamilyStarEquip == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSearchFamilyStarEquip]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqSearchFamilyStarEquip.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSResSearchFamilyStarEquip's own visualize returns after the header;
		/// obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResSearchFamilyStarEquip(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResSearchFamilyStarEquip == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSearchFamilyStarEquip]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResSearchFamilyStarEquip.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSRepUpdatechFamilyStarEquip under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRepUpdatechFamilyStarEquip(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRepUpdatechFamilyStarEquip == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRepUpdatechFamilyStarEquip]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRepUpdatechFamilyStarEquip.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifyFamilyStarEquipValueFull is null-checked first, then its bracketed header is
		/// written, then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFamilyStarEquipValueFull(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyFamilyStarEquipValueFull == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyStarEquipValueFull]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyFamilyStarEquipValueFull.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSNotifyTengSheActStart fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyTengSheActStart(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyTengSheActStart == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTengSheActStart]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyTengSheActStart.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSNotifyTengSheActOver sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyTengSheActOver(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyTengSheActOver == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTengSheActOver]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyTengSheActOver.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqOpenAutoStartFamilyAct's own visualize returns after the header;
		/// obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqOpenAutoStartFamilyAct(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqOpenAutoStartFamilyAct == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOpenAutoStartFamilyAct]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqOpenAutoStartFamilyAct.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSResOpenAutoStartFamilyAct under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResOpenAutoStartFamilyAct(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResOpenAutoStartFamilyAct == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResOpenAutoStartFamilyAct]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResOpenAutoStartFamilyAct.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqCloseAutoStartFamilyAct is null-checked first, then its bracketed header is
		/// written, then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCloseAutoStartFamilyAct(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqCloseAutoStartFamilyAct == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCloseAutoStartFamilyAct]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqCloseAutoStartFamilyAct.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSResCloseAutoStartFamilyAct fails to print, that error is returned
		/// and the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResCloseAutoStartFamilyAct(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResCloseAutoStartFamilyAct == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCloseAutoStartFamilyAct]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResCloseAutoStartFamilyAct.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqModifyFamilyActQuality sit one level past the header, but a
		/// negative indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqModifyFamilyActQuality(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqModifyFamilyActQuality == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqModifyFamilyActQuality]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqModifyFamilyActQuality.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSResModifyFamilyActQuality's own visualize returns after the header;
		/// obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResModifyFamilyActQuality(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResModifyFamilyActQuality == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResModifyFamilyActQuality]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResModifyFamilyActQuality.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqStartFamilyActNow under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqStartFamilyActNow(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqStartFamilyActNow == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqStartFamilyActNow]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqStartFamilyActNow.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifyFamilyActAwardState is null-checked first, then its bracketed header is
		/// written, then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFamilyActAwardState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyFamilyActAwardState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyActAwardState]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyFamilyActAwardState.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqFamilyActAward fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFamilyActAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqFamilyActAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyActAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqFamilyActAward.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSNotifyFamilyActState sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFamilyActState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyFamilyActState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyActState]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyFamilyActState.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSNotifyPlayerFamilyActFinishState's own visualize returns after the
		/// header; obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyPlayerFamilyActFinishState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyPlayerFamilyActFinishState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPlayerFamilyActFinishState]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyPlayerFamilyActFinishState.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqAddFamilyStarEquip under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqAddFamilyStarEquip(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqAddFamilyStarEquip == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAddFamilyStarEquip]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqAddFamilyStarEquip.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSResAddFamilyStarEquip is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResAddFamilyStarEquip(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResAddFamilyStarEquip == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResAddFamilyStarEquip]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResAddFamilyStarEquip.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqFamilyEquipAddStar fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFamilyEquipAddStar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqFamilyEquipAddStar == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyEquipAddStar]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqFamilyEquipAddStar.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSResFamilyEquipAddStar sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResFamilyEquipAddStar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResFamilyEquipAddStar == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFamilyEquipAddStar]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResFamilyEquipAddStar.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqFamilyStarEquipList's own visualize returns after the header;
		/// obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFamilyStarEquipList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqFamilyStarEquipList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyStarEquipList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqFamilyStarEquipList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSResFamilyStarEquipList under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResFamilyStarEquipList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResFamilyStarEquipList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFamilyStarEquipList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResFamilyStarEquipList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifyFamilyStarEquipInfo is null-checked first, then its bracketed header is
		/// written, then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFamilyStarEquipInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyFamilyStarEquipInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyStarEquipInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyFamilyStarEquipInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqHelpFamilyMemberStar fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqHelpFamilyMemberStar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqHelpFamilyMemberStar == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqHelpFamilyMemberStar]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqHelpFamilyMemberStar.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSResHelpFamilyMemberStar sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResHelpFamilyMemberStar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResHelpFamilyMemberStar == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResHelpFamilyMemberStar]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResHelpFamilyMemberStar.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqGetBackFamilyStarEquip's own visualize returns after the header;
		/// obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetBackFamilyStarEquip(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGetBackFamilyStarEquip == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetBackFamilyStarEquip]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGetBackFamilyStarEquip.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSResGetBackFamilyStarEquip under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetBackFamilyStarEquip(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResGetBackFamilyStarEquip == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetBackFamilyStarEquip]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResGetBackFamilyStarEquip.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifyCityWarStart is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyCityWarStart(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyCityWarStart == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCityWarStart]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyCityWarStart.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqEnterCityWar fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqEnterCityWar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqEnterCityWar == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEnterCityWar]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqEnterCityWar.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSResWarProgressInfo sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResWarProgressInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResWarProgressInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResWarProgressInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResWarProgressInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSNotifyWarCountDown's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyWarCountDown(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyWarCountDown == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyWarCountDown]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyWarCountDown.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqWarChariot under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqWarChariot(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqWarChariot == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqWarChariot]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqWarChariot.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifyMonsterState is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyMonsterState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyMonsterState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyMonsterState]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyMonsterState.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSNotifyWarBetInfo fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyWarBetInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyWarBetInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyWarBetInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyWarBetInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqAllWarState sit one level past the header, but a negative indent is
		/// passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqAllWarState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqAllWarState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAllWarState]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqAllWarState.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever CSResAllWarState's own visualize returns after the header
		/// "[CSResAllWarState]"; obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_CSResAllWarState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.CSResAllWarState == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[CSResAllWarState]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.CSResAllWarState.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqGetWarHistory under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetWarHistory(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGetWarHistory == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetWarHistory]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGetWarHistory.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSResGetWarHistory is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetWarHistory(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResGetWarHistory == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetWarHistory]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResGetWarHistory.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSTeamInvitePlayerJoinReq fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamInvitePlayerJoinReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamInvitePlayerJoinReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamInvitePlayerJoinReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamInvitePlayerJoinReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSTeamNotifyInviteJoinTeam sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamNotifyInviteJoinTeam(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamNotifyInviteJoinTeam == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamNotifyInviteJoinTeam]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamNotifyInviteJoinTeam.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSTeamNotifyLeaderJoinTeamReq's own visualize returns after the
		/// header; obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamNotifyLeaderJoinTeamReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamNotifyLeaderJoinTeamReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamNotifyLeaderJoinTeamReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamNotifyLeaderJoinTeamReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSTeamKickMemberReq under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamKickMemberReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamKickMemberReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamKickMemberReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamKickMemberReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSTeamMemberJoinAnswer is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamMemberJoinAnswer(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamMemberJoinAnswer == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamMemberJoinAnswer]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamMemberJoinAnswer.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSTeamLeaderJoinAnswer fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamLeaderJoinAnswer(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamLeaderJoinAnswer == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamLeaderJoinAnswer]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamLeaderJoinAnswer.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSTeamTransLeaderReq sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamTransLeaderReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamTransLeaderReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamTransLeaderReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamTransLeaderReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSTeamMemberLeaveTeamReq's own visualize returns after the header;
		/// obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamMemberLeaveTeamReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamMemberLeaveTeamReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamMemberLeaveTeamReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamMemberLeaveTeamReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSTeamMemberLeaveTeamRes under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamMemberLeaveTeamRes(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamMemberLeaveTeamRes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamMemberLeaveTeamRes]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamMemberLeaveTeamRes.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSTeamChangeLeaderNotify is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamChangeLeaderNotify(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamChangeLeaderNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamChangeLeaderNotify]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamChangeLeaderNotify.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSTeamAddMemberNotify fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamAddMemberNotify(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamAddMemberNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamAddMemberNotify]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamAddMemberNotify.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSTeamDelMemberNotify sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamDelMemberNotify(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamDelMemberNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamDelMemberNotify]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamDelMemberNotify.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSTeamMemberOfflineNotify's own visualize returns after the header;
		/// obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamMemberOfflineNotify(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamMemberOfflineNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamMemberOfflineNotify]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamMemberOfflineNotify.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSTeamMemberOnlineNotify under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamMemberOnlineNotify(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamMemberOnlineNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamMemberOnlineNotify]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamMemberOnlineNotify.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSTeamGetNearTeamReq is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamGetNearTeamReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamGetNearTeamReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamGetNearTeamReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamGetNearTeamReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSTeamGetNearTeamRes fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamGetNearTeamRes(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamGetNearTeamRes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamGetNearTeamRes]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamGetNearTeamRes.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSTeamGetNearPlayerReq sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamGetNearPlayerReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamGetNearPlayerReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamGetNearPlayerReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamGetNearPlayerReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSTeamGetNearPlayerRes's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamGetNearPlayerRes(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamGetNearPlayerRes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamGetNearPlayerRes]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamGetNearPlayerRes.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSTeamSettingChangeNotify under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamSettingChangeNotify(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamSettingChangeNotify == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamSettingChangeNotify]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamSettingChangeNotify.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSTeamChangeTeamSettingReq is null-checked first, then its bracketed header is
		/// written, then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamChangeTeamSettingReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamChangeTeamSettingReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamChangeTeamSettingReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamChangeTeamSettingReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSTeamJoinAutoTeamPoolReq fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamJoinAutoTeamPoolReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamJoinAutoTeamPoolReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamJoinAutoTeamPoolReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamJoinAutoTeamPoolReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSTeamLeaveAutoTeamPoolReq sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamLeaveAutoTeamPoolReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamLeaveAutoTeamPoolReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamLeaveAutoTeamPoolReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamLeaveAutoTeamPoolReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSTeamReleaseRecruitReq's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamReleaseRecruitReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamReleaseRecruitReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamReleaseRecruitReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamReleaseRecruitReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSTeamCancelRecruitReq under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamCancelRecruitReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamCancelRecruitReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamCancelRecruitReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamCancelRecruitReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSTeamGetRecruitListReq is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTeamGetRecruitListReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTeamGetRecruitListReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTeamGetRecruitListReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTeamGetRecruitListReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSResRideGlobalInfo fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResRideGlobalInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResRideGlobalInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResRideGlobalInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResRideGlobalInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSNotifyRideLevelup sit one level past the header, but a negative indent
		/// is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyRideLevelup(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyRideLevelup == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyRideLevelup]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyRideLevelup.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSNotifyTotalBreedTime's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyTotalBreedTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyTotalBreedTime == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTotalBreedTime]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyTotalBreedTime.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqBuyRefineCnt under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBuyRefineCnt(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqBuyRefineCnt == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBuyRefineCnt]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqBuyRefineCnt.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSResBuyRefineCnt is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResBuyRefineCnt(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResBuyRefineCnt == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBuyRefineCnt]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResBuyRefineCnt.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqBreed fails to print, that error is returned and the member's
		/// fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBreed(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqBreed == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBreed]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqBreed.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSResBreed sit one level past the header, but a negative indent is
		/// passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResBreed(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResBreed == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBreed]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResBreed.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSInitBreed's own visualize returns after the header; obj must be
		/// non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSInitBreed(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSInitBreed == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSInitBreed]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSInitBreed.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqPutRide under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqPutRide(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqPutRide == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqPutRide]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqPutRide.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSResPutRide is null-checked first, then its bracketed header is written, then its
		/// fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResPutRide(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResPutRide == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResPutRide]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResPutRide.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSSyncPutRide fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSSyncPutRide(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSSyncPutRide == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSSyncPutRide]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSSyncPutRide.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqBreedReady sit one level past the header, but a negative indent is
		/// passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBreedReady(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqBreedReady == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBreedReady]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqBreedReady.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSResBreedReady's own visualize returns after the header; obj must be
		/// non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResBreedReady(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResBreedReady == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBreedReady]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResBreedReady.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqStartBreed under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqStartBreed(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqStartBreed == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqStartBreed]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqStartBreed.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSResStartBreed is null-checked first, then its bracketed header is written, then its
		/// fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResStartBreed(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResStartBreed == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResStartBreed]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResStartBreed.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqUseCrystal fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqUseCrystal(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqUseCrystal == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqUseCrystal]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqUseCrystal.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSResUseCrystal sit one level past the header, but a negative indent is
		/// passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResUseCrystal(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResUseCrystal == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResUseCrystal]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResUseCrystal.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSSyncUseCrystal's own visualize returns after the header; obj must
		/// be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSSyncUseCrystal(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSSyncUseCrystal == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSSyncUseCrystal]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSSyncUseCrystal.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqEndBreed under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqEndBreed(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqEndBreed == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEndBreed]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqEndBreed.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifyEndBreed is null-checked first, then its bracketed header is written, then its
		/// fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyEndBreed(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyEndBreed == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyEndBreed]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyEndBreed.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqXiLianRide fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqXiLianRide(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqXiLianRide == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqXiLianRide]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqXiLianRide.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSResXiLianRide sit one level past the header, but a negative indent is
		/// passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResXiLianRide(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResXiLianRide == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResXiLianRide]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResXiLianRide.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSNotifyEmperorStatus's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyEmperorStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyEmperorStatus == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyEmperorStatus]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyEmperorStatus.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqBidEmperor under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBidEmperor(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqBidEmperor == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBidEmperor]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqBidEmperor.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqSetYuXi is null-checked first, then its bracketed header is written, then its
		/// fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSetYuXi(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqSetYuXi == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSetYuXi]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqSetYuXi.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSNotifyEmpBattleStatus fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyEmpBattleStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyEmpBattleStatus == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyEmpBattleStatus]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyEmpBattleStatus.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSEmperorReqTaxRate sit one level past the header, but a negative indent
		/// is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSEmperorReqTaxRate(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSEmperorReqTaxRate == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSEmperorReqTaxRate]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSEmperorReqTaxRate.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSEmperorResTaxRate's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSEmperorResTaxRate(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSEmperorResTaxRate == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSEmperorResTaxRate]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSEmperorResTaxRate.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSEmperorReqModifyTaxRate under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSEmperorReqModifyTaxRate(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSEmperorReqModifyTaxRate == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSEmperorReqModifyTaxRate]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSEmperorReqModifyTaxRate.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqCheckBidEmperor is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCheckBidEmperor(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqCheckBidEmperor == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCheckBidEmperor]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqCheckBidEmperor.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSResCheckBidEmperor fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResCheckBidEmperor(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResCheckBidEmperor == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCheckBidEmperor]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResCheckBidEmperor.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSNotifySetYuXi sit one level past the header, but a negative indent is
		/// passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifySetYuXi(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifySetYuXi == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySetYuXi]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifySetYuXi.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqEmpEnterBattle's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqEmpEnterBattle(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqEmpEnterBattle == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEmpEnterBattle]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqEmpEnterBattle.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSNotifyCountryCarryStart under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyCountryCarryStart(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyCountryCarryStart == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCountryCarryStart]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyCountryCarryStart.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifyCountryCarryStop is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyCountryCarryStop(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyCountryCarryStop == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCountryCarryStop]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyCountryCarryStop.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqGetCountryCarryInfo fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetCountryCarryInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGetCountryCarryInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetCountryCarryInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGetCountryCarryInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSResFetchNewSvrWarBattleChaosAward sit one level past the header, but a
		/// negative indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResFetchNewSvrWarBattleChaosAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResFetchNewSvrWarBattleChaosAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFetchNewSvrWarBattleChaosAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResFetchNewSvrWarBattleChaosAward.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSNotifyMidasOperation's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyMidasOperation(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyMidasOperation == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyMidasOperation]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyMidasOperation.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSNotifyMidasTssInfo under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyMidasTssInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyMidasTssInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyMidasTssInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyMidasTssInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqSetMixedPay is null-checked first, then its bracketed header is written, then its
		/// fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSetMixedPay(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqSetMixedPay == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSetMixedPay]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqSetMixedPay.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSNotifyMoneyChanged fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyMoneyChanged(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyMoneyChanged == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyMoneyChanged]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyMoneyChanged.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqFirstSaveGiftInfo sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFirstSaveGiftInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqFirstSaveGiftInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFirstSaveGiftInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqFirstSaveGiftInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSRspFirstSaveGiftInfo's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspFirstSaveGiftInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspFirstSaveGiftInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspFirstSaveGiftInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspFirstSaveGiftInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqGetFirstSaveGift under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetFirstSaveGift(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGetFirstSaveGift == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetFirstSaveGift]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGetFirstSaveGift.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifyTokenExpire is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyTokenExpire(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyTokenExpire == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTokenExpire]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyTokenExpire.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSNotifyRefreshToken fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyRefreshToken(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyRefreshToken == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyRefreshToken]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyRefreshToken.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSNotifyMoneyNotEnough sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyMoneyNotEnough(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyMoneyNotEnough == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyMoneyNotEnough]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyMoneyNotEnough.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqTpayBuyGoodsInfo's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqTpayBuyGoodsInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqTpayBuyGoodsInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqTpayBuyGoodsInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqTpayBuyGoodsInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSRspTpayBuyGoodsInfo under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspTpayBuyGoodsInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspTpayBuyGoodsInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspTpayBuyGoodsInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspTpayBuyGoodsInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifyTpayBuyGoodsInfo is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyTpayBuyGoodsInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyTpayBuyGoodsInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTpayBuyGoodsInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyTpayBuyGoodsInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqBuyTpayGoods fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBuyTpayGoods(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqBuyTpayGoods == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBuyTpayGoods]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqBuyTpayGoods.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSRspBuyTpayGoods sit one level past the header, but a negative indent
		/// is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspBuyTpayGoods(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspBuyTpayGoods == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspBuyTpayGoods]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspBuyTpayGoods.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSRspMidasOperation's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspMidasOperation(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspMidasOperation == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspMidasOperation]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspMidasOperation.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSNotifyPayGold under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyPayGold(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyPayGold == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyPayGold]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyPayGold.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSRspNotifyPayGold is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspNotifyPayGold(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspNotifyPayGold == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspNotifyPayGold]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspNotifyPayGold.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSNotifyClientSettingEx fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyClientSettingEx(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyClientSettingEx == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyClientSettingEx]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyClientSettingEx.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSUpdateClientSettingEx sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSUpdateClientSettingEx(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSUpdateClientSettingEx == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSUpdateClientSettingEx]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSUpdateClientSettingEx.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqFeedback's own visualize returns after the header; obj must be
		/// non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFeedback(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqFeedback == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFeedback]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqFeedback.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSResFeedback under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResFeedback(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResFeedback == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFeedback]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResFeedback.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqAccountInfo is null-checked first, then its bracketed header is written, then its
		/// fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqAccountInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqAccountInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAccountInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqAccountInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSRspAccountInfo fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspAccountInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspAccountInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspAccountInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspAccountInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSTestMsg sit one level past the header, but a negative indent is passed
		/// through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSTestMsg(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSTestMsg == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSTestMsg]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSTestMsg.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSFollowTeamArmyReq's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSFollowTeamArmyReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSFollowTeamArmyReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSFollowTeamArmyReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSFollowTeamArmyReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSCancelFollowTeamArmy under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSCancelFollowTeamArmy(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSCancelFollowTeamArmy == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSCancelFollowTeamArmy]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSCancelFollowTeamArmy.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifyTeamMemberFollowArmyStateChange is null-checked first, then its bracketed
		/// header is written, then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyTeamMemberFollowArmyStateChange(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyTeamMemberFollowArmyStateChange == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTeamMemberFollowArmyStateChange]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyTeamMemberFollowArmyStateChange.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSNotifyTeamMemberFollowArmyStar fails to print, that error is
		/// returned and the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyTeamMemberFollowArmyStar(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyTeamMemberFollowArmyStar == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyTeamMemberFollowArmyStar]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyTeamMemberFollowArmyStar.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSNotifyFollowArmyLeaderAccpetTask sit one level past the header, but a
		/// negative indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFollowArmyLeaderAccpetTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyFollowArmyLeaderAccpetTask == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFollowArmyLeaderAccpetTask]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyFollowArmyLeaderAccpetTask.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSNotifyFollowArmyLeaderCommitTask's own visualize returns after the
		/// header; obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFollowArmyLeaderCommitTask(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyFollowArmyLeaderCommitTask == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFollowArmyLeaderCommitTask]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyFollowArmyLeaderCommitTask.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSNotifyFollowArmyLeaderStartGatherJingshu under its bracketed header; a null
		/// member returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFollowArmyLeaderStartGatherJingshu(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyFollowArmyLeaderStartGatherJingshu == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFollowArmyLeaderStartGatherJingshu]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyFollowArmyLeaderStartGatherJingshu.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifyFollowArmyLeaderCommitJingshu is null-checked first, then its bracketed header
		/// is written, then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFollowArmyLeaderCommitJingshu(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyFollowArmyLeaderCommitJingshu == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFollowArmyLeaderCommitJingshu]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyFollowArmyLeaderCommitJingshu.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSResDoPlayerLike fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResDoPlayerLike(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResDoPlayerLike == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResDoPlayerLike]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResDoPlayerLike.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSLearnBingShuReq sit one level past the header, but a negative indent
		/// is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSLearnBingShuReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSLearnBingShuReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSLearnBingShuReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSLearnBingShuReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSLearnBingShuRes's own visualize returns after the header; obj must
		/// be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSLearnBingShuRes(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSLearnBingShuRes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSLearnBingShuRes]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSLearnBingShuRes.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSQueryBingShuLearnInfoReq under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSQueryBingShuLearnInfoReq(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSQueryBingShuLearnInfoReq == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSQueryBingShuLearnInfoReq]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSQueryBingShuLearnInfoReq.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifyLearnBingShuList is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyLearnBingShuList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyLearnBingShuList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyLearnBingShuList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyLearnBingShuList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSNotifyBenefitButtonRedHint fails to print, that error is returned
		/// and the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyBenefitButtonRedHint(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyBenefitButtonRedHint == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBenefitButtonRedHint]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyBenefitButtonRedHint.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSNotifyBenefitTabList sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyBenefitTabList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyBenefitTabList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBenefitTabList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyBenefitTabList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqOpenBenefitPanel's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqOpenBenefitPanel(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqOpenBenefitPanel == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOpenBenefitPanel]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqOpenBenefitPanel.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSResOpenBenefitPanel under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResOpenBenefitPanel(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResOpenBenefitPanel == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResOpenBenefitPanel]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResOpenBenefitPanel.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqGetBenefitData is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetBenefitData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGetBenefitData == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetBenefitData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGetBenefitData.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSResGetBenefitData fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetBenefitData(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResGetBenefitData == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetBenefitData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResGetBenefitData.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqGetBenefitAward sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetBenefitAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGetBenefitAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetBenefitAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGetBenefitAward.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSResGetBenefitAward's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetBenefitAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResGetBenefitAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetBenefitAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResGetBenefitAward.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqGoSurvey under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGoSurvey(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGoSurvey == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGoSurvey]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGoSurvey.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSResGoSurvey is null-checked first, then its bracketed header is written, then its
		/// fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGoSurvey(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResGoSurvey == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGoSurvey]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResGoSurvey.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqClickBenefitTab fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqClickBenefitTab(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqClickBenefitTab == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqClickBenefitTab]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqClickBenefitTab.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSNotifyXsgiftExtraInfo sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyXsgiftExtraInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyXsgiftExtraInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyXsgiftExtraInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyXsgiftExtraInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSResGetXsgiftAward's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetXsgiftAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResGetXsgiftAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetXsgiftAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResGetXsgiftAward.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSNotifyXsgiftTabList under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyXsgiftTabList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyXsgiftTabList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyXsgiftTabList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyXsgiftTabList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifyXsgiftAllEntry is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyXsgiftAllEntry(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyXsgiftAllEntry == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyXsgiftAllEntry]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyXsgiftAllEntry.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSNotifyXsgiftEntryChange fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyXsgiftEntryChange(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyXsgiftEntryChange == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyXsgiftEntryChange]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyXsgiftEntryChange.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqGetXsgiftAward sit one level past the header, but a negative indent
		/// is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetXsgiftAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGetXsgiftAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetXsgiftAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGetXsgiftAward.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSNotifyBeginnerSigninInfo's own visualize returns after the header;
		/// obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyBeginnerSigninInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyBeginnerSigninInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBeginnerSigninInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyBeginnerSigninInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqBeginnerSigninAward under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBeginnerSigninAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqBeginnerSigninAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBeginnerSigninAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqBeginnerSigninAward.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSResBeginnerSigninAward is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResBeginnerSigninAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResBeginnerSigninAward == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBeginnerSigninAward]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResBeginnerSigninAward.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSNotifyOperationActCtrlInfo fails to print, that error is returned
		/// and the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyOperationActCtrlInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyOperationActCtrlInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyOperationActCtrlInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyOperationActCtrlInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqOperationActBriefInfo sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqOperationActBriefInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqOperationActBriefInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOperationActBriefInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqOperationActBriefInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSResOperationActBriefInfo's own visualize returns after the header;
		/// obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResOperationActBriefInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResOperationActBriefInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResOperationActBriefInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResOperationActBriefInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqSetSimpleActAttr under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSetSimpleActAttr(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqSetSimpleActAttr == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSetSimpleActAttr]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqSetSimpleActAttr.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifySimpleActAttr is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifySimpleActAttr(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifySimpleActAttr == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifySimpleActAttr]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifySimpleActAttr.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSNotifyShowBeginnerSignPage fails to print, that error is returned
		/// and the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyShowBeginnerSignPage(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyShowBeginnerSignPage == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyShowBeginnerSignPage]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyShowBeginnerSignPage.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqOpenOperationBossActTag sit one level past the header, but a
		/// negative indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqOpenOperationBossActTag(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqOpenOperationBossActTag == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOpenOperationBossActTag]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqOpenOperationBossActTag.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSResOpenOperationBossActTag's own visualize returns after the
		/// header; obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResOpenOperationBossActTag(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResOpenOperationBossActTag == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResOpenOperationBossActTag]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResOpenOperationBossActTag.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqFeedOperationBoss under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFeedOperationBoss(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqFeedOperationBoss == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFeedOperationBoss]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqFeedOperationBoss.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSResGetShopTabPage is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetShopTabPage(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResGetShopTabPage == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetShopTabPage]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResGetShopTabPage.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqShopBuy fails to print, that error is returned and the member's
		/// fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqShopBuy(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqShopBuy == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqShopBuy]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqShopBuy.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSResShopBuy sit one level past the header, but a negative indent is
		/// passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResShopBuy(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResShopBuy == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResShopBuy]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResShopBuy.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqGetConsignmentAddInfo's own visualize returns after the header;
		/// obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetConsignmentAddInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGetConsignmentAddInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetConsignmentAddInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGetConsignmentAddInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSResGetConsignmentAddInfo under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetConsignmentAddInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResGetConsignmentAddInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetConsignmentAddInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResGetConsignmentAddInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqAddConsignmentItem is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqAddConsignmentItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqAddConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAddConsignmentItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqAddConsignmentItem.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSResAddConsignmentItem fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResAddConsignmentItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResAddConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResAddConsignmentItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResAddConsignmentItem.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqFilterConsignmentList sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFilterConsignmentList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqFilterConsignmentList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFilterConsignmentList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqFilterConsignmentList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSResFilterConsignmentList's own visualize returns after the header;
		/// obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResFilterConsignmentList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResFilterConsignmentList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResFilterConsignmentList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResFilterConsignmentList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqBuyConsignmentItem under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBuyConsignmentItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqBuyConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBuyConsignmentItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqBuyConsignmentItem.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSResBuyConsignmentItem is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResBuyConsignmentItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResBuyConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBuyConsignmentItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResBuyConsignmentItem.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqRoleConsignmentItem fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqRoleConsignmentItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqRoleConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqRoleConsignmentItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqRoleConsignmentItem.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSResRoleConsignmentItem sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResRoleConsignmentItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResRoleConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResRoleConsignmentItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResRoleConsignmentItem.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqCancelConsignmentItem's own visualize returns after the header;
		/// obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCancelConsignmentItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqCancelConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCancelConsignmentItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqCancelConsignmentItem.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSResCancelConsignmentItem under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResCancelConsignmentItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResCancelConsignmentItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCancelConsignmentItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResCancelConsignmentItem.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqBuyBackItemInfo is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBuyBackItemInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqBuyBackItemInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBuyBackItemInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqBuyBackItemInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSNotifyBuyBackItemInfo fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyBuyBackItemInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyBuyBackItemInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBuyBackItemInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyBuyBackItemInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqSellItemToBindSilver sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSellItemToBindSilver(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqSellItemToBindSilver == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSellItemToBindSilver]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqSellItemToBindSilver.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqBuyBackItem's own visualize returns after the header; obj must
		/// be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBuyBackItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqBuyBackItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBuyBackItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqBuyBackItem.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSResSellItemToBindSilver under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResSellItemToBindSilver(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResSellItemToBindSilver == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSellItemToBindSilver]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResSellItemToBindSilver.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSResBuyBackItem is null-checked first, then its bracketed header is written, then its
		/// fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResBuyBackItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResBuyBackItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBuyBackItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResBuyBackItem.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqInstantBuyItem fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqInstantBuyItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqInstantBuyItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqInstantBuyItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqInstantBuyItem.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqGetMallItemPrice sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetMallItemPrice(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGetMallItemPrice == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetMallItemPrice]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGetMallItemPrice.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSRspGetMallItemPrice's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspGetMallItemPrice(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspGetMallItemPrice == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspGetMallItemPrice]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspGetMallItemPrice.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqOpenExchangeTag under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqOpenExchangeTag(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqOpenExchangeTag == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOpenExchangeTag]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqOpenExchangeTag.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSResOpenExchangeTag is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResOpenExchangeTag(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResOpenExchangeTag == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResOpenExchangeTag]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResOpenExchangeTag.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqExchangeItem fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqExchangeItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqExchangeItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqExchangeItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqExchangeItem.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSResExchangeItem sit one level past the header, but a negative indent
		/// is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResExchangeItem(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResExchangeItem == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResExchangeItem]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResExchangeItem.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqCheckIfCanExchange's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCheckIfCanExchange(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqCheckIfCanExchange == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCheckIfCanExchange]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqCheckIfCanExchange.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSResCheckIfCanExchange under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResCheckIfCanExchange(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResCheckIfCanExchange == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResCheckIfCanExchange]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResCheckIfCanExchange.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqSearchConsignmentName is null-checked first, then its bracketed header is
		/// written, then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSearchConsignmentName(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqSearchConsignmentName == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSearchConsignmentName]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqSearchConsignmentName.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSResSearchConsignmentName fails to print, that error is returned
		/// and the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResSearchConsignmentName(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResSearchConsignmentName == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResSearchConsignmentName]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResSearchConsignmentName.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqGetAllConsignment sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetAllConsignment(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGetAllConsignment == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetAllConsignment]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGetAllConsignment.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSResGetAllConsignment's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGetAllConsignment(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResGetAllConsignment == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGetAllConsignment]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResGetAllConsignment.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqGetMoneyConsignmentAddInfo under its bracketed header; a null member
		/// returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetMoneyConsignmentAddInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGetMoneyConsignmentAddInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetMoneyConsignmentAddInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGetMoneyConsignmentAddInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifyCoupleCommonInfo is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyCoupleCommonInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyCoupleCommonInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCoupleCommonInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyCoupleCommonInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqReceiveWeddingSouvenir fails to print, that error is returned
		/// and the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqReceiveWeddingSouvenir(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqReceiveWeddingSouvenir == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqReceiveWeddingSouvenir]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqReceiveWeddingSouvenir.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqChangeMarriageMotto sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqChangeMarriageMotto(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqChangeMarriageMotto == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqChangeMarriageMotto]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqChangeMarriageMotto.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqLearnCoupleSkill's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqLearnCoupleSkill(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqLearnCoupleSkill == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqLearnCoupleSkill]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqLearnCoupleSkill.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqCoupleCommonInfo under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCoupleCommonInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqCoupleCommonInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCoupleCommonInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqCoupleCommonInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqWeddingActInfo is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqWeddingActInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqWeddingActInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqWeddingActInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqWeddingActInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSNotifyWeddingActInfo fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyWeddingActInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyWeddingActInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyWeddingActInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyWeddingActInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqCancelWeddingAct sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCancelWeddingAct(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqCancelWeddingAct == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCancelWeddingAct]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqCancelWeddingAct.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSNotifyCancelWeddingAct's own visualize returns after the header;
		/// obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyCancelWeddingAct(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyCancelWeddingAct == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCancelWeddingAct]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyCancelWeddingAct.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqOpenWeddingAct under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqOpenWeddingAct(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqOpenWeddingAct == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqOpenWeddingAct]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqOpenWeddingAct.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSResOpenWeddingAct is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResOpenWeddingAct(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResOpenWeddingAct == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResOpenWeddingAct]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResOpenWeddingAct.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqInviteXiyanGuest fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqInviteXiyanGuest(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqInviteXiyanGuest == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqInviteXiyanGuest]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqInviteXiyanGuest.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqGuestEnterXiyan sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGuestEnterXiyan(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGuestEnterXiyan == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGuestEnterXiyan]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGuestEnterXiyan.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSNotifyXiyanBriefInfo's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyXiyanBriefInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyXiyanBriefInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyXiyanBriefInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyXiyanBriefInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqGuestGiveCashGift under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGuestGiveCashGift(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGuestGiveCashGift == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGuestGiveCashGift]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGuestGiveCashGift.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSResGuestGiveCashGift is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResGuestGiveCashGift(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResGuestGiveCashGift == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResGuestGiveCashGift]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResGuestGiveCashGift.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqHostBaitang fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqHostBaitang(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqHostBaitang == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqHostBaitang]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqHostBaitang.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqHostYinjiu sit one level past the header, but a negative indent is
		/// passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqHostYinjiu(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqHostYinjiu == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqHostYinjiu]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqHostYinjiu.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqXiyanDance's own visualize returns after the header; obj must be
		/// non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqXiyanDance(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqXiyanDance == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqXiyanDance]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqXiyanDance.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqGuestWish under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGuestWish(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqGuestWish == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGuestWish]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqGuestWish.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqHostDongFang is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqHostDongFang(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqHostDongFang == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqHostDongFang]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqHostDongFang.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqHostQTEResult fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqHostQTEResult(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqHostQTEResult == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqHostQTEResult]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqHostQTEResult.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSNotifyDongFangResult sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyDongFangResult(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyDongFangResult == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyDongFangResult]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyDongFangResult.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSNotifyXiyanHostAct's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyXiyanHostAct(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyXiyanHostAct == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyXiyanHostAct]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyXiyanHostAct.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqSprinkleCandy under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSprinkleCandy(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqSprinkleCandy == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSprinkleCandy]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqSprinkleCandy.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqXunyouWish is null-checked first, then its bracketed header is written, then its
		/// fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqXunyouWish(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqXunyouWish == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqXunyouWish]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqXunyouWish.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqCountryWeddingList fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCountryWeddingList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqCountryWeddingList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCountryWeddingList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqCountryWeddingList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSNotifyCountryWeddingList sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyCountryWeddingList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyCountryWeddingList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyCountryWeddingList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyCountryWeddingList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqBookCountryWedding's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBookCountryWedding(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqBookCountryWedding == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBookCountryWedding]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqBookCountryWedding.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSResBookCountryWedding under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResBookCountryWedding(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResBookCountryWedding == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBookCountryWedding]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResBookCountryWedding.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqLikeCommander is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqLikeCommander(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqLikeCommander == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqLikeCommander]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqLikeCommander.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSResLikeCommander fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResLikeCommander(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResLikeCommander == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResLikeCommander]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResLikeCommander.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSNotifyClearLikeCommander sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyClearLikeCommander(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyClearLikeCommander == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyClearLikeCommander]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyClearLikeCommander.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqBuyNanManClothes's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBuyNanManClothes(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqBuyNanManClothes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBuyNanManClothes]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqBuyNanManClothes.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSResBuyNanManClothes under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResBuyNanManClothes(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSResBuyNanManClothes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBuyNanManClothes]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSResBuyNanManClothes.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqApplyJoinLegion is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqApplyJoinLegion(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqApplyJoinLegion == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqApplyJoinLegion]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqApplyJoinLegion.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSRspApplyJoinLegion fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspApplyJoinLegion(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspApplyJoinLegion == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspApplyJoinLegion]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspApplyJoinLegion.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqApplyLegionFamilyList sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqApplyLegionFamilyList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqApplyLegionFamilyList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqApplyLegionFamilyList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqApplyLegionFamilyList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSRspApplyLegionFamilyList's own visualize returns after the header;
		/// obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspApplyLegionFamilyList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspApplyLegionFamilyList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspApplyLegionFamilyList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspApplyLegionFamilyList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqAnswerApplyLegion under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqAnswerApplyLegion(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqAnswerApplyLegion == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAnswerApplyLegion]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqAnswerApplyLegion.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSRspAnswerApplyLegion is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspAnswerApplyLegion(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspAnswerApplyLegion == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspAnswerApplyLegion]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspAnswerApplyLegion.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqSetLegionRecruitStat fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSetLegionRecruitStat(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqSetLegionRecruitStat == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSetLegionRecruitStat]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqSetLegionRecruitStat.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSRspSetLegionRecruitStat sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspSetLegionRecruitStat(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspSetLegionRecruitStat == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspSetLegionRecruitStat]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspSetLegionRecruitStat.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSNotifyLegionRedPoint's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyLegionRedPoint(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyLegionRedPoint == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyLegionRedPoint]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyLegionRedPoint.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqSetLegionFlagName under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSetLegionFlagName(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqSetLegionFlagName == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSetLegionFlagName]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqSetLegionFlagName.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqSetLegionDeclaration is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSetLegionDeclaration(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqSetLegionDeclaration == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSetLegionDeclaration]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqSetLegionDeclaration.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqKickLegionFamily fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqKickLegionFamily(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqKickLegionFamily == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqKickLegionFamily]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqKickLegionFamily.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqLegionRecruitFamilyList sit one level past the header, but a
		/// negative indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqLegionRecruitFamilyList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqLegionRecruitFamilyList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqLegionRecruitFamilyList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqLegionRecruitFamilyList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSRspLegionRecruitFamilyList's own visualize returns after the
		/// header; obj must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspLegionRecruitFamilyList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspLegionRecruitFamilyList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspLegionRecruitFamilyList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspLegionRecruitFamilyList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqLegionRecruitFamily under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqLegionRecruitFamily(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqLegionRecruitFamily == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqLegionRecruitFamily]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqLegionRecruitFamily.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSNotifyLegionRecruitFamily is null-checked first, then its bracketed header is
		/// written, then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyLegionRecruitFamily(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyLegionRecruitFamily == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyLegionRecruitFamily]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyLegionRecruitFamily.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqAnswerLegionRecruitFamily fails to print, that error is
		/// returned and the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqAnswerLegionRecruitFamily(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqAnswerLegionRecruitFamily == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAnswerLegionRecruitFamily]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqAnswerLegionRecruitFamily.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqLeaveLegion sit one level past the header, but a negative indent is
		/// passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqLeaveLegion(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqLeaveLegion == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqLeaveLegion]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqLeaveLegion.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqLegionInfo's own visualize returns after the header; obj must be
		/// non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqLegionInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqLegionInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqLegionInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqLegionInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqSgzConfInfo under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqSgzConfInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqSgzConfInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqSgzConfInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqSgzConfInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSRspSgzConfInfo is null-checked first, then its bracketed header is written, then its
		/// fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspSgzConfInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspSgzConfInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspSgzConfInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspSgzConfInfo.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSRspSetLegionFlagName fails to print, that error is returned and
		/// the member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspSetLegionFlagName(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspSetLegionFlagName == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspSetLegionFlagName]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspSetLegionFlagName.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSRspSetLegionDeclaration sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspSetLegionDeclaration(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspSetLegionDeclaration == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspSetLegionDeclaration]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspSetLegionDeclaration.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSRspKickLegionFamily's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspKickLegionFamily(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspKickLegionFamily == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspKickLegionFamily]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspKickLegionFamily.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSNotifyLeaveLegion under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyLeaveLegion(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyLeaveLegion == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyLeaveLegion]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyLeaveLegion.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSReqDepositLegionFund is null-checked first, then its bracketed header is written,
		/// then its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqDepositLegionFund(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqDepositLegionFund == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqDepositLegionFund]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqDepositLegionFund.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSReqTakeLegionFund fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqTakeLegionFund(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqTakeLegionFund == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqTakeLegionFund]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqTakeLegionFund.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqRecruitLegionList sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqRecruitLegionList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqRecruitLegionList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqRecruitLegionList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqRecruitLegionList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSRspRecruitLegionList's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspRecruitLegionList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspRecruitLegionList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspRecruitLegionList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspRecruitLegionList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSReqRecruitLegion under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqRecruitLegion(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqRecruitLegion == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqRecruitLegion]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqRecruitLegion.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// stCSRspRecruitLegion is null-checked first, then its bracketed header is written, then
		/// its fields one level deeper.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspRecruitLegion(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspRecruitLegion == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspRecruitLegion]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspRecruitLegion.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// If the header for stCSNotifyRecruitLegion fails to print, that error is returned and the
		/// member's fields are skipped.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyRecruitLegion(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSNotifyRecruitLegion == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyRecruitLegion]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSNotifyRecruitLegion.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// The fields of stCSReqAnswerLegionRecruit sit one level past the header, but a negative
		/// indent is passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqAnswerLegionRecruit(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqAnswerLegionRecruit == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqAnswerLegionRecruit]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqAnswerLegionRecruit.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Returns whatever stCSReqForceLegionList's own visualize returns after the header; obj
		/// must be non-null, and only the member is checked.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqForceLegionList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSReqForceLegionList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqForceLegionList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSReqForceLegionList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}

		/// <summary>
		/// Prints stCSRspForceLegionList under its bracketed header; a null member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspForceLegionList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			if (obj.stCSRspForceLegionList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			TdrError.ErrorType ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspForceLegionList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return obj.stCSRspForceLegionList.visualize(ref destBuf, indent < 0 ? indent : indent + 1, separator);
		}
	}
}
