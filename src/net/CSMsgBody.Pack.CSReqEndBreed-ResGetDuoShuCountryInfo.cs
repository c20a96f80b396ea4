/*
 * Serializes one member of a CSMsgBody into a TdrWriteBuf, with one private static helper for each
 * member from stCSReqEndBreed through stResGetDuoShuCountryInfo. Every helper follows the same
 * path. If the member is null, it returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL without touching the
 * buffer. Otherwise it calls that member's own pack with the same buffer reference and cutVer, and
 * returns that result unchanged. The helpers share no state beyond the CSMsgBody and buffer passed
 * in, and none calls another, so their call order does not matter. Being private, they can only be
 * called from CSMsgBody's own code.
 */
namespace net {
	public partial class CSMsgBody {
		/// <summary>
		/// Packs obj.stCSReqEndBreed. Each helper is named pack_ followed by the exact field name
		/// it checks, so renaming a field means renaming its helper too. destBuf is taken by ref,
		/// so whatever the member's pack does to the caller's buffer variable stays visible to the
		/// caller. cutVer is forwarded untouched.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqEndBreed(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A null member makes the helper return the union error at once, before anything is
			// written. For example, obj.stCSReqEndBreed == null yields
			// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and pack is never reached.
			if (null == obj.stCSReqEndBreed) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// All byte layout lives in the member type's pack. This helper adds nothing of its own
			// to the buffer, so the encoded output is exactly what this call writes.
			ret = obj.stCSReqEndBreed.pack(ref destBuf, cutVer);
			// Both exits return ret, so a member's error code E reaches the caller as E, not
			// wrapped or translated.
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Same contract as the helper above, applied to obj.stCSNotifyEndBreed: null gives the
		/// union error, otherwise the member's own pack decides the result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyEndBreed(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyEndBreed) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyEndBreed.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Delegates to obj.stCSReqXiLianRide.pack. A null stCSReqXiLianRide stops here with
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and leaves the buffer as the caller passed it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqXiLianRide(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqXiLianRide) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqXiLianRide.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Response-named counterpart of the helper above, for obj.stCSResXiLianRide. The two share
		/// no state, so packing one never depends on the other being set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResXiLianRide(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResXiLianRide) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResXiLianRide.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Writes obj.stCSNotifyEmperorStatus through its own pack. cutVer goes in unchanged, so
		/// how it is used is decided by that member type alone.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyEmperorStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyEmperorStatus) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyEmperorStatus.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSReqBidEmperor. The null check comes first so that pack is never invoked on
		/// a null reference.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqBidEmperor(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqBidEmperor) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqBidEmperor.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Forwards to obj.stCSReqSetYuXi.pack with the caller's buffer reference. It returns
		/// TDR_NO_ERROR only when that call itself reports it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqSetYuXi(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqSetYuXi) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqSetYuXi.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Handles obj.stCSNotifyEmpBattleStatus. Success depends solely on the member being
		/// non-null and its pack succeeding.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyEmpBattleStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyEmpBattleStatus) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyEmpBattleStatus.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSEmperorReqTaxRate. If that member is null the result is the union error,
		/// whatever the other members of obj hold.
		/// </summary>
		private static TdrError.ErrorType pack_stCSEmperorReqTaxRate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSEmperorReqTaxRate) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSEmperorReqTaxRate.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Same check-then-delegate sequence for obj.stCSEmperorResTaxRate. The null check is what
		/// keeps pack from being called on a null reference.
		/// </summary>
		private static TdrError.ErrorType pack_stCSEmperorResTaxRate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSEmperorResTaxRate) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSEmperorResTaxRate.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Delegates obj.stCSEmperorReqModifyTaxRate to its own pack. This helper checks only that
		/// the member is present, not what it contains.
		/// </summary>
		private static TdrError.ErrorType pack_stCSEmperorReqModifyTaxRate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSEmperorReqModifyTaxRate) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSEmperorReqModifyTaxRate.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSReqCheckBidEmperor. The returned code is this helper's only success
		/// signal, since it has no throw of its own.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqCheckBidEmperor(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqCheckBidEmperor) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqCheckBidEmperor.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Response-named counterpart for obj.stCSResCheckBidEmperor, handled exactly like its
		/// request-named neighbour above.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResCheckBidEmperor(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResCheckBidEmperor) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResCheckBidEmperor.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSNotifySetYuXi. With a null member the caller gets
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and pack is skipped.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifySetYuXi(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifySetYuXi) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifySetYuXi.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Writes obj.stCSReqEmpEnterBattle via its pack, handing over the same destBuf reference
		/// so the member writes into the caller's buffer.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqEmpEnterBattle(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqEmpEnterBattle) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqEmpEnterBattle.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSNotifyCountryCarryStart. The local ret only ever holds TDR_NO_ERROR or the
		/// value the member's pack returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyCountryCarryStart(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyCountryCarryStart) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyCountryCarryStart.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Handles obj.stCSNotifyCountryCarryStop in the same two steps: refuse a null member, then
		/// return whatever its pack reports.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyCountryCarryStop(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyCountryCarryStop) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyCountryCarryStop.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Delegates obj.stCSReqGetCountryCarryInfo. obj itself must be non-null, since the first
		/// step reads a field from it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetCountryCarryInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetCountryCarryInfo) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqGetCountryCarryInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSResGetCountryCarryInfo. A failure code from its pack passes straight
		/// through, so an error E comes back as E.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetCountryCarryInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResGetCountryCarryInfo) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResGetCountryCarryInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Forwards obj.stCSReqApplySilverCar to its pack with cutVer untouched; the helper never
		/// inspects cutVer itself.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqApplySilverCar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqApplySilverCar) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqApplySilverCar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Response-named partner of the helper above, for obj.stCSResApplySilverCar, with the
		/// identical null check and delegation.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResApplySilverCar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResApplySilverCar) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResApplySilverCar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSReqChangeSilverCar. Only that one field is checked; other fields of obj
		/// are neither read nor cleared.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqChangeSilverCar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqChangeSilverCar) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqChangeSilverCar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Delegates to obj.stCSResChangeSilverCar.pack. Nothing is written by this helper before
		/// or after that call.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResChangeSilverCar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResChangeSilverCar) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResChangeSilverCar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSReqTransToSilverCarOrgin through its own pack, returning the union error
		/// first if the field is null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqTransToSilverCarOrgin(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqTransToSilverCarOrgin) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqTransToSilverCarOrgin.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Same handling for obj.stCSResTransToSilverCarOrgin. The request-named and response-named
		/// helpers are independent and may run in either order.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResTransToSilverCarOrgin(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResTransToSilverCarOrgin) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResTransToSilverCarOrgin.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSNotifyCountryCarryNextBeginTime. Whatever the member holds is encoded by
		/// its pack, not here.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyCountryCarryNextBeginTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyCountryCarryNextBeginTime) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyCountryCarryNextBeginTime.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Delegates obj.stCSNotifyCanChangeSilverCar. On success, ret holds the TDR_NO_ERROR
		/// returned by that pack rather than its initial value.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyCanChangeSilverCar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyCanChangeSilverCar) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyCanChangeSilverCar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSNotifySilverCarApplyNumToday, stopping with
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL when that member is absent.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifySilverCarApplyNumToday(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifySilverCarApplyNumToday) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifySilverCarApplyNumToday.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Handles obj.stCSNotifySilverCarInfo. Because the method is static, all its state comes
		/// from the obj and destBuf arguments.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifySilverCarInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifySilverCarInfo) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifySilverCarInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSReqInsureSilverCar. Null yields the union error; any other outcome is the
		/// member's pack result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqInsureSilverCar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqInsureSilverCar) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqInsureSilverCar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Response-named counterpart for obj.stCSResInsureSilverCar, with the same two exits: an
		/// early null return or the member's result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResInsureSilverCar(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResInsureSilverCar) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResInsureSilverCar.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Delegates obj.stCSReqSilverCarInfo to its pack. This field is distinct from
		/// stCSNotifySilverCarInfo and has its own null check.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqSilverCarInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqSilverCarInfo) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqSilverCarInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSNotifySilverCarReward. When the member is missing, the helper returns an
		/// error code rather than throwing.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifySilverCarReward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifySilverCarReward) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifySilverCarReward.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSReqGetKingBiaoJuTime. It is the first of four adjacent helpers whose field
		/// names differ only by Req/Res and Get/Set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetKingBiaoJuTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetKingBiaoJuTime) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqGetKingBiaoJuTime.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Handles obj.stCSResGetKingBiaoJuTime, the Res partner of the helper above. Each helper
		/// checks only its own field.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetKingBiaoJuTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResGetKingBiaoJuTime) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResGetKingBiaoJuTime.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSReqSetKingBiaoJuTime. It is a separate field from the Get request, so it
		/// may be null while that one is set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqSetKingBiaoJuTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqSetKingBiaoJuTime) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqSetKingBiaoJuTime.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Delegates obj.stCSResSetKingBiaoJuTime, closing the group of four with the same
		/// null-then-pack sequence.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResSetKingBiaoJuTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResSetKingBiaoJuTime) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResSetKingBiaoJuTime.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSReqGetBiaoJuInfo, forwarding cutVer exactly as received.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetBiaoJuInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetBiaoJuInfo) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqGetBiaoJuInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Response-named partner for obj.stCSResGetBiaoJuInfo. It can return the union error or
		/// whatever its pack returns.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetBiaoJuInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResGetBiaoJuInfo) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResGetBiaoJuInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSReqOpenFamilyBiaoJu. The helper neither resets nor advances the buffer
		/// itself and leaves that to the member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqOpenFamilyBiaoJu(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqOpenFamilyBiaoJu) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqOpenFamilyBiaoJu.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Handles obj.stCSResOpenFamilyBiaoJu in the same way. Fields added to that type need no
		/// change here, because its own pack covers them.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResOpenFamilyBiaoJu(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResOpenFamilyBiaoJu) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResOpenFamilyBiaoJu.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSNotifyBiaoshiInfo. It returns before pack if the member is null, so this
		/// path produces no output from the helper.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyBiaoshiInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyBiaoshiInfo) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyBiaoshiInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Delegates obj.stCSReqUseBiaoshiSkill. The result is TDR_NO_ERROR only when the member
		/// exists and its pack succeeds.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqUseBiaoshiSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqUseBiaoshiSkill) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqUseBiaoshiSkill.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Response-named partner for obj.stCSResUseBiaoshiSkill, independent of the request field
		/// above.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResUseBiaoshiSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResUseBiaoshiSkill) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResUseBiaoshiSkill.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSNotifyNowCarryBiaoJuOpen. The null guard is the only check this helper
		/// adds around the member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyNowCarryBiaoJuOpen(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyNowCarryBiaoJuOpen) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyNowCarryBiaoJuOpen.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Handles obj.stCSNotifyBiaoshiSilverCarHurted with the same guard and delegation,
		/// returning the member's code unaltered.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyBiaoshiSilverCarHurted(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSNotifyBiaoshiSilverCarHurted) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSNotifyBiaoshiSilverCarHurted.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stCSReqGetGuaJiMultiExpTime, failing fast with the union error when it is
		/// null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetGuaJiMultiExpTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSReqGetGuaJiMultiExpTime) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSReqGetGuaJiMultiExpTime.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Response-named partner for obj.stCSResGetGuaJiMultiExpTime. It has the same contract and
		/// shares no state with the request helper.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetGuaJiMultiExpTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stCSResGetGuaJiMultiExpTime) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stCSResGetGuaJiMultiExpTime.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stNotifyMultiExpRemainTime. This and the following field names have no CS, but
		/// each helper still repeats its field's exact name.
		/// </summary>
		private static TdrError.ErrorType pack_stNotifyMultiExpRemainTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stNotifyMultiExpRemainTime) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stNotifyMultiExpRemainTime.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Delegates obj.stReqEnterGuaJiMap to its pack. A null field returns the union error
		/// before the buffer is handed on.
		/// </summary>
		private static TdrError.ErrorType pack_stReqEnterGuaJiMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stReqEnterGuaJiMap) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stReqEnterGuaJiMap.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stReqLeaveGuaJiMap. This field is separate from the enter field above and is
		/// checked on its own.
		/// </summary>
		private static TdrError.ErrorType pack_stReqLeaveGuaJiMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stReqLeaveGuaJiMap) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stReqLeaveGuaJiMap.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Response-named partner for obj.stResLeaveGuaJiMap, with the same early null return and
		/// pass-through result.
		/// </summary>
		private static TdrError.ErrorType pack_stResLeaveGuaJiMap(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stResLeaveGuaJiMap) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stResLeaveGuaJiMap.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Packs obj.stReqGetDuoShuCountryInfo. Like every helper here, it keeps no state apart
		/// from its arguments.
		/// </summary>
		private static TdrError.ErrorType pack_stReqGetDuoShuCountryInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stReqGetDuoShuCountryInfo) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stReqGetDuoShuCountryInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Last helper, for obj.stResGetDuoShuCountryInfo. A null field gives
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; otherwise it returns its pack's result, such as
		/// TDR_NO_ERROR on success.
		/// </summary>
		private static TdrError.ErrorType pack_stResGetDuoShuCountryInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (null == obj.stResGetDuoShuCountryInfo) {
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			ret = obj.stResGetDuoShuCountryInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			return ret;
		}
    }
}
