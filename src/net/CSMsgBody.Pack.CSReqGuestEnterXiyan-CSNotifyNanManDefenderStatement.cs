/*
 * Serializes one chosen member of the CSMsgBody union into a TdrWriteBuf, with one private static
 * helper per member. Each helper takes the message body, the caller's write buffer by reference
 * and a cut version. It checks that the member it handles is non-null, then passes the buffer and
 * the version unchanged to that member's own pack method. A null member returns
 * TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before the helper writes anything; otherwise the member's
 * TdrError result is returned as is. The helpers keep no state of their own, and because they are
 * private, only CSMsgBody's own code, including its other partial parts, can reach them.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Packs stCSReqGuestEnterXiyan. obj is only read, and the helper writes no bytes of its
		/// own, so everything added to destBuf comes from the member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGuestEnterXiyan(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// The null test comes first so that an unset member becomes an error code rather than
			// a NullReferenceException from calling pack on a null reference. It also returns
			// before destBuf is passed anywhere.
			if (obj.stCSReqGuestEnterXiyan == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// destBuf is handed on by ref, so any change the member's pack makes to the caller's
			// buffer variable is visible to the caller after return. cutVer is forwarded without
			// being read here.
			result = obj.stCSReqGuestEnterXiyan.pack(ref destBuf, cutVer);
			// Whatever the member's pack returned goes straight back to the caller: TDR_NO_ERROR
			// on success, or its error code unchanged.
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Worked case: with obj.stCSNotifyXiyanBriefInfo left null, the helper returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL at once, and the member's pack is never called.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyXiyanBriefInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyXiyanBriefInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyXiyanBriefInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// If the member's pack fails, its code is returned here unchanged. The helper neither
		/// inspects nor rolls back destBuf, so any bytes already written stay as that pack left
		/// them.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGuestGiveCashGift(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGuestGiveCashGift == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqGuestGiveCashGift.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Same contract as the request helper above, but only obj.stCSResGuestGiveCashGift is
		/// checked, so a non-null request member does not satisfy it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGuestGiveCashGift(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGuestGiveCashGift == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResGuestGiveCashGift.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The cut version goes straight to stCSReqHostBaitang.pack. Any version-dependent field
		/// handling is up to that member, because this helper never compares cutVer to anything.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqHostBaitang(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqHostBaitang == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqHostBaitang.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Returns TDR_NO_ERROR only when the member exists and its pack reports TDR_NO_ERROR;
		/// every other path yields a non-success code or an exception.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqHostYinjiu(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqHostYinjiu == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqHostYinjiu.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Because the buffer parameter is ref, the caller must pass a variable rather than a
		/// value, and gets back the buffer state produced by stCSReqXiyanDance.pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqXiyanDance(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqXiyanDance == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqXiyanDance.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Only the nullness of stCSReqGuestWish is checked here. The member's contents are not
		/// validated, so bad field values can only surface from its own pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGuestWish(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGuestWish == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqGuestWish.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The helper is static and holds nothing between calls, so calling it twice on the same
		/// obj invokes the member's pack twice against destBuf.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqHostDongFang(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqHostDongFang == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqHostDongFang.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Worked case: the member is present and its pack returns an error code E. The check below
		/// sees that E is not TDR_NO_ERROR and returns E, so the caller gets E rather than a
		/// generic code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqHostQTEResult(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqHostQTEResult == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqHostQTEResult.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Handles stCSNotifyDongFangResult exactly as the request helpers handle theirs. Nothing
		/// here depends on message direction; the member only needs to be non-null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyDongFangResult(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDongFangResult == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyDongFangResult.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// If obj itself is null, the field access throws before any error code can be returned.
		/// The null check covers only the member, not obj.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyXiyanHostAct(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyXiyanHostAct == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyXiyanHostAct.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The helper's only observable effects are through destBuf and its return value. The
		/// reference in obj.stCSReqSprinkleCandy is read but never replaced.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqSprinkleCandy(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSprinkleCandy == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqSprinkleCandy.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// A null member gives TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. A present member gives whatever
		/// stCSReqXunyouWish.pack returns, called with the same cutVer.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqXunyouWish(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqXunyouWish == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqXunyouWish.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Error codes are never translated here: a failure from stCSReqCountryWeddingList.pack
		/// reaches the caller as the identical TdrError.ErrorType value.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqCountryWeddingList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCountryWeddingList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqCountryWeddingList.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Checks stCSNotifyCountryWeddingList, not the request member with the similar name, so
		/// each member needs its own helper even when their shapes match.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyCountryWeddingList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCountryWeddingList == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyCountryWeddingList.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// An unset stCSReqBookCountryWedding is reported as a union-selection error before its
		/// pack could run, and this helper leaves destBuf alone in that case.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqBookCountryWedding(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBookCountryWedding == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqBookCountryWedding.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Worked case: stCSResBookCountryWedding is set and its pack returns TDR_NO_ERROR. The
		/// failure check is skipped, and TDR_NO_ERROR is returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResBookCountryWedding(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBookCountryWedding == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResBookCountryWedding.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// cutVer is a uint, so any value, including 0, is forwarded as is; this helper puts no
		/// range on it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqLikeCommander(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqLikeCommander == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqLikeCommander.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// If stCSResLikeCommander.pack reassigns its ref buffer parameter, the caller's destBuf
		/// sees that reassignment after this helper returns.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResLikeCommander(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResLikeCommander == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResLikeCommander.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// No member is exempt from the null rule: a null stCSNotifyClearLikeCommander fails with
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, whatever its type.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyClearLikeCommander(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyClearLikeCommander == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyClearLikeCommander.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Passing cutVer unchanged leaves every version decision for stCSReqBuyNanManClothes to
		/// its own pack method.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqBuyNanManClothes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyNanManClothes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqBuyNanManClothes.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// There is no try/catch here, so an exception thrown inside stCSResBuyNanManClothes.pack
		/// propagates to the caller instead of becoming an error code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResBuyNanManClothes(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBuyNanManClothes == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResBuyNanManClothes.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The early return on null skips both the pack call and the result check for an unset
		/// stCSReqNanManEnterBattleField.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqNanManEnterBattleField(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqNanManEnterBattleField == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqNanManEnterBattleField.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Success here means only that the member's pack reported TDR_NO_ERROR; the helper adds no
		/// success condition of its own.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqSendInvadeCommand(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSendInvadeCommand == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqSendInvadeCommand.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// This helper is linked to the send-command helper above only by name. The two check
		/// different fields, so setting one does not make the other packable.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyInvadeCommand(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyInvadeCommand == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyInvadeCommand.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Worked case: obj has stCSReqNanManBattleInfo null but another member set. This helper
		/// still returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, because it looks at no other field.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqNanManBattleInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqNanManBattleInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqNanManBattleInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The ref buffer and cutVer reach stCSResNanManBattleInfo.pack in a single call, so that
		/// member writes with exactly the version this helper received.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResNanManBattleInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResNanManBattleInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResNanManBattleInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Refers to the field by its spelling, stCSNotifyNanmanScroePlat, in both the null test
		/// and the pack call. Renaming the field requires updating both references.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyNanmanScroePlat(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyNanmanScroePlat == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyNanmanScroePlat.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Does not flush or finalize destBuf after packing; this helper's work ends when the
		/// member's pack returns.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqNanmanGoHome(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqNanmanGoHome == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqNanmanGoHome.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Returns at the first failure, either a null member or an error from pack. After the pack
		/// call, the only remaining step is returning its code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqCommitMusician(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCommitMusician == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqCommitMusician.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The null test must precede pack. Reversing the order would call pack on a null reference
		/// and throw instead of returning an error code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResCommitMusician(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResCommitMusician == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResCommitMusician.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The helper returns whatever stCSReqCommitTreasure.pack returns and adds no cleanup or
		/// retry when that call fails.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqCommitTreasure(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCommitTreasure == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqCommitTreasure.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Worked case: cutVer 0 with a non-null stCSResCommitTreasure forwards 0 to its pack and
		/// returns whatever that call reports.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResCommitTreasure(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResCommitTreasure == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResCommitTreasure.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The rule is the same despite the long member name: the member must be non-null, and then
		/// its pack result becomes the helper's result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyDefencerCountryNanmanInfoChange(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyDefencerCountryNanmanInfoChange == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyDefencerCountryNanmanInfoChange.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Takes no lock and touches only obj and destBuf, so coordinating any shared use of the
		/// buffer is left to the caller.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqNanmanInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqNanmanInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqNanmanInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Packs stCSResNanmanInfo, a different field from the one the request helper above packs,
		/// so each helper's outcome depends only on its own member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResNanmanInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResNanmanInfo == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResNanmanInfo.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The only possible results are TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, the member's error
		/// code, TDR_NO_ERROR, or an exception escaping from pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyNanmanStat(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyNanmanStat == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyNanmanStat.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Capacity checks, if any, belong to stCSReqNanmanKingBid.pack; this helper passes destBuf
		/// on without inspecting it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqNanmanKingBid(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqNanmanKingBid == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqNanmanKingBid.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Worked case: a null stCSResNanmanKingBid returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL,
		/// and the member's pack is never called.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResNanmanKingBid(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResNanmanKingBid == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResNanmanKingBid.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// cutVer is passed by value, so the member's pack cannot change the caller's version;
		/// destBuf, passed by ref, is the only parameter the pack can reassign for the caller.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqNanmanKingChooseTarget(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqNanmanKingChooseTarget == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqNanmanKingChooseTarget.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Only the response member is examined; the matching request member is never consulted.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResNanmanKingChooseTarget(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResNanmanKingChooseTarget == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResNanmanKingChooseTarget.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// A helper for another union member would follow the same shape: a null check on that
		/// field, then its pack with the same destBuf and cutVer.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqNanmanKingConvene(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqNanmanKingConvene == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqNanmanKingConvene.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// A present stCSResNanmanKingConvene is packed entirely by its own pack; the helper
		/// imposes no size or count limit.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResNanmanKingConvene(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResNanmanKingConvene == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResNanmanKingConvene.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Worked case: a non-null stCSNotifyNanmanKingConvene whose pack succeeds returns
		/// TDR_NO_ERROR and leaves destBuf as that pack left it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyNanmanKingConvene(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyNanmanKingConvene == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyNanmanKingConvene.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Apart from the null error, every code this helper returns comes from
		/// stCSReqNanmanSignup.pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqNanmanSignup(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqNanmanSignup == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqNanmanSignup.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Any TdrError value from stCSResNanmanSignup.pack is passed back without mapping.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResNanmanSignup(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResNanmanSignup == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResNanmanSignup.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The null check and the pack call both use stCSReqNanManHistory. Changing one reference
		/// without the other would test one member and pack another.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqNanManHistory(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqNanManHistory == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqNanManHistory.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Exceptions thrown by stCSResNanManHistory.pack are not caught, so they reach this
		/// helper's caller directly rather than as an error code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResNanManHistory(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResNanManHistory == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResNanManHistory.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Worked case: the member is set, pack fails with code E, and E is returned. destBuf keeps
		/// whatever state the failed pack left, since nothing here undoes it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetNanManInvaderStatement(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetNanManInvaderStatement == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqGetNanManInvaderStatement.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The response statement member is packed with the caller's cutVer; this helper does not
		/// lower or raise it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetNanManInvaderStatement(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetNanManInvaderStatement == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResGetNanManInvaderStatement.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// The outcome depends on stCSReqGetNanManDefenderStatement alone, so invader-side members
		/// have no effect on it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetNanManDefenderStatement(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetNanManDefenderStatement == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSReqGetNanManDefenderStatement.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Returns TDR_NO_ERROR only after stCSResGetNanManDefenderStatement.pack succeeds; a null
		/// member never reaches that call.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetNanManDefenderStatement(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetNanManDefenderStatement == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSResGetNanManDefenderStatement.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// obj must be non-null, because only the member is null-checked and reading the field
		/// through a null obj would throw.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyNanManInvaderStatement(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyNanManInvaderStatement == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyNanManInvaderStatement.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		/// <summary>
		/// Follows the same order as every other helper here: a null member returns the union error
		/// before packing; otherwise the member's pack result comes back unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyNanManDefenderStatement(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyNanManDefenderStatement == null)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			result = obj.stCSNotifyNanManDefenderStatement.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
	}
}
