/*
 * Serializes one chosen member of the CSMsgBody union into a TdrWriteBuf, with one private static
 * helper per member field. Every helper follows the same path: it reads its own field from the
 * passed CSMsgBody, turns a null field into TDR_ERR_UNION_SELECTE_FIELD_IS_NULL instead of letting
 * a NullReferenceException escape, and otherwise hands the same destBuf and cutVer to that field's
 * own pack method and returns its status. The helpers share no state beyond the buffer passed by
 * ref, and none depends on another having run first. Callers must check the returned code, since
 * these helpers report failure only by return value and undo nothing the nested pack has already
 * written.
 */
namespace net
{
    public partial class CSMsgBody
    {
			#region 装备精炼相关协议

			/// <summary>
			/// Packs obj.stCSNotifyCanLvlupDressItem; being private static, it is reachable only
			/// from code inside CSMsgBody, and it reads nothing from obj except this one field.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyCanLvlupDressItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				// This check must come before the pack call: invoking pack on a null field would
				// throw, while returning a code lets the caller handle an unset union member like
				// any other packing failure.
				if (obj.stCSNotifyCanLvlupDressItem == null)
				{
					// Nothing is written to destBuf on this path, so the buffer is left exactly as
					// the caller passed it.
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				// destBuf is passed on by ref, so whatever the nested pack does to the caller's
				// buffer variable reaches the caller; cutVer is forwarded untouched, because this
				// helper does no version handling of its own.
				iRet = (obj.stCSNotifyCanLvlupDressItem).pack(ref destBuf, cutVer);
				// Any code other than TDR_NO_ERROR from the nested pack is returned unchanged, so
				// the caller sees the exact failure reason rather than a generic one.
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				// Reaching here means the nested pack returned TDR_NO_ERROR, which is what the
				// helper reports.
				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqIxdefenUpDressItem the same way: null field gives
			/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, otherwise the field's own pack result is
			/// returned.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqIxdefenUpDressItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				// Example: with the field null, the method returns at once and
				// stCSReqIxdefenUpDressItem.pack is never called.
				if (obj.stCSReqIxdefenUpDressItem == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqIxdefenUpDressItem).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSResIxdefenUpDressItem; the returned code is either the null-field
			/// error or whatever that field's pack returns, with no third outcome from this method.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResIxdefenUpDressItem(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSResIxdefenUpDressItem == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSResIxdefenUpDressItem).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}
			#endregion

			#region 衣橱

			/// <summary>
			/// Packs obj.stCSReqDressWardrobeAttr, forwarding the caller's buffer and cutVer
			/// without change.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqDressWardrobeAttr(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqDressWardrobeAttr == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				// Only this field is serialized here; any other non-null fields on obj are ignored
				// by this helper.
				iRet = (obj.stCSReqDressWardrobeAttr).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSResDressWardrobeAttr; a null field is reported by code rather than by
			/// exception.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResDressWardrobeAttr(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSResDressWardrobeAttr == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				// If this nested pack fails partway, the helper does not rewind destBuf, so bytes
				// already written by it remain.
				iRet = (obj.stCSResDressWardrobeAttr).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqUsedDressItemList; the null check guards the single dereference of
			/// the field below.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqUsedDressItemList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqUsedDressItemList == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqUsedDressItemList).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSResUsedDressItemList with the same null-check-then-delegate steps as
			/// every other helper here.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResUsedDressItemList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSResUsedDressItemList == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				// The list content, however long, is serialized entirely by the field's own pack,
				// not by this helper.
				iRet = (obj.stCSResUsedDressItemList).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			#endregion
			#region 军衔

			/// <summary>
			/// Packs obj.stCSReqMilitaryLevelUp; result is TDR_ERR_UNION_SELECTE_FIELD_IS_NULL for
			/// a null field, else the nested pack's code.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqMilitaryLevelUp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqMilitaryLevelUp == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqMilitaryLevelUp).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSResMilitaryLevelUp, passing destBuf by ref so the caller's buffer
			/// variable reflects the nested write.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResMilitaryLevelUp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSResMilitaryLevelUp == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSResMilitaryLevelUp).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqGetMilitaryAward; this helper holds no state, so calling it twice
			/// for the same obj simply runs the nested pack twice into the same buffer.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqGetMilitaryAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqGetMilitaryAward == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqGetMilitaryAward).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSResGetMilitaryAward; a failure code from its pack is handed back as
			/// is.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResGetMilitaryAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSResGetMilitaryAward == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSResGetMilitaryAward).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqGetMilitaryAwardStatus, rejecting a null field before any write
			/// happens.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqGetMilitaryAwardStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqGetMilitaryAwardStatus == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqGetMilitaryAwardStatus).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSResGetMilitaryAwardStatus; cutVer goes straight to the nested pack,
			/// which alone decides how the version affects the output.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResGetMilitaryAwardStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSResGetMilitaryAwardStatus == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSResGetMilitaryAwardStatus).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqBurnMilitaryArmMerit via the field's own pack method.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqBurnMilitaryArmMerit(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqBurnMilitaryArmMerit == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				// The field is read once after the null check, so the object checked is the object
				// packed.
				iRet = (obj.stCSReqBurnMilitaryArmMerit).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSResBurnMilitaryArmMerit; null field yields
			/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResBurnMilitaryArmMerit(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSResBurnMilitaryArmMerit == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSResBurnMilitaryArmMerit).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqGetArmMeritThreshold into destBuf, returning the nested status
			/// unchanged.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqGetArmMeritThreshold(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqGetArmMeritThreshold == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqGetArmMeritThreshold).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSResGetArmMeritThreshold; the helper adds no header or length of its
			/// own around the nested output.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResGetArmMeritThreshold(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSResGetArmMeritThreshold == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSResGetArmMeritThreshold).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqGetMilitaryData, with the usual null guard before delegating.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqGetMilitaryData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqGetMilitaryData == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqGetMilitaryData).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSResGetMilitaryData; any error from the nested pack propagates
			/// unchanged to the caller.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResGetMilitaryData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSResGetMilitaryData == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSResGetMilitaryData).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			#endregion
			#region 剧情播放相关协议

			/// <summary>
			/// Packs obj.stCSReqPlayStory. Example: field set and its pack returns TDR_NO_ERROR, so
			/// this returns TDR_NO_ERROR; field null, so TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqPlayStory(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqPlayStory == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqPlayStory).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSNotifyPlayStory; nothing is written when the field is null.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyPlayStory(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSNotifyPlayStory == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSNotifyPlayStory).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqFinishQteAward, forwarding destBuf and cutVer exactly as received.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqFinishQteAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqFinishQteAward == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqFinishQteAward).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSResFinishQteAward; the result is decided entirely by the null check
			/// and the nested pack.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResFinishQteAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSResFinishQteAward == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSResFinishQteAward).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}
			#endregion
			#region 休息模式

			/// <summary>
			/// Packs obj.stCSReqEnterRestMode, converting a missing field into an error code
			/// instead of an exception.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqEnterRestMode(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqEnterRestMode == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqEnterRestMode).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqExitRestMode; independent of the enter helper above, neither
			/// requires the other to have run.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqExitRestMode(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqExitRestMode == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqExitRestMode).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSNotifyRestModeExp through the field's own pack method.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyRestModeExp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSNotifyRestModeExp == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSNotifyRestModeExp).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			#endregion
			#region 双倍经验丹
			/// <summary>
			/// Packs obj.stCSReqBuyExpGetData; the null guard is the only validation done at this
			/// level.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqBuyExpGetData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqBuyExpGetData == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqBuyExpGetData).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSNotifyBuyExpData, returning the nested pack's status code.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyBuyExpData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSNotifyBuyExpData == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSNotifyBuyExpData).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqBuyExpRelease; a null field stops the method before destBuf is
			/// touched.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqBuyExpRelease(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqBuyExpRelease == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqBuyExpRelease).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqBuyExpComplete by delegating to its pack with the same buffer and
			/// cutVer.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqBuyExpComplete(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqBuyExpComplete == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqBuyExpComplete).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqBuyExpIcon; a null field is reported as
			/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqBuyExpIcon(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqBuyExpIcon == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqBuyExpIcon).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSResBuyExpIcon, passing on any failure code unchanged.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResBuyExpIcon(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSResBuyExpIcon == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSResBuyExpIcon).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			#endregion
			#region 等级差奖励

			/// <summary>
			/// Packs obj.stCSReqLevelLagAwardData with the shared null-check-then-pack steps.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqLevelLagAwardData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqLevelLagAwardData == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqLevelLagAwardData).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqGetLevelLagAward; only this field of obj is read.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqGetLevelLagAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqGetLevelLagAward == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqGetLevelLagAward).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSNotifyLevelLagAwardData; success is reported only when the nested pack
			/// itself returns TDR_NO_ERROR.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyLevelLagAwardData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSNotifyLevelLagAwardData == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSNotifyLevelLagAwardData).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}
			#endregion
			/// <summary>
			/// Packs obj.stCSReqStoreDoubleExp, rejecting a null field before any serialization.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqStoreDoubleExp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqStoreDoubleExp == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqStoreDoubleExp).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSResStoreDoubleExp; destBuf goes by ref so the caller keeps the updated
			/// buffer.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResStoreDoubleExp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSResStoreDoubleExp == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSResStoreDoubleExp).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqSendFlower via its own pack; this helper writes no bytes itself.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqSendFlower(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqSendFlower == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqSendFlower).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqRecvFlower; null field returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqRecvFlower(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqRecvFlower == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqRecvFlower).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSResRecvFlower, handing back the nested status code as is.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResRecvFlower(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSResRecvFlower == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSResRecvFlower).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSNotifyRecvFlowerRecordNum; any count inside it is serialized by the
			/// field's pack, not checked here.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyRecvFlowerRecordNum(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSNotifyRecvFlowerRecordNum == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSNotifyRecvFlowerRecordNum).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSNotifyRecvFlowerExtraScore, with the usual null guard ahead of the
			/// single dereference.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyRecvFlowerExtraScore(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSNotifyRecvFlowerExtraScore == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSNotifyRecvFlowerExtraScore).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSResSendFlower; it sits apart from the Req helper above, and the two
			/// share nothing.
			/// </summary>
			private static TdrError.ErrorType pack_stCSResSendFlower(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSResSendFlower == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSResSendFlower).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqThankSendFlower, forwarding destBuf and cutVer unchanged.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqThankSendFlower(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqThankSendFlower == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqThankSendFlower).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			#region X游戏福利相关
			/// <summary>
			/// Packs obj.stCSNotifyXGameBenefitStat; the different indentation here has no effect
			/// on behavior, which matches every other helper.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyXGameBenefitStat(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyXGameBenefitStat == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = (obj.stCSNotifyXGameBenefitStat).pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Packs obj.stCSReqGetXGameBenefitStat; a null field yields the union null-field code.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetXGameBenefitStat(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetXGameBenefitStat == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = (obj.stCSReqGetXGameBenefitStat).pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Packs obj.stCSResGetXGameBenefitStat, returning whatever the field's pack returns once
        /// the field is non-null.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResGetXGameBenefitStat(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetXGameBenefitStat == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = (obj.stCSResGetXGameBenefitStat).pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Packs obj.stCSReqGetXGameBenefitAward into destBuf via the field's own pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetXGameBenefitAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetXGameBenefitAward == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = (obj.stCSReqGetXGameBenefitAward).pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Packs obj.stCSResGetXGameBenefitAward; partial output from a failed nested pack is not
        /// removed here.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResGetXGameBenefitAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetXGameBenefitAward == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = (obj.stCSResGetXGameBenefitAward).pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Packs obj.stCSReqGetXGameBindStat, checking for null before delegating.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetXGameBindStat(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetXGameBindStat == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = (obj.stCSReqGetXGameBindStat).pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Packs obj.stCSResGetXGameBindStat; cutVer is passed through so the nested pack sees the
        /// caller's version.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResGetXGameBindStat(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetXGameBindStat == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = (obj.stCSResGetXGameBindStat).pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }
			#endregion

			#region 封测礼包相关

			/// <summary>
			/// Packs obj.stCSReqSendBonus; a null field returns the error without writing.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqSendBonus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqSendBonus == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqSendBonus).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSRspSendBonus, named with Rsp where the others use Res; the steps are
			/// identical.
			/// </summary>
			private static TdrError.ErrorType pack_stCSRspSendBonus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSRspSendBonus == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSRspSendBonus).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSNotifyNewBonus, returning the nested pack's code unchanged.
			/// </summary>
			private static TdrError.ErrorType pack_stCSNotifyNewBonus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSNotifyNewBonus == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSNotifyNewBonus).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			/// <summary>
			/// Packs obj.stCSReqGetBonusList; like every helper here, it reports success only when
			/// the field is non-null and its pack returns TDR_NO_ERROR.
			/// </summary>
			private static TdrError.ErrorType pack_stCSReqGetBonusList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (obj.stCSReqGetBonusList == null)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				iRet = (obj.stCSReqGetBonusList).pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				return iRet;
			}

			#endregion
		}
}
